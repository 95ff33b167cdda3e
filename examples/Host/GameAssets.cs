using System;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The engine's asset database for the game scene: the prefabs whose components the game's code reads as the scene starts,
	/// made of the components the code expects on them. Every other path gives the engine's blank placeholder.
	/// </summary>
	public static class GameAssets
	{
		public static void Put()
		{
			GameObject cursor = Prefab("TouchCursor", typeof(ParticleSystem));
			Child(cursor, "Trail", typeof(ParticleSystem));
			Put("Prefabs/UI/TouchCursor", cursor);
			// The player characters are animated models.
			EngineHost.PutResourceFolder("Prefabs/PlayerCharacters/", typeof(Animation));
		}

		// A prefab is built inactive, so its behaviours wake only in the copies made from it.
		static GameObject Prefab(string name, params Type[] components)
		{
			GameObject prefab = new GameObject(name);
			prefab.SetActive(false);
			foreach (Type type in components)
			{
				prefab.AddComponent(type);
			}
			return prefab;
		}

		static GameObject Child(GameObject parent, string name, params Type[] components)
		{
			GameObject child = Prefab(name, components);
			child.transform.parent = parent.transform;
			child.SetActive(true);
			return child;
		}

		// Out of the scene, the prefab is saved active, as the asset holds it.
		static void Put(string path, GameObject prefab)
		{
			EngineHost.PutResource(path, prefab);
			prefab.SetActive(true);
		}
	}
}
