/*
 * Moves the ground templates to the next theme in a fixed cycle and re-pools them over several
 * frames. Swap runs as a coroutine: after the frame ends it unloads unused assets and forces a
 * garbage collection. On the next frame it loads the new theme's templates and broadcasts
 * GROUND_TEMPLATES_POOLED, then GROUND_TEMPLATES_SWAPPED one frame later.
 * GROUND_TEMPLATE_SWAP_COMPLETE follows five frames after that.
 */
#region using

using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

using IoC;

#endregion

public class SwapGroundTemplatesInObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/GroundTemplates/";
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	[Inject]
	public GroundTemplatesModel	groundTemplatesModel {private get;set;}

    public void Execute()
	{
		Coroutiner.StartCoroutine( Swap() );
	}
	
	private IEnumerator Swap()
	{
		// Waiting for the end of the frame lets the unload and collection run after that frame has
		// rendered.
		yield return new WaitForEndOfFrame();
		// Unused assets are released and a collection is forced before any asset of the new theme
		// is loaded.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();			
		yield return null;

		Create();
		Messenger.Broadcast( NotificationIds.GROUND_TEMPLATES_POOLED );
		yield return null;
		
		Messenger.Broadcast( NotificationIds.GROUND_TEMPLATES_SWAPPED );	
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		Messenger.Broadcast( NotificationIds.GROUND_TEMPLATE_SWAP_COMPLETE );
	}
	
	private void Create()
	{
		string dir = null;
		
		// Themes cycle Temple, PirateShip, MermaidLagoon, DragonBay, Jungle and back to Temple.
		// The model's theme is updated here, before any template is loaded.
		if( groundTemplatesModel.groundTemplates == GroundTemplates.Temple )
		{	
			dir = DIR + GroundTemplates.PirateShip + "/";
			groundTemplatesModel.groundTemplates = GroundTemplates.PirateShip;
		}
		else if( groundTemplatesModel.groundTemplates == GroundTemplates.PirateShip )
		{
			dir = DIR + GroundTemplates.MermaidLagoon + "/";
			groundTemplatesModel.groundTemplates = GroundTemplates.MermaidLagoon;
		}
		else if( groundTemplatesModel.groundTemplates == GroundTemplates.MermaidLagoon )
		{
			dir = DIR + GroundTemplates.DragonBay + "/";
			groundTemplatesModel.groundTemplates = GroundTemplates.DragonBay;
		}
		else if( groundTemplatesModel.groundTemplates == GroundTemplates.DragonBay )
		{
			dir = DIR + GroundTemplates.Jungle + "/";
			groundTemplatesModel.groundTemplates = GroundTemplates.Jungle;
		}
		else if( groundTemplatesModel.groundTemplates == GroundTemplates.Jungle )
		{
			dir = DIR + GroundTemplates.Temple + "/";
			groundTemplatesModel.groundTemplates = GroundTemplates.Temple;
		}
		
		// The outer loop runs over the full name list twice, so each template name is instantiated
		// and handed to the pool twice.
		for( int j = 0; j < 2; j++ )
		{
			for( int i = 0; i < groundTemplatesModel.groundTemplateNames.Count; i++ )
			{
				string type = groundTemplatesModel.groundTemplateNames[ i ];
				
				ReplaceInObjectPool( type, dir );
			}
		}
	}
	
	private void ReplaceInObjectPool( string name, string dir )
    {
		var prefab = Resources.Load( dir + name );
		// A live copy of the loaded asset is instantiated, and it is this copy, not the asset,
		// that is pooled.
		prefab = (GameObject)UnityEngine.Object.Instantiate( prefab );	
		
		// Renaming replaces the "(Clone)" suffix Unity adds on instantiation, so the object's name
		// matches the name passed to PoolObject.
		prefab.name = name;
		
		model.PoolObject( (GameObject)prefab, name );
    }
}
