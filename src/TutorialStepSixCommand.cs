/*
 * Tutorial step that shows its message once the area stops moving. It completes when three actors
 * have been destroyed since Execute, measured from the session total stored at start.
 */
using Backend.Shared.Model;
using UnityEngine;

public class TutorialStepSixCommand : TutorialStepBaseCommand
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
		this.actorsDestroyedInSession = this.actorModel.totalActorDestroyCountInSession;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		base.Execute();
	}

	protected override void DisplayFirstMessage()
	{
		string message = "tutorialStepSix";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
		base.DisplayFirstMessage();
	}

	private void ActorsDestroyed(ActorType actorType)
	{
		int destroyedSinceStart = this.actorModel.totalActorDestroyCountInSession - this.actorsDestroyedInSession;
		// The check is for equality, so Complete runs at exactly three destroys and not for later
		// ones.
		if (destroyedSinceStart == 3)
		{
			this.Complete();
		}
	}

	protected override void CleanUp()
	{
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		base.CleanUp();
	}
}
