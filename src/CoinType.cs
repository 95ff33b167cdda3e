/*
 * Coin sizes; Small is zero and therefore the default value.
 */
using UnityEngine;

public enum CoinType {
    Small,
    Large
}
