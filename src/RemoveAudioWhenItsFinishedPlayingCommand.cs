/*
 * Returns finished sound effects to the object pool under the name they were played with and drops
 * them from the playing list.
 */
using UnityEngine;
using Command;
using IoC;

public class RemoveAudioWhenItsFinishedPlayingCommand : ICommand {


	public RemoveAudioWhenItsFinishedPlayingCommand()
	{
		
	}
	
	[Inject]
	public AudioModel audioModel{private get;set;}

    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

	public void Execute()
	{

        // Skipped while effects are paused, because paused sources report isPlaying as false and
        // would otherwise be pooled mid-sound.
        if (!audioModel.soundEffectsPaused)
        {
            // Iterates a copy, since RemovePlayingAudio changes the list during the loop.
            AudioSourceWithName[] AudioSources = audioModel.GetAllPlayingAudio().ToArray();

            for (int i = 0; i < AudioSources.Length; i++)
            {
                AudioSourceWithName audioSourceWithName = AudioSources[i];
                AudioSource audioSource = AudioSources[i].audioSource;
                if (!audioSource.isPlaying)
                {
                    if (audioSource.gameObject != null)
                    {
                        if(objectPoolModel != null)
                        {
                            objectPoolModel.PoolObject(audioSource.gameObject, audioSourceWithName.name);

                            audioModel.RemovePlayingAudio(audioSourceWithName);
                        }
                    }

                }
            }
        }
	}
}
