// Stand-in for the Prime31 plugins' native callbacks: the native side answers a call on a later frame, through a
// manager object that lives across scenes.
using System;
using UnityEngine;

namespace Prime31
{
	internal class PluginAnswer : MonoBehaviour
	{
		private Action answer;

		internal static void NextFrame(Action answer)
		{
			GameObject manager = new GameObject("Prime31PluginAnswer");
			DontDestroyOnLoad(manager);
			manager.AddComponent<PluginAnswer>().answer = answer;
		}

		private void Update()
		{
			Destroy(gameObject);
			answer();
		}
	}
}
