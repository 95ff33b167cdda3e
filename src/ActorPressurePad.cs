/*
 * A pressure pad that registers itself as an exit switch in Init when it belongs to the tile grid,
 * and marks itself touched once.
 */
using UnityEngine;

public class ActorPressurePad : ActorBase
{
	public override void Init()
	{
		if (this.addToTileGrid)
		{
			Debug.Log("add exit switch");
			Messenger.Broadcast<GameObject>("ADD_EXIT_SWITCH", base.gameObject);
		}
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (!this.touched)
		{
			this.touched = true;
		}
	}

	private void TouchEnded()
	{
		this.touched = false;
	}
}
