/*
 * Two-state coin-drop switch; TRUE is zero, so it is the default.
 */
using UnityEngine;

public enum AllowDropCoins {
    TRUE,
    FALSE
}
