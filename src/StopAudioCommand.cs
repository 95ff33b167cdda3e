using UnityEngine;
using Command;
using IoC;

public class StopAudioCommand : ICommand {


	public StopAudioCommand()
	{
		
	}
	
    [Inject]
	public AudioModel model{private get;set;}

    public GameObject stopFromObject { private get; set; }

	public void Execute()
	{
        // Gets the corresponding AudioSource that has the same parent object as the 'stopFromObject'.
		AudioSource source = model.PopStoppableAudio(stopFromObject);

        // A null source means nothing was registered for this object; the call is then a no-op.
        if(source != null) source.Stop();;

	}
}
