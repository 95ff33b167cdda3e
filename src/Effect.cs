/*
 * Pairs an effect's game object with its string name.
 */
using UnityEngine;

public struct Effect {
    public GameObject effectObj;
    public string name;
}
