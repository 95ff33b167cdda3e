/*
 * Plays a combo-dependent targeting sound at the end of the current frame. It takes a pooled
 * object named for the combo amount and registers its source as playing audio, so pause, resume,
 * mute and cleanup reach it.
 */
using UnityEngine;
using System.Collections;
using Command;
using IoC;

public class PlayAudioActorTargtedCommand : ICommand {


	public PlayAudioActorTargtedCommand()
	{
		
	}

	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
	
	[Inject]
	public AudioModel model{private get;set;}

	[Inject]
	public ComboModel comboModel{private get;set;}
	
	public void Execute()
	{
		Coroutiner.StartCoroutine(PlayAudio());
	}
	
	private IEnumerator PlayAudio()
	{
		yield return new WaitForEndOfFrame();

		GameObject audioObject = Audio(GetAudioName());
		
		if(audioObject != null)
		{
			AudioSource source = audioObject.GetComponent<AudioSource>();
			source.mute = model.muteSoundEffects;
			source.Play();

			
			AudioSourceWithName sourceWithName = new AudioSourceWithName();
			sourceWithName.audioSource = source;
			sourceWithName.name = GetAudioName();
			model.AddPlayingAudio(sourceWithName);

		}
	}
	
	private string GetAudioName()
	{
		// Combo amounts 1 to 6 map to ActorTargeted1 to ActorTargeted6; any other amount,
		// including 0, gives null. The amount is read again on every call.
		switch(comboModel.GetComboAmount())
		{
		case 1:
			return "ActorTargeted1";
		case 2:
			return "ActorTargeted2";
		case 3:
			return "ActorTargeted3";
		case 4:
			return "ActorTargeted4";
		case 5:
			return "ActorTargeted5";
		case 6:
			return "ActorTargeted6";
		default:
			return null;
		}
	}
	
	private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type, true); // play audio
	}
}
