// Stand-in for LWF (the Flash movie player, a renderer): movies are not here, so a loaded movie is a placeholder of no frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LWF
{
	public class LWFObject : MonoBehaviour
	{
		string path;
		int frameCount;
		int currentFrame;
		float width;
		Dictionary<string, List<Action<object, object>>> eventHandlers = new Dictionary<string, List<Action<object, object>>>();

		// No movie data ships with the stand-in: whatever the path, the movie has no frames.
		public void Load(string path, string texturePrefix, string fontPrefix, float zOffset, float zRate, int renderQueueOffset, Camera camera, bool autoUpdate, object lwfDataCallback, object lwfLoadCallback, object lwfDestroyCallback, object lwfDataLoader, object textureLoader, object textureUnloader)
		{
			this.path = path;
			frameCount = 0;
			currentFrame = 0;
		}

		// Handlers are kept for the movie's events; a movie of no frames raises none.
		public void AddEventHandler(string eventName, Action<object, object> handler)
		{
			List<Action<object, object>> handlers;
			if (!eventHandlers.TryGetValue(eventName, out handlers))
			{
				handlers = new List<Action<object, object>>();
				eventHandlers[eventName] = handlers;
			}
			handlers.Add(handler);
		}

		public void FitForWidth(float width)
		{
			this.width = width;
		}

		// Advances the movie one frame; nothing plays past its last frame.
		public virtual void Update()
		{
			if (currentFrame < frameCount)
			{
				currentFrame++;
			}
		}
	}
}
