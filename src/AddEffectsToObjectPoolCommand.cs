/*
 * Adds one pool entry for each visual effect prefab in the effects folder, using a copy count
 * chosen in Execute. Create builds the Resources path from the fixed folder and the name, then
 * loads the prefab. It names the entry after that prefab and gives it to the injected pool model.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddEffectsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Effects/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{	
		Create( "EnemyHitEffect", 6 );
		Create( "SmokeTrailEffect", 7 );
		Create( "BarrelHitEffect", 5 );
		Create( "PlayerBombExplosionEffect", 5 );
		Create( "EnemyDisappearEffect", 5 );
		Create( "EnemyMageChangePositionEffect", 3 );
		Create( "ExplodingBarrelEffect", 5 );
		Create( "TikiChangeStateEffect", 5 );
		Create( "TikiChangePoofEffect", 5 );
		Create( "CoinPickUpEffect", 6 );
		Create( "ComboFirework", 3 );
		Create( "RockHitEffect", 12 );
		Create( "StaticDoubleHitEffect", 5 );
		Create( "ProjectileTornado", 5 );
		Create( "PowerUpEffect", 2 );
		Create( "PlayerCharacterSmokeTrail", 2 );
		Create( "CannonSmoke", 5 );
		Create( "CactusHit", 5 );
		Create( "TikiTotemSpikeHit", 5 );
		Create( "PlayerCharacterCutlassSlash", 2 );
		Create( "AreaSkipEffect", 10 );
		Create( "LightningStrikeEffect", 10 );
		Create( "CoconutExplodingLeft", 5 );
		Create( "CoconutExplodingRight", 5 );
		Create( "BananaExplodingLeft", 7 );
		Create( "BananaExplodingRight", 7 );
		Create( "OneHitExploding", 6 );
		Create( "EnemyProjectileHit", 5 );
		Create( "BossDefeatEffect", 1 );
		Create( "CannonBossBarrelHitEffect", 3 );
		Create( "TimeFreezeEffect", 1 );
		Create( "LightningBolt", 3 );
	}
	
	/// <summary>
	/// Every call in Execute passes a count, so the default of 5 applies only to a future call that
	/// leaves the count out.
	/// </summary>
	private void Create( string type, int count = 5 )
    {
        var objectPoolEntry = new ObjectPoolEntry
        {
            Prefab = (GameObject)Resources.Load( DIR + type ),
            Count  = count,
        };
		
		// A name that Resources cannot find yields a null prefab, and reading its name here
		// throws.
		objectPoolEntry.name = objectPoolEntry.Prefab.name;
		
        model.AddObjectPoolEntry( objectPoolEntry );
    }
}
