/*
 * Daily challenge piece: name string, count, grid position and in-use flag.
 */
using UnityEngine;

public struct DailyChallengePiece {
    public string piece;
    public int count;
    public Vector2 gridPosition;
    public bool inUse;
}
