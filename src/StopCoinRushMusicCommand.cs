/*
 * Stops coin-rush music if it exists and is playing, then always broadcasts PLAY_GAME_MUSIC to
 * return to the area music.
 */
using UnityEngine;
using Command;
using IoC;

public class StopCoinRushMusicCommand : ICommand {


	public StopCoinRushMusicCommand()
	{
		
	}
	
	[Inject]
	public AudioModel model{private get;set;}

	public void Execute()
	{  
        if (model.coinRushMusic && model.coinRushMusic.isPlaying)
        {
            model.coinRushMusic.Stop();
        }
        Messenger.Broadcast("PLAY_GAME_MUSIC");
    }   
}
