/*
 * Adds one to the tutorial step counter, then broadcasts that the tutorial area is finished.
 */
using Command;
using IoC;

public class TutorialStepCompleteCommand : ICommand {

	[Inject] public TutorialModel tutorialModel {private get; set;}

	public void Execute () {

		tutorialModel.tutorialStep++;//Move onto the next step
		Messenger.Broadcast("FINISH_TUTORIAL_AREA");

	}

}
