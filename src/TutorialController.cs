/*
 * Drives the tutorial as a chain of per-step commands when tutorialModel.playTutorial is set at
 * injection. SetUpNextTutorialStep builds the command for tutorialModel.tutorialStep, and
 * StartNextTutorialStep runs it at end of frame for each new area after the first.
 * TutorialStepComplete prepares the next step, or ends the tutorial once the step index reaches
 * the number of tutorial areas. Ending resets score and coins, sets areas complete to 1, clears
 * playTutorial, removes the tutorial listeners and broadcasts TUTORIAL_COMPLETED. Finger-pointer
 * commands stay bound either way.
 */
using System.Collections;
using System.Collections.Generic;
using Command;
using IoC;
using UnityEngine;

public class TutorialController : IInitialize
{
	private ICommand tutorialStepCompleteCommand;

	/// <summary>
	/// Holds the command for the current step; it is null before setup, after the tutorial ends, or
	/// when no step case matched.
	/// </summary>
	private ICommand tutorialStep;

	private TutorialFingerPointerTapCommand tutorialFingerPointerCommand;

	private TutorialFingerPointerSwipeCommand tutorialFingerPointerSwipeCommand;

	/// <summary>
	/// Counts GENERATE_NEW_AREA messages; only the first is skipped.
	/// </summary>
	private int generatorCount;

	#region Required Components
	
	[Inject]
	public ICommandFactory commandFactory { private get; set; }

	[Inject]
	public TutorialModel tutorialModel { private get; set; }

	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[Inject]
	public AreaModel areaModel { private get; set; }

	[Inject]
	public ScoreModel scoreModel { private get; set; }

	[Inject]
	public CoinsModel coinsModel { private get; set; }

	[Inject]
	public IAnalytics analytics { private get; set; }
	
	public void OnInject ()
	{
		BuildCommands ();

		// Step listeners exist only when the tutorial is to play; otherwise just the play-tutorial
		// and finger-pointer commands are live.
		if (tutorialModel.playTutorial)
		{
			SetUpNextTutorialStep ();
			
			Messenger.AddListener (MessageStrings.GENERATE_NEW_AREA, StartNextTutorialStep);
		}
	}
	
	#endregion

	private void BuildCommands ()
	{
		ICommand playTutorialCommand = commandFactory.Build<PlayTutorialCommand> ();
		Messenger.AddListener (MessageStrings.PLAY_TUTORIAL, playTutorialCommand.Execute);

		if (tutorialModel.playTutorial)
		{
			// Built only in tutorial mode, so this field stays null otherwise.
			tutorialStepCompleteCommand = commandFactory.Build<TutorialStepCompleteCommand> ();
			Messenger.AddListener (MessageStrings.TUTORIAL_STEP_COMPLETE, TutorialStepComplete);
		}

		tutorialFingerPointerCommand = commandFactory.Build<TutorialFingerPointerTapCommand> ();
		Messenger.AddListener<Vector3> (MessageStrings.FINGER_POINTER_TAP, TutorialFingerPointerTap);

		tutorialFingerPointerSwipeCommand = commandFactory.Build<TutorialFingerPointerSwipeCommand> ();
		Messenger.AddListener<Vector3[], float> (MessageStrings.FINGER_POINTER_SWIPE, TutorialFingerPointerSwipe);

		ICommand hideFingerPointerCommand = commandFactory.Build<TutorialHideFingerPointerCommand> ();
		Messenger.AddListener (MessageStrings.HIDE_FINGER_POINTER, hideFingerPointerCommand.Execute);
	}

	#region FingerPointer Commands

	private void TutorialFingerPointerTap (Vector3 startPos)
	{
		tutorialFingerPointerCommand.startPos = startPos;
		tutorialFingerPointerCommand.Execute ();
	}

	private void TutorialFingerPointerSwipe(Vector3[] positions, float speed)
	{
		tutorialFingerPointerSwipeCommand.positions = positions;
		tutorialFingerPointerSwipeCommand.speed = speed;
		tutorialFingerPointerSwipeCommand.Execute ();
	}

	#endregion

