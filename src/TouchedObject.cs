/*
 * Pairs a touched object with the point where the touch hit it.
 */
using UnityEngine;

public class TouchedObject
{
	public GameObject objectHit;
	public Vector3 point;
}
