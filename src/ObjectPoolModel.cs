using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps inactive copies of prefabs under one container object, listed by entry name. Entries are
/// only queued by AddObjectPoolEntry; BuildObjectPool and UpdateObjectPool turn the queued ones
/// into pooled objects. Each scene's container builds a new model, which becomes the instance.
/// </summary>
public class ObjectPoolModel
{
	public static ObjectPoolModel instance;

	private List<ObjectPoolEntry> entries = new List<ObjectPoolEntry>();
	private int entriesBuilt;
	private Dictionary<string, ObjectPoolEntry> prefabs = new Dictionary<string, ObjectPoolEntry>();
	private Dictionary<string, List<GameObject>> pooledObjects = new Dictionary<string, List<GameObject>>();
	private GameObject containerObject;

	public ObjectPoolModel()
	{
		instance = this;
	}

	public void AddObjectPoolEntry(ObjectPoolEntry objectPoolEntry)
	{
		entries.Add(objectPoolEntry);
	}

	public void BuildObjectPool()
	{
		containerObject = new GameObject("ObjectPool");
		UpdateObjectPool();
	}

	/// <summary>
	/// Pools Count copies of every entry added since the last build. An entry whose name is
	/// already known replaces the prefab used for new copies; the copies pooled before stay.
	/// </summary>
	public void UpdateObjectPool()
	{
		for (; entriesBuilt < entries.Count; entriesBuilt++)
		{
			ObjectPoolEntry entry = entries[entriesBuilt];
			prefabs[entry.name] = entry;
			for (int i = 0; i < entry.Count; i++)
			{
				PoolObject(NewObject(entry), entry.name);
			}
		}
	}

	/// <summary>
	/// Pooled copies are taken first, oldest first. When none is left, a new copy is made from the
	/// prefab unless onlyPooled is set; an unknown or null name gives null.
	/// </summary>
	public GameObject GetObjectForType(string name, bool onlyPooled)
	{
		if (name == null)
		{
			return null;
		}
		List<GameObject> pooled;
		if (pooledObjects.TryGetValue(name, out pooled) && pooled.Count > 0)
		{
			GameObject pooledObject = pooled[0];
			pooled.RemoveAt(0);
			pooledObject.transform.parent = null;
			pooledObject.SetActive(true);
			return pooledObject;
		}

		ObjectPoolEntry entry;
		if (!onlyPooled && prefabs.TryGetValue(name, out entry))
		{
			return NewObject(entry);
		}
		return null;
	}

	public GameObject GetObjectForType(string name)
	{
		return GetObjectForType(name, true);
	}

	/// <summary>
	/// A null name pools the object under its own name, which copies made here carry. A null
	/// object (a looping effect or ground template never set) is ignored.
	/// </summary>
	public void PoolObject(GameObject obj, string name)
	{
		if (obj == null)
		{
			return;
		}
		if (name == null)
		{
			name = obj.name;
		}

		obj.SetActive(false);
		obj.transform.parent = containerObject.transform;

		List<GameObject> pooled;
		if (!pooledObjects.TryGetValue(name, out pooled))
		{
			pooled = new List<GameObject>();
			pooledObjects[name] = pooled;
		}
		pooled.Add(obj);
	}

	public void PoolObject(GameObject obj)
	{
		PoolObject(obj, null);
	}

	private GameObject NewObject(ObjectPoolEntry entry)
	{
		GameObject newObject = (GameObject)Object.Instantiate(entry.Prefab);
		newObject.name = entry.name;
		return newObject;
	}
}
