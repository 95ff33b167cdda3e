/*
 * Starts area or coin-rush music after a 0.2 s delay and fades its volume up from 0. The track's
 * AudioSource is fetched from the pool once, set to loop and stored back in the model, so later
 * calls reuse it. Coin-rush music first broadcasts a pause of the game music.
 */
using UnityEngine;
using Command;
using System.Collections;
using IoC;

public class FadeInGameMusicCommand : ICommand {


	public FadeInGameMusicCommand()
	{
		
	}
	
	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
    
    [Inject]
	public AudioModel model{private get;set;}

    public MusicType musicType{private get;set;}


	public void Execute()
	{
        Coroutiner.StartCoroutine(SelectAudio());
    }

    private IEnumerator SelectAudio()
    {
        yield return new WaitForSeconds(0.2f);

        // A musicType matching neither branch plays nothing.
        if (musicType == MusicType.AreaMusic)
        {
            GameMusic();
        }
        if (musicType == MusicType.CoinRushMusic)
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

        // A muted or already playing source is neither restarted nor faded, so a newly created
        // muted source stays silent but is still stored.
        if(!model.muteMusic && !source.isPlaying)
        {
            source.Play();
            Coroutiner.StartCoroutine(FadeIn(source));
        }   

        return source;
    }

    IEnumerator FadeIn(AudioSource music)
    {
        float t = 0;

        // Volume rises by 0.002 per frame, so reaching 1 takes 500 frames, about 8.3 s at 60 fps.
        while (t < 1)
        {
            t += 0.002f;
            music.volume = t;
            yield return null;
        }
    }
   
    private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type, true); // play audio
	}
}
