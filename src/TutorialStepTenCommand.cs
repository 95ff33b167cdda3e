/*
 * Tutorial step that adds a multiplier power-up at the origin of the current area and shows its
 * message once the area stops. It completes when four actors have been destroyed since Execute.
 */
using Backend.Shared.Model;
using UnityEngine;

public class TutorialStepTenCommand : TutorialStepBaseCommand
{
	private int actorsDestroyedInSession;

	[IoC.Inject]
	public ActorModel actorModel
	{
		private get;
		set;
	}

	[IoC.Inject]
	public InGamePowerUpFactory powerUpFactory
	{
		private get;
		set;
	}

	public override void Execute()
	{
		// Baseline for the count: the step completes four destroys after this value.
		this.actorsDestroyedInSession = this.actorModel.totalActorDestroyCountInSession;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		// The power-up is created at Vector3.zero, and the actor model then ties it to the current
		// area's object.
		IActor actor = this.powerUpFactory.Create(InGamePowerUpType.Mulitplier, Vector3.zero);
		GameObject gameObject = this.generateAreaModel.currentArea.gameObject;
		this.actorModel.AddActor(actor, gameObject);
		base.Execute();
	}

	protected override void DisplayFirstMessage()
	{
		string message = "tutorialStepTen";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
		base.DisplayFirstMessage();
	}

	private void ActorsDestroyed(ActorType actorType)
	{
		this.ActorsDestroyed();
	}

	private void ActorsDestroyed()
	{
		int destroyedSinceStart = this.actorModel.totalActorDestroyCountInSession - this.actorsDestroyedInSession;
		// The check is for equality, so Complete runs once, at exactly four destroys.
		if (destroyedSinceStart == 4)
		{
			this.Complete();
		}
	}

	private void PowerUpMultiplier()
	{
		this.ActorsDestroyed();
	}

	protected override void CleanUp()
	{
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		base.CleanUp();
	}
}
