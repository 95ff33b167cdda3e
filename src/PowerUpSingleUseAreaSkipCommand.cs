/*
 * Spends one area-skip item, hides the pistol and subscribes to END_AREA_MOVEMENT. On each of the
 * first five area ends, it forces the area-skip, coin-magnet, one-hit and bomb-and-shield flags
 * on. After an end-of-frame wait and a 1.5-second magic animation, it then clears all actors and
 * enemy projectiles and sets the combo to 6. On the sixth area end it turns those flags off, shows
 * the pistol again and unsubscribes.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Command;

public class PowerUpSingleUseAreaSkipCommand : ICommand 
{
	private const int AREA_SKIP_AMOUNT = 5;
	
	[Inject]
	public PowerUpModel model { private get; set; }
	
	[Inject]
	public ComboModel comboModel { private get; set; }
	
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel{ private get; set; }
	
	/// <summary>
	/// Counts END_AREA_MOVEMENT events since Execute; Execute resets it so each run starts from
	/// zero.
	/// </summary>
	private int areaCount = 0;
	
	public void Execute()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.AreaSkip);
		areaCount = 0;
		Messenger.Broadcast(MessengerIds.PLAY_AUDIO, AudioType.PowerUpStart);
		Messenger.Broadcast(MessengerIds.HIDE_PISTOL);
		Messenger.AddListener(MessengerIds.END_AREA_MOVEMENT, SkipArea);
	}
	
	private void SkipArea()
	{
		areaCount++;
		// For example, events 1 to 5 each skip an area; event 6 makes areaCount 6, fails this
		// check and ends the skip.
		if(areaCount <= AREA_SKIP_AMOUNT)
		{
			model.areaSkip = PowerUpInUse.InUse;
			model.coinMagnet = PowerUpInUse.InUse;
			model.enemiesDieOnOneHit = PowerUpInUse.InUse;
			model.destoryBombsAndShields = PowerUpInUse.InUse;
            Messenger.Broadcast(MessengerIds.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);
			Coroutiner.StartCoroutine(StartSkipArea());
		}
		else
		{
			model.areaSkip = PowerUpInUse.NotInUse;
			model.coinMagnet = PowerUpInUse.NotInUse;
			model.enemiesDieOnOneHit = PowerUpInUse.NotInUse;
			model.destoryBombsAndShields = PowerUpInUse.NotInUse;
            Messenger.Broadcast(MessengerIds.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH);
			Messenger.Broadcast(MessengerIds.SHOW_PISTOL);
			Messenger.Broadcast(MessengerIds.PLAY_AUDIO, AudioType.PowerUpEnd);
			// This is the only place the subscription is removed, so cleanup waits for that sixth
			// area end.
			Messenger.RemoveListener(MessengerIds.END_AREA_MOVEMENT, SkipArea);
			Messenger.Broadcast(MessengerIds.POWER_UP_DEACTIVATE);
		}
	}
	
	private IEnumerator StartSkipArea()
	{
		yield return new WaitForEndOfFrame();
        Messenger.Broadcast(MessengerIds.PLAYER_ANIMATION, PlayerAnimation.GameMagic);
		Coroutiner.StartCoroutine(SkipAreaAfterMagic());
	}
	
	private IEnumerator SkipAreaAfterMagic()
	{
		yield return new WaitForSeconds(1.5f);
		Messenger.Broadcast(MessengerIds.AREA_SKIP_REMOVE_ALL_ACTORS);
		Messenger.Broadcast(MessengerIds.DESTROY_ALL_ENEMY_PROJECTILES);
		Messenger.Broadcast(MessengerIds.PLAY_AUDIO, AudioType.WitchDoctorDisappear);
		comboModel.SetCombo(6);
		Messenger.Broadcast(MessengerIds.TOUCH_ENDED);
    }
}
