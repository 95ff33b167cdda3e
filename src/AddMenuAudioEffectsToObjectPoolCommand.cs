/*
 * Adds pool entries for the menu sound effect prefabs in the audio effects folder. Each sound gets
 * one copy through the default count, except SelectTick, which is given four. Each prefab is
 * registered with the injected pool model under its asset name.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddMenuAudioEffectsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Audio/Effects/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
    public void Execute()
	{
		Create( "ContinueAudio" );
		Create( "PurchasedAudio" );
		Create( "MissionGoalComplete" );
		Create( "MissionSetComplete" );
		Create( "SelectTick", 4 );
		Create( "MysteryBox" );
		Create( "StartGameSound" );
	}

	private void Create( string type, int count = 1 )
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
