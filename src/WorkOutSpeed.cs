using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Picks a speed from a per-difficulty list: difficulty 1 takes the first entry, and difficulties
/// past the end of the list take the last.
/// </summary>
public static class WorkOutSpeed
{
	public static float GetSpeed(List<float> speedList, int difficulty)
	{
		return speedList[Index(speedList.Count, difficulty)];
	}

	public static float GetSpeed(List<int> speedList, int difficulty)
	{
		return speedList[Index(speedList.Count, difficulty)];
	}

	private static int Index(int count, int difficulty)
	{
		return Mathf.Clamp(difficulty - 1, 0, count - 1);
	}
}
