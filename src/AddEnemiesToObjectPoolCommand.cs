/*
 * Adds pool entries for the enemy actor prefabs, loaded from the enemies folder. Most enemies get
 * six copies. The static enemy gets 12 and the trap door 18.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddEnemiesToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Actors/Enemies/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "EnemyStatic", 12 );
		Create( "EnemyStaticDouble", 6 );
		Create( "EnemyStaticThreeHit", 6 );
		
		Create( "EnemyCannon", 6 );
		Create( "EnemyProjectileMage", 6 );
		Create( "EnemyShieldProjectile", 6 );
		Create( "EnemyShieldBombProjectile", 6 );
		Create( "EnemyStaticShield", 6 );
		Create( "EnemyStaticShieldBomb", 6 );
		Create( "EnemyTrapDoor", 18 );
		Create( "EnemyCoinCollector", 6 );
		Create( "EnemyVenusFlyTrap", 6 );
		Create( "EnemyExplodingPlant", 6 );
		Create( "EnemyProjectile", 6 );
		Create( "EnemyTotemPilla", 6 );
		Create( "EnemyTotemBlockSpiked", 6 );
		Create( "EnemyBaboon", 6 );
		Create( "EnemyMineCart", 6 );
	}
	
	/// <summary>
	/// Several calls pass 6 explicitly, which equals this default, so changing the default alone
	/// does not change those entries.
	/// </summary>
	private void Create( string type, int count = 6 )
    {
        var objectPoolEntry = new ObjectPoolEntry
        {
            Prefab = (GameObject)Resources.Load( DIR + type ),
            Count  = count,
        };
		
		// The entry takes the prefab asset's own name as its pool name.
		objectPoolEntry.name = objectPoolEntry.Prefab.name;
		
        model.AddObjectPoolEntry( objectPoolEntry );
    }
}
