using UnityEngine;

/// <summary>
/// Movement settings for bombs and orbiting blocks: an orbit centre and radius, or a start and end
/// point to move between.
/// </summary>
[System.Serializable]
public class BombData
{
	public Transform orbitTransform;
	public float radius;
	public bool clockwise;
	public BombRotation rotation;
	public Transform startTransform;
	public Transform endTransform;
}
