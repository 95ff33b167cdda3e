/*
 * Adds single-copy pool entries for music prefabs. Game and coin rush music are always added. Menu
 * music is added only when the scene model reports a current scene other than the game scene.
 */
#region using

using UnityEngine;

using IoC;

#endregion
public class AddMusicToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Audio/Music/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	[Inject]
	public SceneModel sceneModel{ private get; set; }
	
    public void Execute()
	{
		Create( "GameMusic" );
		Create( "CoinRushMusic" );
		
		if( sceneModel.currentScene != GameScenes.Game )
		{
			Create( "MenuMusic" );
		}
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
