/*
 * Adds a single pool entry for the cannon gun bomb environment prefab, loaded from the environment
 * folder. The count of 1 passed in Execute overrides Create's default of 5.
 */
#region using

using System;
using UnityEngine;

using IoC;

#endregion
public class AddEnvionmentToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Environment/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "CannonGunBomb", 1 );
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
