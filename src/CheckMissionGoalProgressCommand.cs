/*
 * Unless the tutorial is playing, starts a coroutine that waits until the end of the current frame
 * and then asks the factory to check mission goal progress.
 */
using Command;
using IoC;
using System.Collections;
using UnityEngine;

public class CheckMissionGoalProgressCommand : ICommand {
	
	[Inject]
	public MissionGoalCommandFactory missionGoalCommandFactory { private get; set; }
	
	[Inject]
	public TutorialModel tutorialModel { private get; set; }
	
	public void Execute () {
		if(!tutorialModel.playTutorial) {
			Coroutiner.StartCoroutine(Check());
		}
	}
	
	public IEnumerator Check () {
		yield return new WaitForEndOfFrame();
		missionGoalCommandFactory.CheckMissionGoalProgress();
	}
}
