/*
 * Pairs a Unity AudioSource with a name string, both as public fields.
 */
using UnityEngine;

public struct AudioSourceWithName {
    public AudioSource audioSource;
    public string name;
}
