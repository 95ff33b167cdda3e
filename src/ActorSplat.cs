using UnityEngine;

/// <summary>
/// Boom fruit: tapping it splats the screen and costs score. Hits from shots and explosions only
/// remove it.
/// </summary>
public class ActorSplat : ActorBase
{
	public override void Touched(Vector3 hitPoint)
	{
		if (!this.touched)
		{
			this.touched = true;
			Messenger.Broadcast("SPLAT_SCREEN_ORANGE");
			ProjectileHit();
			AddScore();
		}
	}
}
