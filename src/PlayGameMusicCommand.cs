/*
 * Starts the looping area or coin-rush music immediately at its current volume. It creates the
 * AudioSource from the pool on first use and stores it back in the model, so later calls reuse it.
 */
using UnityEngine;
using Command;
using IoC;

public class PlayGameMusicCommand : ICommand {


	public PlayGameMusicCommand()
	{
		
	}
	
	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
    
    [Inject]
	public AudioModel model{private get;set;}

    public MusicType musicType{private get;set;}


	public void Execute()
	{
        // Each value of musicType is checked separately; any other value does nothing.
        if(musicType == MusicType.AreaMusic)
        {
            GameMusic();
        }
        if(musicType == MusicType.CoinRushMusic)
        {
            CoinRushMusic();
        }
    }

    private void GameMusic()
    {
        AudioSource audioSource = PlayMusic(model.gameMusic, "GameMusic");
        model.gameMusic = audioSource;
    }

    private void CoinRushMusic()
    {
        Messenger.Broadcast("PAUSE_GAME_MUSIC");
        AudioSource audioSource = PlayMusic(model.coinRushMusic, "CoinRushMusic");
        model.coinRushMusic = audioSource;
    }

    private AudioSource PlayMusic(AudioSource source, string track)
    {
        if(source == null)
        {
            GameObject audioObject = Audio(track);
            source = audioObject.GetComponent<AudioSource>();
            source.loop = true;
            source.mute = model.muteMusic;
         
        }

        // A muted or already playing source is left as it is; a new muted source is stored without
        // being started.
        if(!model.muteMusic && !source.isPlaying)
        {
            source.Play();
        }   

        return source;
    }

   
    private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type, true); // play audio
	}
}
