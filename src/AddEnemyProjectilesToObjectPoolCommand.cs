/*
 * Adds pool entries for the three enemy fruit projectiles, seven copies each through the default
 * count. Every prefab is loaded from the enemy projectiles folder and registered with the injected
 * pool model.
 */
#region using

using UnityEngine;

using IoC;

#endregion
public class AddEnemyProjectilesToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Projectiles/enemy/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "Banana" );
		Create( "Coconut" );
		Create( "WaterMelon" );
	}
	
	private void Create( string type, int count = 7 )
    {
        var objectPoolEntry = new ObjectPoolEntry
        {
            Prefab = (GameObject)Resources.Load( DIR + type ),
            Count  = count,
        };
		
		objectPoolEntry.name = objectPoolEntry.Prefab.name;
		
        model.AddObjectPoolEntry( objectPoolEntry );
    }
}
