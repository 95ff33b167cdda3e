/*
 * Runs a timed power-up whose clock stops while the area is moving. Execute resets the timers and
 * announces the start. Each Update call either builds up pause time or advances the clock through
 * TimeUpdate, and FinishPowerUp ends the power-up. A subclass such as the slow-down command sets
 * model.powerUpLengthInSeconds before calling base.Execute, and overrides FinishPowerUp to undo
 * its own effects.
 */
using Command;
using IoC;
using UnityEngine;

public abstract class AbstractPowerUpCommand : ICommand, ICommandUpdate {

	/// <summary>
	/// Seconds of remaining time below which the ending-soon warning fires, once per run.
	/// </summary>
	private const int POWER_UP_ENDING_VALUE = 3; //The amount the power up can be left - the warning that it is about to end

	[Inject] public PowerUpModel model {protected get; set;}
	[Inject] public PowerUpUpgradeModel powerUpUpgradeModel {protected get; set;}
	[Inject] public IGenerateAreaModel generateAreaModel {protected get; set;}

	protected float startTime = 0;
	protected float pauseTime = 0;
	protected float totalPaused = 0;
	private float timeTakenPaused = 0;
	private bool justPaused = false;

	private bool run = false;
	private bool endingSoon = false;

	public virtual void Execute () {

		startTime = Time.time;
		pauseTime = Time.time;
		totalPaused = 0;
		timeTakenPaused = 0;
		justPaused = false;
		model.timeTaken = 0;

		run = true;
		endingSoon = false;

		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PowerUpStart);

		Messenger.Broadcast<EffectType>("PLAY_LOOPING_EFFECT_ON_PLAYER", EffectType.PowerUpEffect);
		Messenger.Broadcast("POWER_UP_ACTIVATE");

	}
	
	public void Update () {

		if (run) {

			// Once the warning has fired, the clock no longer pauses. Example: start at 0 with the
			// area moving from 4 to 7, so totalPaused becomes 3 and at time 8 timeTaken is 5.
			if (generateAreaModel.movingArea && !endingSoon) {

				if (justPaused) {

					pauseTime = Time.time;
					justPaused = false;

				}
				
				timeTakenPaused = Time.time - pauseTime;

			} else {

				// justPaused is true while the clock runs, so each pause length is added only on
				// the first running frame after it.
				if (!justPaused) {

					justPaused = true;
					totalPaused += (timeTakenPaused);

				}

				TimeUpdate();

			}

		}

	}

	protected virtual void TimeUpdate () {

		model.timeTaken = Time.time - startTime - totalPaused;

		if (model.timeTaken >= model.powerUpLengthInSeconds) {

			FinishPowerUp();

		}

		if (model.powerUpLengthInSeconds - model.timeTaken < POWER_UP_ENDING_VALUE && !endingSoon) {
		
			Messenger.Broadcast("POWER_UP_ENDING_SOON");
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PowerUpCountDown);
			endingSoon = true;
		}

	}

	protected virtual void FinishPowerUp () {

		run = false;

		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PowerUpEnd);

		Messenger.Broadcast<EffectType>("STOP_LOOPING_EFFECT", EffectType.PowerUpEffect);
		Messenger.Broadcast("POWER_UP_DEACTIVATE");

	}

}
