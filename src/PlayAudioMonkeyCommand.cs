/*
 * Plays a random monkey sound every 10 seconds without end. Each run of the coroutine waits, plays
 * and tracks one sound, then starts a fresh copy of itself.
 */
using UnityEngine;
using System.Collections;
using Command;
using IoC;

public class PlayAudioMonkeyCommand : ICommand {


	public PlayAudioMonkeyCommand()
	{
		
	}

	[Inject]
	public ObjectPoolModel objectPoolModel{private get;set;}
	
	[Inject]
	public AudioModel model{private get;set;}
	
	public void Execute()
	{
		Coroutiner.StartCoroutine(PlayAudio());
	}
	
	private IEnumerator PlayAudio()
	{
		yield return new WaitForSeconds(10); 
		
		// Draws 1 to 5, since the upper bound is excluded; only 1 to 3 have a track name, while 4
		// and 5 give null from GetAudioName.
		int ran = Random.Range(1, 6); 
		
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

		Coroutiner.StartCoroutine(PlayAudio());
	}
	
	private string GetAudioName(int ran)
	{
		switch(ran)
		{
		case 1:
			return "Monkey1";
		case 2:
			return "Monkey2";
		case 3:
			return "Monkey3";
		default:
			return null;
		}
	}
	
	private GameObject Audio(string type)
	{
		return objectPoolModel.GetObjectForType(type, true); // play audio
	}
}
