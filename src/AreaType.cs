/*
 * Distinguishes normal areas from sieges; Area is zero and so the default.
 */
using UnityEngine;

public enum AreaType {
    Area,
    Siege
}
