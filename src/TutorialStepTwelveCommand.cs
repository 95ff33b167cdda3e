/*
 * Tutorial step that completes when three actors have been destroyed since Execute. Until CleanUp,
 * every lava bomb event shows a hint message, any number of times.
 */
using Backend.Shared.Model;
using UnityEngine;

public class TutorialStepTwelveCommand : TutorialStepBaseCommand
{
	private int actorsDestroyedInSession;

	[IoC.Inject]
	public ActorModel actorModel
	{
		private get;
		set;
	}

	public override void Execute()
	{
		// Baseline: destroys are counted from the session total here, so three more are needed.
		this.actorsDestroyedInSession = this.actorModel.totalActorDestroyCountInSession;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		Messenger.AddListener("TUTORIAL_STEP_TEN_LAVA_BOMB", this.BombHit);
		base.Execute();
	}

	protected override void DisplayFirstMessage()
	{
		string message = "tutorialStepTwelve";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
		base.DisplayFirstMessage();
	}

	/// <summary>
	/// The typed overload forwards to the shared check, which ignores the actor type.
	/// </summary>
	private void ActorsDestroyed(ActorType actorType)
	{
		this.ActorsDestroyed();
	}

	private void ActorsDestroyed()
	{
		int destroyedSinceStart = this.actorModel.totalActorDestroyCountInSession - this.actorsDestroyedInSession;
		// The check is for equality, so Complete runs at exactly three destroys and not again.
		if (destroyedSinceStart == 3)
		{
			this.Complete();
		}
	}

	private void BombHit()
	{
		string message = "tutorialStepTwelveBombHit";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
	}

	protected override void CleanUp()
	{
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		Messenger.RemoveListener("TUTORIAL_STEP_TEN_LAVA_BOMB", this.BombHit);
		base.CleanUp();
	}
}
