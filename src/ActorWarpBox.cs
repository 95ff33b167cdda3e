using UnityEngine;

/// <summary>
/// The box in the warp area. Taps are not passed on, so it is never targeted and stays until the
/// area is cleared.
/// </summary>
public class ActorWarpBox : ActorBase
{
	public override void Touched(Vector3 hitPoint)
	{
		if (!this.touched)
		{
			this.touched = true;
		}
	}
}
