/*
 * Uses one clear-area item to wipe the current area. Execute takes the item, hides the pistol,
 * subscribes SkipArea to END_AREA_MOVEMENT and calls it once directly. That first call turns the
 * power-up flags on and, through two coroutines, plays the magic animation, then removes all
 * actors and enemy projectiles with lightning. The next END_AREA_MOVEMENT pushes areaCount past
 * AREA_SKIP_AMOUNT, which turns the flags off, shows the pistol, unsubscribes and broadcasts
 * POWER_UP_DEACTIVATE.
 */
using UnityEngine;
using Command;
using IoC;
using System.Collections;

public class PowerUpSingleUseClearCurrentAreaCommand : ICommand {

	/// <summary>
	/// Number of SkipArea calls that keep the power-up on. With 1, the direct call runs the skip
	/// and the first END_AREA_MOVEMENT ends it.
	/// </summary>
	private const int AREA_SKIP_AMOUNT = 1;
	private int areaCount = AREA_SKIP_AMOUNT;

	[Inject] public PowerUpModel model {private get; set;}
	[Inject] public ComboModel comboModel {private get; set;}
	[Inject] public IGenerateAreaModel generateAreaModel {private get; set;}
	[Inject] public PowerUpSingleUseModel powerUpSingleUseModel {private get; set;}
	[Inject] public PlayerModel playerModel {private get; set;}

	public void Execute () {

		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.ClearArea);

		Messenger.Broadcast<float>("PLAYER_LOOK_AT_CENTER", 2f);
		areaCount = 0;

		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PowerUpStart);

		Messenger.Broadcast("HIDE_PISTOL");

		areaCount = 0;
		Messenger.AddListener("END_AREA_MOVEMENT", SkipArea);
		SkipArea();

	}

	private void SkipArea (){

		areaCount++;

		if (areaCount <= AREA_SKIP_AMOUNT) {

			model.clearArea = PowerUpInUse.InUse;
			// While areaSkip is in use, CalculateScoreCommand also drops scores that are zero or
			// negative.
			model.areaSkip = PowerUpInUse.InUse;
			model.coinMagnet = PowerUpInUse.InUse;
			model.enemiesDieOnOneHit = PowerUpInUse.InUse;
			model.destoryBombsAndShields = PowerUpInUse.InUse;
			Messenger.Broadcast("POWER_UP_DESTROY_BOMB_AND_SHIELD_START");

			Coroutiner.StartCoroutine(StartSkipArea());

		} else {

			model.clearArea = PowerUpInUse.NotInUse;
			model.areaSkip = PowerUpInUse.NotInUse;
			model.coinMagnet = PowerUpInUse.NotInUse;
			model.enemiesDieOnOneHit = PowerUpInUse.NotInUse;
			model.destoryBombsAndShields = PowerUpInUse.NotInUse;
			Messenger.Broadcast("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH");

			Messenger.Broadcast("SHOW_PISTOL");

			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PowerUpEnd);

			Messenger.RemoveListener("END_AREA_MOVEMENT", SkipArea);
			Messenger.Broadcast("POWER_UP_DEACTIVATE");

		}

	}

	private IEnumerator StartSkipArea () {

		yield return new WaitForEndOfFrame();

		Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameMagic);

		Coroutiner.StartCoroutine(SkipAreaAfterMagic());

	}

	private IEnumerator SkipAreaAfterMagic () {

		// WaitForSeconds uses scaled time, so a lowered Time.timeScale makes this delay longer.
		yield return new WaitForSeconds(1.5f);


		Messenger.Broadcast("AREA_SKIP_REMOVE_ALL_ACTORS");
		Messenger.Broadcast("DESTROY_ALL_ENEMY_PROJECTILES");
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.WitchDoctorDisappear);

		DisplayLightning();

		comboModel.SetCombo(6);
		Messenger.Broadcast("TOUCH_ENDED");

	}

	/// <summary>
	/// Places three bolts, rotated 90 degrees about x, at x 0, 4 and -4, with z offsets of +1, -1
	/// and -2 from the current area's z.
	/// </summary>
	private void DisplayLightning () {

		float zPos = generateAreaModel.currentArea.transform.position.z;
		Vector3 rotation = new Vector3(90, 0 ,0);

		Vector3 pos1 = new Vector3(0, 0, zPos + 1);
		Messenger.Broadcast<EffectType, Vector3, Vector3>("PLAY_EFFECT_ROTATION", EffectType.LightningBoltEffect, pos1, rotation);

		Vector3 pos2 = new Vector3(4, 0, zPos - 1);
		Messenger.Broadcast<EffectType, Vector3, Vector3>("PLAY_EFFECT_ROTATION", EffectType.LightningBoltEffect, pos2, rotation);
		
		Vector3 pos3 = new Vector3(-4, 0, zPos - 2);
		Messenger.Broadcast<EffectType, Vector3, Vector3>("PLAY_EFFECT_ROTATION", EffectType.LightningBoltEffect, pos3, rotation);

	}
	

}
