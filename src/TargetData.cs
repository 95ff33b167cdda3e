/*
 * Ties an object to target with its target sprite and target kind.
 */
using UnityEngine;

public class TargetData
{
	public GameObject objectToTarget;
	public GameObject targetSprite;
	public TargetType type;
}
