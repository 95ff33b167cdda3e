// Stand-in for LWF (the Flash movie player, a renderer): movies are not here, so a loaded movie is a placeholder of no frames.
using System;
using UnityEngine;

namespace LWF
{
	public class LWFObject : MonoBehaviour
	{
		// No movie data ships with the stand-in: whatever the path, the movie has no frames.
		public void Load(string path, string texturePrefix, string fontPrefix, float zOffset, float zRate, int renderQueueOffset, Camera camera, bool autoUpdate, object lwfDataCallback, object lwfLoadCallback, object lwfDestroyCallback, object lwfDataLoader, object textureLoader, object textureUnloader)
		{
		}

		// A movie of no frames raises no events, so the handler is never called.
		public void AddEventHandler(string eventName, Action<object, object> handler)
		{
		}

		public void FitForWidth(float width)
		{
		}

		// A movie of no frames has nothing to advance.
		public virtual void Update()
		{
		}
	}
}
