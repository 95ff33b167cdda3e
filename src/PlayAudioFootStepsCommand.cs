/*
 * Plays one of four footstep sounds at random and registers its source as playing audio for pause,
 * mute and cleanup.
 */
using UnityEngine;
using Command;
using IoC;

public class PlayAudioFootStepsCommand : ICommand {


	public PlayAudioFootStepsCommand()
	{
		
	}

	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
	
	[Inject]
	public AudioModel model{private get;set;}
	
	public void Execute()
	{
		// Integer Random.Range excludes the upper bound, so this draws 1 to 4, each mapped to a
		// track. The draw is kept in ran so both GetAudioName calls agree.
		int ran = Random.Range(1, 5); 
	
		GameObject audioObject = Audio(GetAudioName(ran));
		
		if(audioObject != null)
		{
			AudioSource source = audioObject.GetComponent<AudioSource>();
			source.mute = model.muteSoundEffects;
			source.Play();

			
			AudioSourceWithName sourceWithName = new AudioSourceWithName();
			sourceWithName.audioSource = source;
			sourceWithName.name = GetAudioName(ran);
			model.AddPlayingAudio(sourceWithName);

		}
	}

	private string GetAudioName(int ran)
	{
		switch(ran)
		{
		case 1:
			return "Footsteps1";
		case 2:
			return "Footsteps2";
		case 3:
			return "Footsteps3";
		case 4:
			return "Footsteps4";
		default:
			return null;
		}
	}

	private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type, true); // play audio
	}
}