	private void TutorialStepComplete ()
	{
		tutorialStepCompleteCommand.Execute();

		// For example, with 12 tutorial areas a tutorialStep of 12 ends the tutorial, while 11
		// sets up the twelfth step.
		if (tutorialModel.tutorialStep >= generateAreaModel.tutorialAreas.Count)
		{
			EndTutorial();
		}
		else
		{
			SetUpNextTutorialStep();
		}
	}

	private void SetUpNextTutorialStep()
	{
		// Indexes 0 through 11 each map to one step command; any other value leaves tutorialStep
		// unchanged.
		switch (tutorialModel.tutorialStep)
		{
			case 0:
				tutorialStep = commandFactory.Build<TutorialStepOneCommand> ();
				break;
			case 1:
				tutorialStep = commandFactory.Build<TutorialStepTwoCommand> ();
				break;
			case 2:
				tutorialStep = commandFactory.Build<TutorialStepThreeCommand> ();
				break;
			case 3:
				tutorialStep = commandFactory.Build<TutorialStepFourCommand> ();
				break;
			case 4:
				tutorialStep = commandFactory.Build<TutorialStepFiveCommand> ();
				break;
			case 5:
				tutorialStep = commandFactory.Build<TutorialStepSixCommand> ();
				break;
			case 6:
				tutorialStep = commandFactory.Build<TutorialStepSevenCommand> ();
				break;
			case 7:
				tutorialStep = commandFactory.Build<TutorialStepEightCommand> ();
				break;
			case 8:
				tutorialStep = commandFactory.Build<TutorialStepNineCommand> ();
				break;
			case 9:
				tutorialStep = commandFactory.Build<TutorialStepTenCommand> ();
				break;
			case 10:
				tutorialStep = commandFactory.Build<TutorialStepElevenCommand> ();
				break;
			case 11:
				tutorialStep = commandFactory.Build<TutorialStepTwelveCommand> ();
				break;
		}
	}

	private void StartNextTutorialStep()
	{
		// For example, on the first area the count becomes 1 and nothing runs; on the second it
		// becomes 2 and the step runs at frame end.
		generatorCount++;
		// The tutorial areas all start with an empty area to change the backgrounds so we need to wait a frame to make it is place.
		if (generatorCount > 1)
		{
			Coroutiner.StartCoroutine(CheckAtEndOfFrame());
		}
	}

	private IEnumerator CheckAtEndOfFrame() 
	{
		yield return new WaitForEndOfFrame ();

		// Tutorial's first area is empty so this can be null (see TutorialAreaBackgrounds.cs)
		if (tutorialStep != null)
		{
			tutorialStep.Execute ();
		}
	}

	// Only change difficutly and score AFTER tutorial is complete.
	private void EndTutorial()
	{
		Coroutiner.StartCoroutine(TutorialHasEnded());
	}

	private IEnumerator TutorialHasEnded()
	{
		// The resets happen one frame after TutorialStepComplete called EndTutorial.
		yield return new WaitForEndOfFrame ();

		analytics.LogEvent ("TUTORIAL_COMPLETE");
		// Score and coins gained during the tutorial are cleared before normal play continues.
		scoreModel.ResetScore ();
		coinsModel.ResetCoins ();

		areaModel.areasComplete = 1;
		tutorialModel.playTutorial = false;
		// Done before the broadcast, so the tutorial listeners are already removed when
		// TUTORIAL_COMPLETED handlers run.
		DestroyCommands ();
		
		Messenger.Broadcast (MessageStrings.TUTORIAL_COMPLETED);
	}

	private void DestroyCommands()
	{
		// RemoveListener is only attempted when that message still has an entry in the event
		// table.
		if (Messenger.eventTable.ContainsKey(MessageStrings.TUTORIAL_STEP_COMPLETE))
		{
			Messenger.RemoveListener (MessageStrings.TUTORIAL_STEP_COMPLETE, tutorialStepCompleteCommand.Execute);
		}
		
		// Cleared only after the removal above, which still needs the command instance.
		tutorialStepCompleteCommand = null;
		tutorialStep = null;

		// StartNextTutorialStep is registered only when playTutorial was true, and that is also
		// the only path that reaches here.
		Messenger.RemoveListener (MessageStrings.GENERATE_NEW_AREA, StartNextTutorialStep);
	}
}
