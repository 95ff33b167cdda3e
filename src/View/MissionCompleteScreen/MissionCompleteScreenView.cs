/*
 * Shows mission pop-ups: a multiplier label that tracks the mission set position, a set-complete
 * pop-up, and one pop-up per completed goal. Goal texts queue in missionGoalStrings and are shown
 * one at a time. Each pop-up's callback removes the shown text and starts the next.
 */
using IoC;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace View.MissionCompleteScreen
{	
	public class MissionCompleteScreenView: MonoBehaviour
	{
		[Inject]
		public MissionModel missionModel { private get; set; }

		[Inject]
		public ScoreModel scoreModel { private get; set; }		

		public GameObject missionPanel;
		public GameObject missionPanelText;
		public GameObject missionSetCompletePanel;
		public GameObject missionSetCompleteMultiplier;

		private UILabel missionPanelLabel; 
		private UILabel missionSetCompleteMultiplierLabel;
		private List<String> missionGoalStrings = new List<string>();

		public void Start()
		{
			MonoInjection.Inject(this);
			SetUpLabels();
			Listeners();
		}

		private void SetUpLabels()
		{
			missionSetCompleteMultiplierLabel = missionSetCompleteMultiplier.GetComponent<UILabel>();
			missionPanelLabel = missionPanelText.GetComponent<UILabel>();
			MultiplierUpdate();
		}

		private void Listeners()
		{		
			Messenger.AddListener("MULTIPLIER_UPDATE", MultiplierUpdate);
			Messenger.AddListener("MISSION_COMPLETE", DisplayMissionSetComplete);
			Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", DisplayMissionGoalComplete);
		}

		/// <summary>
		/// Position is shown one-based, so missionSetPosition 0 gives "x1".
		/// </summary>
		private void MultiplierUpdate()
		{
			string text = "x" + (missionModel.missionSetPosition + 1);
			missionSetCompleteMultiplierLabel.text = text;
		}

		private void DisplayMissionSetComplete()
		{
			MultiplierUpdate();
			PopUpData popUpData = new PopUpData();
			popUpData.popUp = missionSetCompletePanel;
			popUpData.length = 2.4f;
			popUpData.audioType = AudioType.MissionSetComplete;
			Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
		}

		/// <summary>
		/// Queues goals only when missionDataChange is CHANGE_MISSION_ADD_DATA, and starts display
		/// only when the queue was empty. Example: goals A then B arrive while nothing shows. A
		/// makes the count 1 and is shown, while B waits at count 2 until A's callback removes A
		/// and shows B.
		/// </summary>
		private void DisplayMissionGoalComplete(int goal)
		{		
			if (missionModel.missionDataChange == MissionDataChange.CHANGE_MISSION_ADD_DATA)
			{
				MissionGoal missionGoal = missionModel.GetCurrentMissionGoal(goal);			
				string textForMission = missionModel.GetTextForMisison(missionGoal);
				missionGoalStrings.Add(textForMission);
				if (missionGoalStrings.Count == 1)
				{	
					DisplayPopUp();
				}
			}
		}
		
		/// <summary>
		/// Shows the head of the queue but leaves it there for the callback to remove; an empty
		/// queue ends the chain.
		/// </summary>
		private void DisplayPopUp()
		{
			if (missionGoalStrings.Count > 0)
			{
				string stringToDisplay = missionGoalStrings[0];
				missionPanelLabel.text = stringToDisplay;
				PopUpData popUpData = new PopUpData();
				popUpData.popUp = missionPanel;
				popUpData.length = 2.4f;
				popUpData.audioType = AudioType.MissionGoalComplete;
				popUpData.callback = RemoveAndDisplayPopUp;
				Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
			}		
		}

		private void RemoveAndDisplayPopUp()
		{
			missionGoalStrings.RemoveAt(0);
			DisplayPopUp();
		}
	}
}
