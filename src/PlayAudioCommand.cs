/*
 * Plays one sound effect chosen by audioType. It maps the type to a pool name, takes a pooled
 * object by that name and plays its AudioSource with the current effect mute. It registers the
 * source in the model's playing list, so pause, resume, mute and finished-audio cleanup can find
 * it. An optional playFromObject also registers the source as stoppable by that object. A
 * MonkeyHit played while no multiplier power-up is in use triggers a second, chained play of
 * MultiplierPowerUpHit.
 */
using UnityEngine;
using Command;
using IoC;

public class PlayAudioCommand : ICommand {


	public PlayAudioCommand()
	{
		
	}
	
	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
    
    [Inject]
	public AudioModel model{private get;set;}

	[Inject]
	public PowerUpModel powerUpModel{private get;set;}

    /// <summary>
    /// Set by the caller before Execute; the multiplier chain overwrites it, so after such a call
    /// it holds MultiplierPowerUpHit.
    /// </summary>
    public AudioType audioType{private get;set;}

    /// <summary>
    /// Optional; when null, the source is only tracked as playing, not as stoppable.
    /// </summary>
    public GameObject playFromObject{private get;set;}



	public void Execute()
	{

		PlayAudio();

	}

	private void PlayAudio()
	{
		
		// An audioType without a name case gives null here; only a non-null pooled object is
		// played and tracked.
		GameObject audioObject = PooledObject(GetAudioName());
		
		if(audioObject != null)
		{
			AudioSource source = audioObject.GetComponent<AudioSource>();
			source.mute = model.muteSoundEffects;
            // Mute is applied before Play, so the effect starts in the current mute state.
            source.Play();

            AudioSourceWithName audioSourceWithName;
            audioSourceWithName = new AudioSourceWithName();
            audioSourceWithName.audioSource = source;
            // The cleanup command later uses this same name as the pool key when it returns the
            // object.
            audioSourceWithName.name = GetAudioName();
			
            // Add the new audio (sound effect) to the list of playing audio in our audio model
            // so that it can be paused.
			model.AddPlayingAudio(audioSourceWithName);

            // If a parent object is given, register the AudioSource with it so that the StopAudioCommand
            // can find and stop this AudioSource by that object.
            if (playFromObject != null)
            {
                model.AddStopableAudio(source, playFromObject);
                // Cleared after registering, so the chained MultiplierPowerUpHit play does not
                // register its source against the same object.
                playFromObject = null;
            }

		}

		// Runs whether or not anything was played above.
		PlayMultiplierPowerUpHit();
	}

	/*
	When MonkeyHit is played while the multiplier is x1, MultiplierPowerUpHit is played as well.
	*/
	private void PlayMultiplierPowerUpHit()
	{
		// Recursion ends after one step: the nested PlayAudio sees MultiplierPowerUpHit, which
		// fails this test.
		if(audioType == AudioType.MonkeyHit && powerUpModel.multiplier == PowerUpInUse.NotInUse)
		{
			audioType = AudioType.MultiplierPowerUpHit;
			PlayAudio();
		}
	}


