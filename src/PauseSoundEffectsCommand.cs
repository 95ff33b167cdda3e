using UnityEngine;
using Command;
using IoC;

/// <summary>
/// Pauses every tracked sound effect and raises soundEffectsPaused. That flag stops the cleanup
/// command from pooling these sources, since a paused AudioSource reports isPlaying as false.
/// </summary>
public class PauseSoundEffectsCommand : ICommand {


	public PauseSoundEffectsCommand()
	{
		
	}

    [Inject]
	public AudioModel audioModel{private get;set;}

	public void Execute()
	{
		audioModel.soundEffectsPaused = true;
		
		AudioSourceWithName[]  audioSourcesWithName = audioModel.GetAllPlayingAudio().ToArray();

		for(int i = 0; i < audioSourcesWithName.Length; i ++)
		{
		
			if(audioSourcesWithName[i].audioSource.isPlaying)
			audioSourcesWithName[i].audioSource.Pause();
		}
	}
}
