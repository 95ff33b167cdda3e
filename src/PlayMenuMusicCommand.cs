/*
 * Plays the menu music from one looping AudioSource held in the static AudioModel.menuMusic. On
 * first use it is created from the pool and kept across scene loads.
 */
using UnityEngine;
using Command;
using IoC;

public class PlayMenuMusicCommand : ICommand {


	public PlayMenuMusicCommand()
	{
		
	}

   


    [Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
    
    [Inject]
	public AudioModel model{private get;set;}

	public void Execute()
	{
        AudioSource menuMusicAudioSource = AudioModel.menuMusic;

        if (menuMusicAudioSource == null)
        {
            GameObject audioObject = Audio("MenuMusic");
            Object.DontDestroyOnLoad(audioObject);
            menuMusicAudioSource = audioObject.GetComponent<AudioSource>();
            menuMusicAudioSource.loop = true;
            AudioModel.menuMusic =menuMusicAudioSource;
            menuMusicAudioSource.mute = model.muteMusic;
            menuMusicAudioSource.Play();
        }

        // For a new source, the Play above makes this check skip. For an existing one, it resumes
        // a paused or stopped track even while muted, since mute only silences it.
        if (menuMusicAudioSource != null && !menuMusicAudioSource.isPlaying)
        {
			menuMusicAudioSource.Play();
		}
	}
    private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type, true); // play audio
	}
}
