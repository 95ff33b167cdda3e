/*
 * Pauses the game music and, if it exists, the coin-rush music.
 */
using UnityEngine;
using Command;
using IoC;

public class PauseGameMusicCommand : ICommand {


	public PauseGameMusicCommand()
	{
		
	}
	
	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
    
    [Inject]
	public AudioModel model{private get;set;}

	public void Execute()
	{
        AudioSource gameMusic = model.gameMusic;

        // model.gameMusic is used unchecked, so it must already have been created by a play
        // command.
        if(gameMusic.isPlaying)
        {
            gameMusic.Pause();
        }
           
        AudioSource coinRushMusic = model.coinRushMusic;

        if (coinRushMusic != null && coinRushMusic.isPlaying)
        {
            coinRushMusic.Pause();
        }
    }
}
