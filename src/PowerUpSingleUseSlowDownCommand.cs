/*
 * Slows the game for a fixed stretch using a stocked item. Execute runs only when no power-up is
 * active and at least one item is held. It lowers Time.timeScale and the music pitch, then starts
 * the base timer. FinishPowerUp sets both back to 1 before the base class broadcasts the end.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpSingleUseSlowDownCommand : AbstractPowerUpCommand {

	private const int HALF_LENGTH_OF_ITEM = 15;

	[Inject] public AudioModel audioModel {private get; set;}
	[Inject] public PowerUpModel powerUpModel {private get; set;}
	[Inject] public PowerUpSingleUseModel powerUpSingleUseModel {private get; set;}
	[Inject] public PlayerModel playerModel {private get; set;}

	public override void Execute () {

		int singleUseAmount = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.SlowDown);

		if (!model.IsPowerUpCurrentlyInUse() && singleUseAmount > 0) {
		
			powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.SlowDown);

			model.slowDown = PowerUpInUse.InUse;
			// The base timing reads Time.time, which timeScale scales, so with a slowDownTime of
			// 0.5 these 15 seconds last about 30 real seconds.
			model.powerUpLengthInSeconds = HALF_LENGTH_OF_ITEM;
			model.iconType = "Frozen";

			// The chained assignment gives pitch and timeScale the same value.
			audioModel.gameMusic.pitch = Time.timeScale = powerUpModel.slowDownTime;

			Messenger.Broadcast<EffectType>("PLAY_LOOPING_EFFECT_ON_PLAYER", EffectType.SlowDownEffect);
		
			Messenger.Broadcast<float>("PLAYER_LOOK_AT_CENTER", 2f);
		
			base.Execute();
		}

	}

	private void LookAtCenter () {

		Vector3 playerInGamePosition = playerModel.playerInGame.transform.position;
		Vector3 lookAt = new Vector3(playerInGamePosition.x, playerInGamePosition.y , playerInGamePosition.z + 11);
		Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", lookAt);

	}

	protected override void FinishPowerUp () {

		audioModel.gameMusic.pitch = Time.timeScale = 1;

		Messenger.Broadcast<EffectType>("STOP_LOOPING_EFFECT", EffectType.SlowDownEffect);
		model.slowDown = PowerUpInUse.NotInUse;

		base.FinishPowerUp();

	}

}
