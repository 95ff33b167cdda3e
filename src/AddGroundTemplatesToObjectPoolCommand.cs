/*
 * Pools the ground template prefabs of one theme and then notifies listeners. The caller sets
 * groundTemplates before Execute. Its name selects a subfolder, and every name in the template
 * model's list is loaded from there with the model's pool count. The pool model is then updated
 * and GROUND_TEMPLATES_POOLED is broadcast.
 */
#region using

using UnityEngine;

using IoC;

#endregion

public class AddGroundTemplatesToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/GroundTemplates/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	[Inject]
	public GroundTemplatesModel	groundTemplatesModel {private get;set;}

	public GroundTemplates groundTemplates { private get; set; }
	
    public void Execute()
	{
		// For example, a theme value of Temple gives the folder Prefabs/GroundTemplates/Temple/.
		string dir = DIR + groundTemplates + "/";
		
		for( int i = 0; i < groundTemplatesModel.groundTemplateNames.Count; i++ )
		{
			string type = groundTemplatesModel.groundTemplateNames[ i ];
			
			Create( type, dir, groundTemplatesModel.groundTemplateAreaPoolCount );
		}
		
		// UpdateObjectPool is called only after all entries have been added, so the broadcast that
		// follows comes after the update.
		model.UpdateObjectPool();
	
		Messenger.Broadcast( NotificationIds.GROUND_TEMPLATES_POOLED );
	}
	
	private void Create( string type, string dir, int count = 2 )
    {
        var objectPoolEntry = new ObjectPoolEntry
        {
            Prefab = (GameObject)Resources.Load( dir + type ),
            Count  = count,
        };
		
		objectPoolEntry.name = objectPoolEntry.Prefab.name;
		
        model.AddObjectPoolEntry( objectPoolEntry );
    }
}
