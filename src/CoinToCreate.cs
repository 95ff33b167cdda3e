/*
 * Describes a coin to create: its position, size type and value.
 */
using UnityEngine;

public struct CoinToCreate {
    public Vector3 pos;
    public CoinType coinType;
    public int coinValue;
}
