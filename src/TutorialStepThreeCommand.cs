/*
 * Teaches a three-actor swipe combo. Three static actors are placed in a row, the pointer shows a
 * swipe, and the latest COMBO_COUNT is kept. When a touch ends without a combo of END_AMOUNT, the
 * area is cleared and the row rebuilt. The step completes when the running count of destroyed
 * actors equals the latest combo count.
 */
using Command;
using IoC;
using UnityEngine;

public class TutorialStepThreeCommand : TutorialStepBaseCommand {

	/// <summary>
	/// Matches the three actors that CreateActors places.
	/// </summary>
	private const int END_AMOUNT = 3;
	private int amountHit = 0;
	private int comboCount = 0;
	
	private Vector3 firstActorPos = new Vector3(-2,0,-1);
	private Vector3 secondActorPos = new Vector3(2,0,-1);
	
	[Inject] public ActorModel actorModel {private get; set;}

	public override void Execute () {

		comboCount = 0;

		Messenger.AddListener<int>("COMBO_COUNT", Combo);
		Messenger.AddListener("TOUCH_ENDED", TouchEnded);
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);

		CreateActors();

		base.Execute();

	}

	private void CreateActors () {

		//Clean up area so there is no actor chaos
		Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.FALSE);
		
		Vector3 first = new Vector3(-2,0,-1);
		CreateActor(ActorType.Static, first);
		
		Vector3 second = new Vector3(0,0,-1);
		CreateActor(ActorType.Static, second);
		
		Vector3 third = new Vector3(2,0,-1);
		CreateActor(ActorType.Static, third);
	}

	protected override void DisplayFirstMessage () {

		const string textField = "tutorialStepThree";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", textField);

		// The swipe runs across the row from x -2 to x 2, taking one second per leg.
		Vector3[] positions = new Vector3[2]{firstActorPos, secondActorPos};
		Messenger.Broadcast<Vector3[], float>("FINGER_POINTER_SWIPE", positions, 1f);

		base.DisplayFirstMessage();

	}

	private void Combo (int comboCount) { this.comboCount = comboCount; }

	private void TouchEnded () {

		if (!completed && comboCount != END_AMOUNT) {

			CreateActors();

			comboCount = 0;

		}

	}
	
	private void CheckIfComplete (ActorType actorType) {

		amountHit++;
		
		// amountHit keeps counting across rebuilt rows within this command.
		if (amountHit == comboCount) {

			Complete();

			Messenger.Broadcast("HIDE_FINGER_POINTER");

		}

	}

	protected override void CleanUp () {

		Messenger.RemoveListener<int>("COMBO_COUNT", Combo);
		Messenger.RemoveListener("TOUCH_ENDED", TouchEnded);
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckIfComplete);

		base.CleanUp();

	}

}
