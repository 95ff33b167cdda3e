/*
 * Exploding movement directions: right, left or high; Right is the default.
 */
using UnityEngine;

public enum ExplodingMovement {
    Right,
    Left,
    High
}
