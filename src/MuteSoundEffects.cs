/*
 * Toggles the sound-effect mute flag and applies it to every tracked playing effect; effects
 * started later take the flag when they are played.
 */
using UnityEngine;
using Command;
using IoC;

public class MuteSoundEffects : ICommand {


	public MuteSoundEffects()
	{
		
	}
   

    [Inject]
	public AudioModel model{private get;set;}

	public void Execute()
	{
		model.muteSoundEffects = !model.muteSoundEffects;

		AudioSourceWithName[]  audioSourcesWithName = model.GetAllPlayingAudio().ToArray();

		for(int i = 0; i < audioSourcesWithName.Length; i ++)
		{
			audioSourcesWithName[i].audioSource.mute = model.muteSoundEffects;
		}
	}
}
