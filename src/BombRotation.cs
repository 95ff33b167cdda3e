/*
 * Three rotation choices for a bomb; ypos is zero, the default.
 */
using UnityEngine;

public enum BombRotation {
    ypos,
    zpos,
    backPoz
}
