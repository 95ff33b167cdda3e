/*
 * Tutorial step that completes once the banana event has fired and at least one actor has been
 * destroyed since Execute, in either order. The banana listener is removed as soon as it fires. A
 * banana hitting the player only shows a hint message.
 */
using Backend.Shared.Model;
using UnityEngine;

public class TutorialStepElevenCommand : TutorialStepBaseCommand
{
	[IoC.Inject]
	public ActorModel actorModel
	{
		private get;
		set;
	}

	private int actorsDestroyedInSession;

	private bool bananaHit;

	public override void Execute()
	{
		this.bananaHit = false;
		// Session destroy total at start; later differences from it count the destroys in this
		// step.
		this.actorsDestroyedInSession = this.actorModel.totalActorDestroyCountInSession;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		Messenger.AddListener("TUTORIAL_STEP_NINE_BANANA", this.BananaHit);
		Messenger.AddListener("TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER", this.BananHitPlayer);
		base.Execute();
	}

	protected override void DisplayFirstMessage()
	{
		string message = "tutorialStepEleven";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
		base.DisplayFirstMessage();
	}

	/// <summary>
	/// The typed overload only forwards, so the destroy listener and BananaHit share one check.
	/// </summary>
	private void ActorsDestroyed(ActorType actorType)
	{
		this.ActorsDestroyed();
	}

	private void ActorsDestroyed()
	{
		int destroyedSinceStart = this.actorModel.totalActorDestroyCountInSession - this.actorsDestroyedInSession;
		// Both orders reach here: a destroy then the banana, or the banana then a destroy, with
		// destroyedSinceStart at least 1.
		if (destroyedSinceStart >= 1 && this.bananaHit)
		{
			this.Complete();
		}
	}

	private void BananaHit()
	{
		this.bananaHit = true;
		// Removed at once so that repeated banana events do not set the flag and rerun the check.
		this.RemoveBananaHitListener();
		this.ActorsDestroyed();
	}

	private void BananHitPlayer()
	{
		string message = "tutorialStepElevenBananaHitPlayer";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
	}

	private void RemoveBananaHitListener()
	{
		// Key check first, because CleanUp calls this even after BananaHit has already removed the
		// listener.
		if (Messenger.eventTable.ContainsKey("TUTORIAL_STEP_NINE_BANANA"))
		{
			Messenger.RemoveListener("TUTORIAL_STEP_NINE_BANANA", this.BananaHit);
		}
	}

	protected override void CleanUp()
	{
		this.RemoveBananaHitListener();
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		Messenger.RemoveListener("TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER", this.BananHitPlayer);
		base.CleanUp();
	}
}
