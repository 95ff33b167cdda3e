/*
 * Sets the tutorial model to play the tutorial, then broadcasts a move to the intro scene.
 */
using Command;
using IoC;
using UnityEngine;

public class PlayTutorialCommand : ICommand {

	[Inject] public TutorialModel tutorialModel{ private get; set;}

	public void Execute () {

		Debug.Log("PlayTutorialCommand");

		tutorialModel.playTutorial = true;

		Messenger.Broadcast("GO_TO_INTRO_SCENE");

	}

}
