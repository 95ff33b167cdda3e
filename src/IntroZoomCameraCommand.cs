/*
 * Runs a timed camera zoom. After 0.5 s the camera tweens in to a fixed height and a z offset from
 * its base position. It holds for 1 s after that tween ends, tweens back to the base position,
 * then broadcasts RESUME_GAME.
 */
using UnityEngine;
using IoC;
using Command;
using System.Collections;
using System.Collections.Generic;

public class IntroZoomCameraCommand : AbstractCameraCommand, ICommand
{
	private const float Y_ZOOM = 12.49353f;
	private const float Z_ZOOM = 7.24803f;

	private const float Y_ZOOM_IPAD = 12.49353f;
	private const float Z_ZOOM_IPAD = 8.74803f;

	public IntroZoomCameraCommand ()
	{
	}

	[ Inject ]
	public CameraModel model { private get; set;}

	public void Execute ()
	{
		Coroutiner.StartCoroutine (Zoom ());
	}

	private IEnumerator Zoom ()
	{
		yield return new WaitForSeconds (0.5f);
		ZoomCamera ();
	}

	private void ZoomCamera ()
	{
		Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.CameraZoomIn);

		// iPad cameras use a larger z offset; the height is the same for both.
		bool isIpad = model.cameraType == CameraType.iPad;

		float yZoomValue = isIpad ? Y_ZOOM_IPAD : Y_ZOOM;
		float zValue = isIpad ? Z_ZOOM_IPAD : Z_ZOOM;
		// Only z is relative to the base position, while y is absolute; a base z of 0 gives
		// 7.24803, or 8.74803 on iPad.
		float zZoomValue = model.cameraPosition.z + zValue;
		Vector3 pos = new Vector3 (model.cameraPosition.x, yZoomValue, zZoomValue);

		UITweener tween = MoveCamera (pos, 0.5f);
		tween.onFinished = ZoomFinished;
	}

	private void ZoomFinished (UITweener tween)
	{
		Coroutiner.StartCoroutine (ZoomOut ());
	}

	private IEnumerator ZoomOut ()
	{
		yield return new WaitForSeconds (1f);
		UITweener newTween = MoveCamera (model.cameraPosition, 0.5f);
		newTween.onFinished = ResumeGame;
	}

	private void ResumeGame (UITweener tween)
	{
		Messenger.Broadcast ("RESUME_GAME");
	}
}
