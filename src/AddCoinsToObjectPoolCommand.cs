/*
 * Adds pool entries for the two coin prefabs, 28 small and 2 large. Each prefab is loaded from the
 * coins folder and handed to the injected pool model with its count.
 */
#region using

using UnityEngine;

using IoC;

#endregion
public class AddCoinsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Coins/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "SmallCoin", 28 );
		Create( "LargeCoin", 2 );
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
