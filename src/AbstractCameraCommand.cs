/*
 * Base for camera commands: caches the main camera's transform and tweens it, handing back the
 * tween so callers can chain an onFinished step.
 */
using UnityEngine;

using IoC;



public class AbstractCameraCommand {

	protected Transform cameraTransform;


	public AbstractCameraCommand()
	{

		cameraTransform = Camera.main.transform;
	}

	protected TweenPosition MoveCamera(Vector3 position, float duration)
		{
				
				// Each call adds another TweenPosition component, starting from wherever the
				// camera sits now.
				TweenPosition tween = cameraTransform.gameObject.AddComponent<TweenPosition>();
				tween.ignoreTimeScale = false;
				tween.from = cameraTransform.localPosition;
				tween.to = position;
				tween.method = UITweener.Method.EaseInOut;
				tween.duration = duration;
				tween.enabled = true;
				tween.style = UITweener.Style.Once;
				tween.animationCurve =  new AnimationCurve(new Keyframe(0,0,0,1), new Keyframe(1f,1f,1f,0f));
				tween.Reset();

				tween.Play(true);
				return tween;
		}


}
