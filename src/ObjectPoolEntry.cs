using UnityEngine;

/// <summary>
/// One kind of pooled object: the prefab, how many copies to pool, and the name they are pooled
/// and looked up under.
/// </summary>
public class ObjectPoolEntry
{
	public GameObject Prefab;
	public int Count;
	public string name;
}
