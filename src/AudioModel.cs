/*
 * Holds audio settings and sources for the game. The two mute flags read and write straight
 * through the permanent data service, while the playing list and the per-object map of stoppable
 * sources live only in memory on this instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public bool muteMusic
	{
		get{ return permanentDataService.muteMusic; }
		set{ permanentDataService.muteMusic = value; }
	}
	
	public bool muteSoundEffects
	{
		get{ return permanentDataService.muteSoundEffects; }
		set{ permanentDataService.muteSoundEffects = value; }
	}
	
	public bool soundEffectsPaused = false;
	
	public AudioSource gameMusic;
	public AudioSource coinRushMusic;
	
	public static AudioSource menuMusic;
	public static AudioSource playButtonEffect;
	
	private List<AudioSourceWithName> audioPlaying = new List<AudioSourceWithName>();
	
	private Dictionary<GameObject, AudioSource> stoppableAudio = new Dictionary<GameObject, AudioSource>();
	
	public void AddPlayingAudio(AudioSourceWithName audioSource)
	{
		audioPlaying.Add(audioSource);
	}
	
	public List<AudioSourceWithName> GetAllPlayingAudio()
	{
		// Returns the internal list itself, so callers see later additions and removals.
		return audioPlaying;
	}
	
	public void RemovePlayingAudio(AudioSourceWithName audioSource)
	{
		audioPlaying.Remove(audioSource);
	}
	
	public void AddStopableAudio(AudioSource source, GameObject playFromObject)
	{
		// Keeps one source per object: a second call for the same object replaces the first
		// instead of throwing.
		stoppableAudio[playFromObject] = source;
	}
	
	public AudioSource PopStoppableAudio(GameObject playFromObject)
	{
		// The entry is removed as it is returned, so a second pop for the same object gives null.
		if(stoppableAudio.ContainsKey(playFromObject))
		{
			AudioSource returnedAudio = stoppableAudio[playFromObject];
			stoppableAudio.Remove(playFromObject);
			return returnedAudio;
		}
		
		return null;
	}
}
