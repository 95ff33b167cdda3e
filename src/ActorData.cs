using UnityEngine;

/// <summary>
/// Position and parent are properties, so Unity serialization skips them and they are set in code.
/// </summary>
[System.Serializable]
public class ActorData
{
	public ActorType actorType;
	public EnemyProjectileType projectile;
	public GameObject actorItem;
	public BombData bombData;
	
	// Position of the actor
	public Vector3 position { get; set; }
	
	// Optional parent, used to group actors within scene hierarchy
	public Transform parent { get; set; }
}
