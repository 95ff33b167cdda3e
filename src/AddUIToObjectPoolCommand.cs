/*
 * Adds pool entries for UI objects. The touch cursor is a prefab loaded from the UI folder. Hand
 * and Target are built at runtime as new GameObjects, each carrying an NGUI UISprite drawn from
 * the atlas model's reference atlas. The built object then serves as that entry's prefab.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddUIToObjectPoolCommand : Command.ICommand
{

	private const string DIR = "Prefabs/UI/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	[Inject]
    public AtlasModel  atlasModel { private get; set; }
	
    public void Execute()
	{
		Create( "TouchCursor", 1 );
		CreateNGUISprite( "Hand", 1 );
		CreateNGUISprite( "Target", 6 );
	}
	
	private void CreateNGUISprite( string type, int count )
    {
		// The object is created in the open scene, and that live object itself becomes the pool
		// entry's template.
		var newGO = new GameObject();
		newGO.name = type;
		// Layer 5 is Unity's built-in UI layer.
		newGO.layer = 5;
		
		var sprite = newGO.AddComponent<UISprite>();
		sprite.atlas = atlasModel.graphicsReferenceAtlas;
		// The sprite name is the type string, so the atlas must hold sprites named Hand and
		// Target.
		sprite.spriteName = type;
		
        var objectPoolEntry = new ObjectPoolEntry
        {
            Prefab = newGO,
            Count  = count,
        };
		
		objectPoolEntry.name = objectPoolEntry.Prefab.name;
		
        model.AddObjectPoolEntry( objectPoolEntry );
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