	private string GetAudioName()
	{
		// Maps each type to the pool name of its prefab; most names equal the enum member's name.
		switch(audioType)
		{
		case AudioType.PistolPop:
			return "PistolPop";
		case AudioType.Coin:
			return "Coin";
		case AudioType.CoinLarge:
			return "CoinLarge";
		case AudioType.EnemyProjectileThrow:
			return "EnemyProjectileThrow";
		case AudioType.WitchDoctorDisappear:
			return "WitchDoctorDisappear";
		case AudioType.TikiTransformation:
			return "TikiTransformation";
		case AudioType.TikiTransformationLava:
			return "TikiTransformationLava";
		case AudioType.PowerUpStart:
			return "PowerUpStart";
		case AudioType.PowerUpCountDown:
			return "PowerUpCountDown";
		case AudioType.PowerUpEnd:
			return "PowerUpEnd";
		case AudioType.CoconutFire:
			return "CoconutFire";
		case AudioType.StaticDouble:
			return "StaticDouble";
		// One of the exceptions: ExplodingBarrel, Continue, Purchased and CactusHit map to names
		// ending in Audio.
		case AudioType.ExplodingBarrel:
			return "ExplodingBarrelAudio";
		case AudioType.CrateSmash:
			return "CrateSmash";
		case AudioType.BarrelSmash:
			return "BarrelSmash";
			
		case AudioType.BoomSplat:
			return "BoomSplat";
		case AudioType.TrapdoorOpen:
			return "TrapdoorOpen";
		case AudioType.TrapdoorClose:
			return   "TrapdoorClose";
		case AudioType.Continue:
			return "ContinueAudio";
		case AudioType.Purchased:
			return "PurchasedAudio";
		case AudioType.MissionGoalComplete:
			return "MissionGoalComplete";
		case AudioType.MissionSetComplete:
			return "MissionSetComplete";
		case AudioType.SelectTick:
			return "SelectTick";
		case AudioType.CactusHit:
			return "CactusHitAudio";
		case AudioType.CoinCollectorHit:
			return "CoinCollectorHit";
		case AudioType.MonkeyHit:
			return "MonkeyHit";
		case AudioType.HighScore:
			return "HighScore";
		case AudioType.LavaTouch:
			return "LavaTouch";
		case AudioType.MysteryBox:
			return "MysteryBox";
		case AudioType.BananaSlice:
			return "BananaSlice";
		case AudioType.CoconutSlice:
			return "CoconutSlice";
		case AudioType.Combo1:
			return "Combo1";
		case AudioType.Combo2:
			return "Combo2";
		case AudioType.Combo3:
			return "Combo3";
		case AudioType.BannerAppear:
			return "BannerAppear";
		case AudioType.AreaBannerAppear:
			return "AreaBannerAppear";
		case AudioType.AreaBannerDisappear:
			return "AreaBannerDisappear";
		case AudioType.PlayerHitByProjectile:
			return "PlayerHitByProjectile";
		case AudioType.TreasureChestOpenPositive:
			return "TreasureChestOpenPositive";
		case AudioType.TreasureChestOpenNegative:
			return "TreasureChestOpenNegative";
		case AudioType.RockHammerHit:
			return "RockHammerHit";
		case AudioType.MultiplierPowerUpHit:
			return "MultiplierPowerUpHit";
		case AudioType.CoinHookPowerUp:
			return "CoinHookPowerUp";
		case AudioType.CutlassSwipe:
			return "CutlassSwipe";
		case AudioType.CutlassPowerUp:
			return "CutlassPowerUp";
		case AudioType.PistolOneHitShot:
			return "PistolOneHitShot";
		case AudioType.PistolCannon:
			return "PistolCannon";
		case AudioType.DifficultyBanner:
			return "DifficultyBanner";
		case AudioType.CameraZoomIn:
			return "CameraZoomIn";
		case AudioType.CameraZoomOut:
			return "CameraZoomOut";
		case AudioType.DailyChallengePickUp:
			return "DailyChallengePickUp";
		case AudioType.DailyChallengePutDown:
			return "DailyChallengePutDown";
		case AudioType.DailyChallengePowerUp:
			return "DailyChallengePowerUp";
        // Cannon boss types map one-to-one to names with the same spelling.
        case AudioType.CannonBossIntroMusic:
            return "CannonBossIntroMusic";
        case AudioType.CannonBossCannonsHit:
            return "CannonBossCannonsHit";
        case AudioType.CannonBossMelonRebound1:
            return "CannonBossMelonRebound1";
        case AudioType.CannonBossMelonRebound2:
            return "CannonBossMelonRebound2";
        case AudioType.CannonBossMelonRebound3:
            return "CannonBossMelonRebound3";
        case AudioType.CannonBossMelonRebound4:
            return "CannonBossMelonRebound4";
        case AudioType.CannonBossMelonRebound5:
            return "CannonBossMelonRebound5";
        case AudioType.CannonBossCannonFire:
            return "CannonBossCannonFire";
        case AudioType.CannonBossBarrelRotate:
            return "CannonBossBarrelRotate";
        case AudioType.CannonBossMelonLockon:
            return "CannonBossMelonLockon";
        case AudioType.CannonBossFailPhase:
            return "CannonBossFailPhase";
        case AudioType.CannonBossLaugh:
            return "CannonBossLaugh";
        case AudioType.CannonBossDeath:
            return "CannonBossDeath";
        case AudioType.CannonBossHurt:
            return "CannonBossHurt";
        case AudioType.CannonBossHurt2:
            return "CannonBossHurt2";
        case AudioType.CannonBossHurt3:
            return "CannonBossHurt3";
        case AudioType.CannonBossDazed:
            return "CannonBossDazed";
        case AudioType.CannonBossLife1:
            return "CannonBossLife1";
        case AudioType.CannonBossLife2:
            return "CannonBossLife2";
        case AudioType.CannonBossLife3:
            return "CannonBossLife3";
        case AudioType.CannonBossRemoved:
            return "CannonBossRemoved";
        // Any type not listed returns null, so a new AudioType needs its own case to get a pool
        // name.
        default:
            return null;
		}
	}

	private GameObject PooledObject(string type)
	{
		return objectPoolModel.GetObjectForType(type, true); // play audio
	}
}
