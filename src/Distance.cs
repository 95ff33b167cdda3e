using UnityEngine;

public class Distance
{
	/// <summary>
	/// Static method to test if the position between two dynamically objects are below a certain distance
	/// </summary>
	/// <returns><c>true</c>, if within distance between objects, <c>false</c> otherwise.</returns>
	/// <param name="startPosition">Start position.</param>
	/// <param name="endPosition">End position.</param>
	/// <param name="distance">Distance.</param>
	public static bool IsWithinDistance(Vector3 startPosition, Vector3 endPosition, float distance)
	{
		Vector3 deltaPos = startPosition - endPosition; 	
		float sqrLen = deltaPos.sqrMagnitude;
		if (sqrLen < distance * distance)
		{
			return true;
		}
		return false;
	}
}
