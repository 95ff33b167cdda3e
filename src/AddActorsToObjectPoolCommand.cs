/*
 * Registers actor prefabs with the object pool model. Each Create call loads a prefab from
 * Resources under a folder path and adds a pool entry holding a count of instances.
 * Daily-challenge pieces come from their own subfolder.
 */
using UnityEngine;

public class AddActorsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Actors/";
	private const string DIR_DAILY_CHALLENGE = "Prefabs/Actors/dailychallenge/";

	public AddActorsToObjectPoolCommand() {}

	[IoC.Inject]
	public ObjectPoolModel model { private get; set; }

	public void Execute()
	{
		Create ("Barrel", DIR);
		Create ("ExplodingBarrel", DIR);
		
		Create ("ActorSplat", DIR);
		
		// ActorWarpBox gets a single pooled instance, while calls without a count get the default
		// of 5.
		Create ("ActorWarpBox", DIR, 1);
		
		Create ("TreasureChest", DIR, 5);
		Create ("SmashableCrate", DIR, 5);
		Create ("ShakingCactus", DIR, 5);
		
		Create ("HorizontalThreeGridTrack", DIR, 6);
		Create ("HorizontalNineGridTrack", DIR);


		Create ("DailyChallengeSlidePiece1", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece2", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece3", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece4", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece5", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece6", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece7", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece8", DIR_DAILY_CHALLENGE);
		Create ("DailyChallengeSlidePiece9", DIR_DAILY_CHALLENGE);
	}

	/// <summary>
	/// The resource path is dir followed by type, for example "Prefabs/Actors/" + "Barrel". The
	/// entry name comes from the loaded prefab, not from type. If a resource fails to load, prefab
	/// is null and prefab.name throws before anything is added.
	/// </summary>
	private void Create(string type, string dir = DIR, int count = 5)
	{
		ObjectPoolEntry entry;
		entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(dir + type) as GameObject;
		entry.Prefab = prefab;
		entry.Count = count;
		entry.name = prefab.name;
		model.AddObjectPoolEntry (entry);
	}
}
