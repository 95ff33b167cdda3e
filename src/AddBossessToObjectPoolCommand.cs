/*
 * Registers the cannon boss fight's assets with the injected object pool model: the boss actor,
 * its two projectile prefabs and its sound effects. Execute calls Create once per asset. Create
 * loads each prefab from Resources by joining a folder to the asset name, then adds a pool entry
 * with a copy count. The model must be injected before Execute runs.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddBossessToObjectPoolCommand : Command.ICommand
{
	private const string DIR_CANNON_BOSS = "Prefabs/Actors/bossess/CannonBoss/";
	private const string DIR_PROJECTILES = "Prefabs/Projectiles/enemy/bossess/CannonBoss/";
	private const string DIR_AUDIO = "Prefabs/Audio/Effects/Bossess/CannonBoss/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "CannonBoss", DIR_CANNON_BOSS );
		Create( "CannonBossProjectile", DIR_PROJECTILES );
		// Nine coconut projectiles are pooled. Every other asset here takes Create's default count
		// of 1.
		Create( "CoconutBossProjectile", DIR_PROJECTILES, 9 );
		Create( "CannonBossIntroMusic", DIR_AUDIO );
		Create( "CannonBossCannonsHit", DIR_AUDIO );
		Create( "CannonBossMelonRebound1", DIR_AUDIO );
		Create( "CannonBossMelonRebound2", DIR_AUDIO );
		Create( "CannonBossMelonRebound3", DIR_AUDIO );
		Create( "CannonBossMelonRebound4", DIR_AUDIO );
		Create( "CannonBossMelonRebound5", DIR_AUDIO );
		Create( "CannonBossCannonFire", DIR_AUDIO );
		Create( "CannonBossBarrelRotate", DIR_AUDIO );
		Create( "CannonBossMelonLockon", DIR_AUDIO );
		Create( "CannonBossFailPhase", DIR_AUDIO );
		Create( "CannonBossLaugh", DIR_AUDIO );
		Create( "CannonBossDeath", DIR_AUDIO );
		Create( "CannonBossHurt", DIR_AUDIO );
		Create( "CannonBossHurt2", DIR_AUDIO );
		Create( "CannonBossHurt3", DIR_AUDIO );
		Create( "CannonBossDazed", DIR_AUDIO );
		Create( "CannonBossLife1", DIR_AUDIO );
		Create( "CannonBossLife2", DIR_AUDIO );
		Create( "CannonBossLife3", DIR_AUDIO );
		Create( "CannonBossRemoved", DIR_AUDIO );
	}
	
	/// <summary>
	/// dir must end with a slash, because it is joined directly to the asset name to form a path
	/// relative to a Resources folder.
	/// </summary>
	private void Create( string type, string dir, int count = 1 )
    {
        var objectPoolEntry = new ObjectPoolEntry
        {
            Prefab = (GameObject)Resources.Load( dir + type ),
            Count  = count,
        };
		
		// The entry is named after the loaded prefab, not the type argument. If Resources.Load
		// finds no asset it returns null, and this line throws before anything is added.
		objectPoolEntry.name = objectPoolEntry.Prefab.name;
		
        model.AddObjectPoolEntry( objectPoolEntry );
    }
}
