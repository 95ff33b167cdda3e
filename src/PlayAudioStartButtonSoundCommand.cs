/*
 * Plays the start-game sound from one AudioSource kept in the static AudioModel.playButtonEffect,
 * creating it from the pool on first use.
 */
using UnityEngine;
using Command;
using IoC;

public class PlayAudioStartButtonSoundCommand : ICommand {

    public PlayAudioStartButtonSoundCommand()
    {

    }

    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    [Inject]
    public AudioModel model { private get; set; }

    public void Execute()
    {

        AudioSource audioEffectSource = AudioModel.playButtonEffect;
        Debug.Log("PlayAudioStartButtonSoundCommand");
        
        if(audioEffectSource == null)
        {
            GameObject audioEffectObject = Audio("StartGameSound");
            // Kept across scene loads, so the cached static reference stays valid after the scene
            // changes.
            Object.DontDestroyOnLoad(audioEffectObject);
            audioEffectSource = audioEffectObject.GetComponent<AudioSource>();
            audioEffectSource.loop = false;
            AudioModel.playButtonEffect = audioEffectSource;
            audioEffectSource.mute = model.muteSoundEffects;
            audioEffectSource.Play();
        }
        else
        {
            // Later plays reuse the source; its mute is taken from the model only when the source
            // is created.
            audioEffectSource.Play();
        }
    }

    private GameObject Audio(string type)
    {
        return objectPoolModel.GetObjectForType(type, true); // play audio
    }
}
