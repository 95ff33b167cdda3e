/*
 * A track actor that claims grid cells instead of joining the tile grid. Init broadcasts its local
 * position shifted along x by each xpos offset. It ignores touches and hits.
 */
using UnityEngine;

public class ActorHorizontalGridTrack : ActorBase
{
	public float[] xpos
	{
		private get;
		set;
	}

	public override void Init()
	{
		this.addToTileGrid = false;
		Vector3 localPosition = base.transform.localPosition;
		Vector3[] gridPositions = new Vector3[this.xpos.Length];
		// xpos must be set before Init: offsets {-1, 0, 1} at x 5 give cells at 4, 5 and 6.
		for (int i = 0; i < this.xpos.Length; i++)
		{
			float x = localPosition.x + this.xpos[i];
			gridPositions[i] = new Vector3(x, localPosition.y, localPosition.z);
		}
		Messenger.Broadcast<Vector3[]>("SET_GRID_POSITIONS_IN_USE", gridPositions);
		base.Init();
	}

	public override void Touched(Vector3 hitPoint)
	{
	}

	public override void ProjectileHit()
	{
	}

	public override void DestroyActor()
	{
		if (this.playDestroyEffect)
		{
			Vector3 position = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
			this.PlayEffect(EffectType.EnemyDisappear, position);
		}
		base.DestroyActor();
	}
}
