using UnityEngine;
using Command;
using IoC;

/// <summary>
/// Pauses the shared menu music kept in the static AudioModel.menuMusic, doing nothing when it was
/// never created or is not playing.
/// </summary>
public class PauseMenuMusicCommand : ICommand {


	public PauseMenuMusicCommand()
	{
		
	}

	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
    
    [Inject]
	public AudioModel model{private get;set;}

	public void Execute()
	{
        AudioSource menuMusicAudioSource = AudioModel.menuMusic;

        if (menuMusicAudioSource != null && menuMusicAudioSource.isPlaying)
        {
			menuMusicAudioSource.Pause();
		}
	}
}
