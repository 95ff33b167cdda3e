/*
 * Tutorial step for a swipe combo. It clears the area without coins and places six static actors
 * in two mirrored diagonal rows. Once the area stops, it shows the message and a finger swipe from
 * the left end through the front centre to the right end. COMBO_COUNT reports the current combo,
 * and a touch ending short of six replaces the actors and resets the combo. The step completes,
 * hiding the pointer, when the destroy count equals the reported combo.
 */
using Backend.Shared.Model;
using UnityEngine;

public class TutorialStepFiveCommand : TutorialStepBaseCommand
{
	[IoC.Inject]
	public ActorModel actorModel
	{
		private get;
		set;
	}

	private const int END_AMOUNT = 6;

	/// <summary>
	/// Counts every destroy reported while the step listens, across all respawns.
	/// </summary>
	private int amountHit;

	private int comboCount;

	public override void Execute()
	{
		this.comboCount = 0;
		Messenger.AddListener<int>("COMBO_COUNT", this.Combo);
		Messenger.AddListener("TOUCH_ENDED", this.TouchEnded);
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", this.CheckIfComplete);
		this.CreateActors();
		base.Execute();
	}

	private void CreateActors()
	{
		// Clears the area first without dropping coins, then places the six actors.
		Messenger.Broadcast<AllowDropCoins>("CLEAN_UP_AREA", AllowDropCoins.FALSE);
		this.CreateActor(ActorType.Static, new Vector3(-2f, 0f, -2f));
		this.CreateActor(ActorType.Static, new Vector3(2f, 0f, -2f));
		this.CreateActor(ActorType.Static, new Vector3(3f, 0f, -1f));
		this.CreateActor(ActorType.Static, new Vector3(-3f, 0f, -1f));
		this.CreateActor(ActorType.Static, new Vector3(-4f, 0f, 0f));
		this.CreateActor(ActorType.Static, new Vector3(4f, 0f, 0f));
	}

	private void FingerPointer()
	{
		Vector3 leftEnd = new Vector3(-4f, 0f, 0f);
		Vector3 frontCentre = new Vector3(0f, 0f, -4f);
		Vector3 rightEnd = new Vector3(4f, 0f, 0f);
		Vector3[] positions = new Vector3[]
		{
			leftEnd,
			frontCentre,
			rightEnd
		};
		Messenger.Broadcast<Vector3[], float>("FINGER_POINTER_SWIPE", positions, 1f);
	}

	protected override void DisplayFirstMessage()
	{
		string message = "tutorialStepFive";
		Messenger.Broadcast<string>("DISPLAY_POPUP_TEXT", message);
		this.FingerPointer();
		base.DisplayFirstMessage();
	}

	private void Combo(int comboCount)
	{
		this.comboCount = comboCount;
	}

	private void TouchEnded()
	{
		// END_AMOUNT is the number of actors CreateActors places. Once the step is completed,
		// touches no longer respawn anything.
		if (!this.completed && this.comboCount != END_AMOUNT)
		{
			this.CreateActors();
			this.comboCount = 0;
		}
	}

	private void CheckIfComplete(ActorType actorType)
	{
		this.amountHit++;
		// Checked only on a destroy, against the last reported combo. With comboCount still 0, the
		// first destroy makes amountHit 1 and does not match.
		if (this.amountHit == this.comboCount)
		{
			Messenger.Broadcast("HIDE_FINGER_POINTER");
			this.Complete();
		}
	}

	protected override void CleanUp()
	{
		Messenger.RemoveListener<int>("COMBO_COUNT", this.Combo);
		Messenger.RemoveListener("TOUCH_ENDED", this.TouchEnded);
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", this.CheckIfComplete);
		base.CleanUp();
	}
}
