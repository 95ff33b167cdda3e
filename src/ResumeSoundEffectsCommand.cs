/*
 * Calls Play on every tracked sound effect, then clears soundEffectsPaused, which lets the cleanup
 * command pool finished effects again.
 */
using UnityEngine;
using Command;
using IoC;

public class ResumeSoundEffectsCommand : ICommand {


	public ResumeSoundEffectsCommand()
	{
		
	}

    [Inject]
	public AudioModel audioModel{private get;set;}

	public void Execute()
	{
		
		
		AudioSourceWithName[]  audioSourcesWithName = audioModel.GetAllPlayingAudio().ToArray();
		
		for(int i = 0; i < audioSourcesWithName.Length; i ++)
		{
			
		
			audioSourcesWithName[i].audioSource.Play();
		}

		audioModel.soundEffectsPaused = false;
	}
}
