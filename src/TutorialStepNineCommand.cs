using Backend.Shared.Model;
using UnityEngine;

/// <summary>
/// Tutorial step that needs three destroys of actors other than Splat and ShakingCactus.
/// </summary>
public class TutorialStepNineCommand : TutorialStepBaseCommand
{
	[IoC.Inject]
	public ActorModel actorModel
	{
		private get;
		set;
	}

	private int actorsDestroyedInSession;

	private int wrongTypeCounter;

	public override void Execute()
	{
		this.actorsDestroyedInSession = this.actorModel.totalActorDestroyCountInSession;
		this.wrongTypeCounter = 0;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		base.Execute();
	}

	protected override void DisplayFirstMessage()
	{
		string message = "tutorialStepNine";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
		base.DisplayFirstMessage();
	}

	private void ActorsDestroyed(ActorType actorType)
	{
		// Splat and ShakingCactus destroys still raise the session total, so each one also raises
		// the target. Example: two of them plus three others gives destroyedSinceStart 5 against a
		// target of 3 + 2.
		if (actorType != ActorType.Splat && actorType != ActorType.ShakingCactus)
		{
			int destroyedSinceStart = this.actorModel.totalActorDestroyCountInSession - this.actorsDestroyedInSession;
			int destroysNeeded = 3 + this.wrongTypeCounter;
			if (destroyedSinceStart == destroysNeeded)
			{
				this.Complete();
			}
		}
		else
		{
			// Counted in the else branch, so a wrong-type destroy never triggers the completion
			// check.
			this.wrongTypeCounter++;
		}
	}

	protected override void CleanUp()
	{
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", this.ActorsDestroyed);
		base.CleanUp();
	}
}
