/*
 * Completes this tutorial step once five more actors have been destroyed since Execute, counted
 * against the session total saved at that moment.
 */
using Command;
using IoC;
using UnityEngine;

public class TutorialStepFourCommand : TutorialStepBaseCommand {

	private int actorsDestroyedInSession = 0;

	[Inject] public ActorModel actorModel {private get; set;}

	public override void Execute () {

		actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);

		base.Execute();

	}

	protected override void  DisplayFirstMessage () {

		const string textField = "tutorialStepFour";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", textField);

		base.DisplayFirstMessage();

	}

	private void ActorsDestroyed (ActorType actorType) {

		int actorsDestroyedInStep = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;
		
		// The equality test fires only on the fifth destroy: a saved total of 8 completes at a
		// session total of 13.
		if (actorsDestroyedInStep == 5) {

			Complete();

		}

	}

	/// <summary>
	/// Unsubscribes before the base cleanup so no further destroys reach this step.
	/// </summary>
	protected override void CleanUp () {

		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);

		base.CleanUp();

	}

}
