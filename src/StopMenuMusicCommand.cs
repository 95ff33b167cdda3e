/*
 * Stops and destroys the menu music; since destroyed Unity objects equal null,
 * PlayMenuMusicCommand then recreates it.
 */
using UnityEngine;
using Command;
using IoC;

public class StopMenuMusicCommand : ICommand {


	public StopMenuMusicCommand()
	{
		
	}
   


    [Inject]
	public AudioModel model{private get;set;}

	public void Execute()
	{
		AudioModel.menuMusic.Stop();
		GameObject.Destroy( AudioModel.menuMusic.gameObject );
	}
}
