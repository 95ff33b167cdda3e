/*
 * Adds pool entries for the three player projectile prefabs, seven copies each. They are loaded
 * from the player projectiles folder and registered with the injected pool model under their asset
 * names.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddPlayerProjectilesToObjetPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Projectiles/Player/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "PlayerCorkProjectile", 7 );
		Create( "PlayerBombProjectile", 7 );
		Create( "PlayerOneHitProjectile", 7 );
	}
	
	private void Create( string type, int count = 5 )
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
