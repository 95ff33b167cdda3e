/*
 * Moves the player forward along z, but only once at least one area is complete. Subclasses set
 * zposAmount and timeTaken, then call base.Execute. MovePlayer adds zposAmount to
 * playerModel.zpos, resets the player's rotation and starts a position tween to the new point. It
 * also starts the smoke trail, the run animation and a footstep loop. When the tween ends,
 * FinishMovement stops the loop, the effect and the animation, then hands off to the subclass's
 * Finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class AbstractMovePlayerCommand : Command.ICommand {

	/// <summary>
	/// Keeps the PlayFootSteps loop alive; it is set after the first coroutine starts and cleared
	/// in FinishMovement, which ends the loop at its next 0.25 s check.
	/// </summary>
	private bool playAudio = false;

	protected float zposAmount;
	protected float timeTaken;
	
	[IoC.Inject]
	public AreaModel areaModel { protected get; set; }

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	public virtual void Execute() {
		// With no completed areas nothing moves, so neither the tween nor Finish runs.
		if ( areaModel.areasComplete > 0 ){
			MovePlayer ( playerModel.playerInGame );
		}
	}

	private void MovePlayer ( GameObject player ) {
		float xpos = playerModel.xpos;
		float ypos = playerModel.ypos;
		// zpos builds up across moves: starting at 0, two moves of 14 leave it at 28, and the
		// tween targets that total.
		playerModel.zpos += zposAmount;

		Vector3 position = new Vector3 ( xpos, ypos, playerModel.zpos );

		playerModel.playerTransform.localEulerAngles = new Vector3(180.0f, 0.0f, 180.0f );

		TweenPosition tween = MovePlayer ( position, timeTaken );
		tween.onFinished = FinishMovement;

		Messenger.Broadcast<EffectType> ("PLAY_LOOPING_EFFECT_ON_PLAYER", EffectType.SmokeTrail);
		Messenger.Broadcast<PlayerAnimation> ("PLAYER_ANIMATION", PlayerAnimation.GameRun);
		Coroutiner.StartCoroutine ( PlayFootSteps () );
		playAudio = true;
	}

	/// <summary>
	/// Broadcasts footsteps every 0.25 s by starting a new copy of itself, for as long as playAudio
	/// stays true.
	/// </summary>
	private IEnumerator PlayFootSteps () {
		yield return new WaitForSeconds ( 0.25f );

		if ( playAudio == true ) {
			Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.Footsteps);
			Coroutiner.StartCoroutine ( PlayFootSteps () );
		}
	}

	private void FinishMovement (UITweener tween ) {
		playAudio = false;
		Messenger.Broadcast<EffectType> ("STOP_LOOPING_EFFECT", EffectType.SmokeTrail);
		Messenger.Broadcast<PlayerAnimation> ("PLAYER_ANIMATION", PlayerAnimation.FinishedRun);

		Finish ();
	}

	/// <summary>
	/// Adds a new TweenPosition component to the player on each call, tweening from the current
	/// local position to the target over the given duration.
	/// </summary>
	private TweenPosition MovePlayer ( Vector3 position, float duration ){
		TweenPosition tween = playerModel.playerTransform.gameObject.AddComponent<TweenPosition>();
		tween.ignoreTimeScale = false;
		
		tween.from = playerModel.playerTransform.localPosition;
		tween.to = position;
		tween.method = UITweener.Method.EaseInOut;
		tween.duration = duration;
		tween.enabled = true;
		tween.style = UITweener.Style.Once;

		// The curve runs from 0 at time 0 to 1 at time 1, with zero slope at both ends.
		AnimationCurve animation = new AnimationCurve (
			new Keyframe ( 0.0f, 0.0f, 0.0f, 1.0f ),
			new Keyframe ( 1.0f, 1.00f, 1.0f, 0.0f )
			);
		
		tween.animationCurve = animation;
		tween.Reset ();
		tween.Play ( true );

		return tween;
	}

	/// <summary>
	/// Called once the tween finishes, after the effect and animation stop messages have been
	/// broadcast.
	/// </summary>
	protected abstract void Finish();
	
}
