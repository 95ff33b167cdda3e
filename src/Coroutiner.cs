using System.Collections;
using UnityEngine;

/// <summary>
/// Starts coroutines for code that is not a MonoBehaviour, on one object kept across scene loads.
/// </summary>
public static class Coroutiner
{
	private static CoroutinerInstance instance;

	public static void StartCoroutine(IEnumerator routine)
	{
		if (instance == null)
		{
			GameObject holder = new GameObject("Coroutiner");
			Object.DontDestroyOnLoad(holder);
			instance = holder.AddComponent<CoroutinerInstance>();
		}
		instance.StartCoroutine(routine);
	}

	private class CoroutinerInstance : MonoBehaviour
	{
	}
}
