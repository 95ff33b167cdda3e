/*
 * Toggles the music mute flag and applies the new value to the menu music and the current game
 * music, skipping either one if it is absent.
 */
using UnityEngine;
using Command;
using IoC;

public class MuteMusicCommand : ICommand {


	public MuteMusicCommand()
	{
		
	}
   

    [Inject]
	public AudioModel model{private get;set;}

	public void Execute()
	{
		model.muteMusic = !model.muteMusic;

		if(AudioModel.menuMusic != null)
		{
			AudioModel.menuMusic.mute = model.muteMusic;
		}

		if(model.gameMusic != null)
		{
			model.gameMusic.mute = model.muteMusic;
		}

	}
}
