/*
 * Registers one pool entry for each audio effect prefab in the effects folder. Execute is a flat
 * list of Create calls, and the order of the calls is the order in which entries reach the model.
 * Most effects take the default of a single instance. Effects given an explicit count, such as 10
 * for Coin or 6 for the pistol sounds, get that many pooled copies.
 */
using UnityEngine;

public class AddAudioEffectsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Audio/Effects/";

	public AddAudioEffectsToObjectPoolCommand() {}

	[IoC.Inject]
	public ObjectPoolModel model { private get; set; }

	public void Execute()
	{
		Create ("PistolPop", 6);
		
		// Coin has the largest count in this list, 10, while CoinLarge has 2.
		Create ("Coin", 10);
		Create ("CoinLarge", 2);

		Create ("EnemyProjectileThrow", 3);
		Create ("WitchDoctorDisappear", 2);
		Create ("TikiTransformation", 3);
		Create ("TikiTransformationLava", 3);
		
		Create ("PowerUpStart");
		Create ("PowerUpCountDown");
		Create ("PowerUpEnd");

		Create ("CoconutFire", 3);
		Create ("StaticDouble", 3);

		Create ("ExplodingBarrelAudio");
		Create ("CrateSmash", 2);
		Create ("BarrelSmash", 2);
		Create ("BoomSplat");
		Create ("TrapdoorOpen", 2);
		Create ("TrapdoorClose", 2);
		
		Create ("ContinueAudio");
		Create ("PurchasedAudio");

		Create ("MissionGoalComplete");
		Create ("MissionSetComplete");
		
		Create ("Footsteps1");
		Create ("Footsteps2");
		Create ("Footsteps3");
		Create ("Footsteps4");
		
		Create ("ActorTargeted1");
		Create ("ActorTargeted2");
		Create ("ActorTargeted3");
		Create ("ActorTargeted4");
		Create ("ActorTargeted5");
		Create ("ActorTargeted6");

		Create ("CactusHitAudio", 2);
		Create ("MonkeyHit");
		Create ("CoinCollectorHit");
		
		Create ("HighScore");
		Create ("LavaTouch");	
		Create ("BananaSlice", 3);
		Create ("CoconutSlice", 3);
		
		Create ("MysteryBox");

		Create ("Combo1");
		Create ("Combo2");
		Create ("Combo3");

		Create ("BannerAppear");

		Create ("AreaBannerAppear");
		Create ("AreaBannerDisappear");

		Create ("PlayerHitByProjectile");
		Create ("StartGameSound");
		Create ("TreasureChestOpenPositive");
		Create ("TreasureChestOpenNegative");

		Create ("RockHammerHit", 2);

		Create ("MultiplierPowerUpHit");
		Create ("CoinHookPowerUp");
		Create ("CutlassSwipe");
		Create ("CutlassPowerUp");
		Create ("PistolOneHitShot", 6);
		Create ("PistolCannon", 6);

		Create ("DifficultyBanner");
		Create ("CameraZoomIn");
		Create ("CameraZoomOut");


		Create ("DailyChallengePickUp");
		Create ("DailyChallengePutDown");
		Create ("DailyChallengePowerUp");
	}

	/// <summary>
	/// Uses the same load-and-register steps as the other pool commands, but the folder is fixed
	/// and count defaults to 1. The entry name is taken from the prefab. If a resource fails to
	/// load, prefab is null and the name lookup throws before the model is touched.
	/// </summary>
	private void Create(string type, int count = 1)
	{
		GameObject prefab = Resources.Load(DIR + type) as GameObject;
		ObjectPoolEntry entry;
		entry = new ObjectPoolEntry();
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		model.AddObjectPoolEntry (entry);
	}
}
