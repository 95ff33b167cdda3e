/*
 * An effect type with position and rotation vectors for placing it.
 */
using UnityEngine;

public struct EffectDetails {
    public EffectType effectType;
    public Vector3 position;
    public Vector3 rotation;
}
