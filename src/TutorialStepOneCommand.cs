/*
 * Teaches tapping with three static actors shown one at a time. Each destroy hides the pointer,
 * and the session's total destroy count picks the next actor and pointer spot until the third
 * destroy completes the step.
 */
using Command;
using IoC;
using UnityEngine;

public class TutorialStepOneCommand : TutorialStepBaseCommand {

	private Vector3 firstPosition = new Vector3(-2,0,-1);

	[Inject] public ActorModel actorModel {private get; set;}

	public override void Execute () {

		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);

		CreateActor(ActorType.Static, firstPosition);

		base.Execute();

	}

	protected override void DisplayFirstMessage () {

		const string textField = "tutorialStepOne";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", textField);

		Messenger.Broadcast<Vector3>("FINGER_POINTER_TAP", firstPosition);

		base.DisplayFirstMessage();

	}

	private void CheckIfComplete (ActorType actorType) {

		Messenger.Broadcast("HIDE_FINGER_POINTER");

		// This uses the session total, not a count since Execute, so the sequence lines up only
		// when no actors were destroyed earlier in the session. Any other total does nothing.
		switch (actorModel.totalActorDestroyCountInSession) {
		
			case 1:
			
				Vector3 secondPosition = new Vector3(2,0,-1);
				CreateActor(ActorType.Static, secondPosition);

				Messenger.Broadcast<Vector3>("FINGER_POINTER_TAP", secondPosition);
				
				break;
			
			case 2:

				Vector3 thirdPosition = new Vector3(0,0,-2);
				CreateActor(ActorType.Static, thirdPosition);

				Messenger.Broadcast<Vector3>("FINGER_POINTER_TAP", thirdPosition);

				break;

			case 3:

				Complete();
			
				break;

		}

	}
	
	protected override void CleanUp () {

		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);

		base.CleanUp();

	}

}
