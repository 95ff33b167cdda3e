/*
 * Adds single-copy pool entries for in-game power-up prefabs from three folders. These are the
 * base power-ups folder, a daily challenge subfolder holding nine pieces, and a weekly challenge
 * subfolder holding eighteen numbered tokens. Create takes the folder as an optional argument, so
 * calls that give only a name load from the base folder.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddPowerUpsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/InGamePowerUps/";
	private const string DIR_DAILY_CHALLENGE = "Prefabs/InGamePowerUps/dailychallenge/";
	private const string DIR_WEEKLY_CHALLENGE = "Prefabs/InGamePowerUps/weeklychallenge/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "PowerUpCutlas" );
		Create( "PowerUpEnemiesDieOnOneHit" );
		Create( "PowerUpDestroyBombAndShield" );
		Create( "PowerUpCoinArea" );
		Create( "PowerUpCoinMagnet" );
		Create( "PowerUpMysteryBox" );
		Create( "PowerUpRuby" );
		Create( "PowerUpMultiplier" );
		Create( "PowerUpPlayerProjectileBomb" );

        // The nine daily challenge pieces come from their own subfolder rather than the base
        // folder, so each call must pass that directory.
        Create( "DailyChallengePowerUpPiece1", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece2", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece3", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece4", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece5", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece6", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece7", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece8", DIR_DAILY_CHALLENGE );
		Create( "DailyChallengePowerUpPiece9", DIR_DAILY_CHALLENGE );
		
		// The two-digit prefixes, 01 to 18, are part of each Resources path, so an asset renamed
		// without its prefix would not be found.
		Create( "01_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "02_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "03_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "04_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "05_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "06_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "07_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "08_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "09_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "10_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "11_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "12_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "13_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "14_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "15_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "16_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
		Create( "17_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE );
        Create("18_WeeklyChallengeToken", DIR_WEEKLY_CHALLENGE);
    }
	
	/// <summary>
	/// The default for dir repeats the text of DIR as a literal rather than referring to the
	/// constant. Changing DIR alone therefore does not change where the base power-ups load from.
	/// </summary>
	private void Create( string type, string dir = "Prefabs/InGamePowerUps/", int count = 1 )
    {
        var objectPoolEntry = new ObjectPoolEntry
        {
            Prefab = (GameObject)Resources.Load( dir + type ),
            Count  = count,
        };
		
		// The pool entry is named after the loaded prefab, and a missing asset leaves Prefab null
		// so this line throws.
		objectPoolEntry.name = objectPoolEntry.Prefab.name;
		
        model.AddObjectPoolEntry( objectPoolEntry );
    }
}
