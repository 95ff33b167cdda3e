/*
 * A tile that flips when touched, tweening its x rotation to 90 or -90 degrees over one second and
 * alternating each time. touched stays true until the tween ends, so touches during a flip are
 * ignored.
 */
using UnityEngine;

public class ActorFlipTile : EnemyBase
{
	private bool rotated;

	public override void Touched(Vector3 hitPoint)
	{
		if (!this.touched)
		{
			this.touched = true;
			float targetRotationX = 90f;
			float x = base.transform.position.x;
			float y = base.transform.position.y + 0.1f;
			float z = base.transform.position.z;
			// Flipping back also lowers the tile 0.1, undoing the lift from the first flip.
			if (this.rotated)
			{
				this.rotated = false;
				targetRotationX = -90f;
				y = base.transform.position.y - 0.1f;
			}
			else
			{
				this.rotated = true;
			}
			base.transform.position = new Vector3(x, y, z);
			Holoville.HOTween.TweenParms tweenParms = new Holoville.HOTween.TweenParms().Prop("rotation", new Vector3(targetRotationX, 90f, 0f)).OnComplete(new Holoville.HOTween.Core.TweenDelegate.TweenCallback(this.EndRotation));
			Holoville.HOTween.HOTween.To(base.transform, 1f, tweenParms);
		}
	}

	private void EndRotation()
	{
		touched = false;
	}
}
