/*
 * Base for tutorial step commands. Execute resets the flags and waits for END_AREA_MOVEMENT to
 * mark the step started, and subclasses show their message there. The next MOVE_TO_NEW_AREA after
 * that hides the pop-up and runs CleanUp, which subclasses extend to drop their own listeners.
 * Complete marks the step done and broadcasts completion with a pop-up.
 */
using UnityEngine;

public class TutorialStepBaseCommand : Command.ICommand
{
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel
	{
		protected get;
		set;
	}

	protected bool tutorialStepStart;

	protected bool completed;

	public virtual void Execute()
	{
		this.tutorialStepStart = false;
		this.completed = false;
		Messenger.AddListener("END_AREA_MOVEMENT", this.DisplayFirstMessage);
		Messenger.AddListener("MOVE_TO_NEW_AREA", this.HideMessage);
	}

	protected virtual void DisplayFirstMessage()
	{
		this.tutorialStepStart = true;
	}

	protected void HideMessage()
	{
		// An area move before the step has started is ignored, and the listeners stay registered.
		if (this.tutorialStepStart)
		{
			Messenger.Broadcast("HIDE_POPUP_TEXT");
			this.CleanUp();
		}
	}

	protected void CreateActor(ActorType actorType, Vector3 position)
	{
		ActorData actorData = new ActorData();
		actorData.actorType = actorType;
		actorData.parent = this.generateAreaModel.currentArea;
		actorData.position = position;
		Messenger.Broadcast<ActorData>("CREATE_ACTOR", actorData);
	}

	protected virtual void Complete()
	{
		this.completed = true;
		Messenger.Broadcast("TUTORIAL_STEP_COMPLETE");
		string message = "tutorialPerfect";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
	}

	protected virtual void CleanUp()
	{
		Messenger.RemoveListener("END_AREA_MOVEMENT", this.DisplayFirstMessage);
		Messenger.RemoveListener("MOVE_TO_NEW_AREA", this.HideMessage);
	}
}
