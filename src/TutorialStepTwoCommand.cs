/*
 * Teaches coin collecting. Once three actors have been destroyed since Execute, a follow-up popup
 * is shown. The step completes when the coins gained since the first message reach exactly 3 or 6.
 */
using Command;
using IoC;
using UnityEngine;

public class TutorialStepTwoCommand : TutorialStepBaseCommand {

	private int tutorialStepcoins = 0;
	private int actorsDestroyedInSession = 0;

	[Inject] public ActorModel actorModel {private get; set;}
	[Inject] public CoinsModel coinsModel {private get; set;}

	public override void Execute () {

		actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
		Messenger.AddListener<int>("COINS_UPDATE", CoinsUpdated);

		base.Execute();

	}

	protected override void DisplayFirstMessage () {

		// Coins earned before the first message go into this baseline and are not counted.
		tutorialStepcoins = coinsModel.sessionCoins;

		const string textField = "tutorialStepTwo";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", textField);

		base.DisplayFirstMessage();

	}

	private void ActorsDestroyed (ActorType actorType) {

		int actorsDestroyedInStep = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

		if (actorsDestroyedInStep == 3) {

			CollectCoins();

		}

	}

	private void CollectCoins () {

		const string textField = "tutorialStepTwoPerfect";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", textField);

	}

	private void CoinsUpdated (int coins) {

		// Coin updates are ignored until the base class marks the step as started.
		if (tutorialStepStart) {

			int coinsCollectedInStep = coinsModel.sessionCoins - tutorialStepcoins;

			// A baseline of 10 completes at 13 or 16 session coins, while a jump from 12 to 14
			// matches neither.
			if (coinsCollectedInStep == 3 || coinsCollectedInStep == 6) {

				Complete();

			}

		}

	}
	
	protected override void CleanUp () {

		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
		Messenger.RemoveListener<int>("COINS_UPDATE", CoinsUpdated);

		base.CleanUp();

	}

}
