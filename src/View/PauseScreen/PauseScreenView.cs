/*
 * Drives the in-game pause screen. It shows the score, the current mission set with its current
 * and next multiplier, and a bar sized by how many of three mission goals are complete, and it
 * turns button clicks into Messenger broadcasts. Start injects the models, caches the labels and
 * subscribes to score and mission messages. OnEnable and OnDisable add and remove the global click
 * handler, and the labels, bar and holder panels are redrawn from MissionModel and MissionData
 * when mission messages arrive.
 */
using System;
using UnityEngine;
using System.Collections;
using IoC;

namespace View.PauseScreen
{
	public class PauseScreenView : MonoBehaviour
	{
		public GameObject score;
		public GameObject missionGoalTitle;
		public GameObject menuButton;
		public GameObject settingsButton;
		public GameObject resumeButton;
		public GameObject encyclopediaButton;
		public GameObject currentMultipler;
		public GameObject nextMultipler;
		public GameObject multiplierBar;
		public GameObject maxQuestHolder;
		public GameObject missionHolder;

		private UILabel missionGoalTitleLabel;
		private UILabel currentMultiplerLabel;
		private UILabel nextMultiplerLabel;
		private UILabel scoreLabel;
		/// <summary>
		/// Full x scale of the bar as laid out, read once in Start; ScaleBar splits it into thirds.
		/// </summary>
		private float barScaleX;

		[Inject]
		public ScoreModel scoreModel { private get; set; }

		[Inject]
		public MissionModel missionModel { private get; set; }
		
		public void Start()
		{
			// Injection comes first because SetUpLabels and ScaleBar read scoreModel and
			// missionModel.
			MonoInjection.Inject(this);
			SetUpLabels();
			Listeners();
			PopingButtonUtil.Pop(resumeButton);
			// Read before BarScale runs, so the full width is stored before the bar is ever
			// shrunk.
			barScaleX = multiplierBar.transform.localScale.x;
			BarScale(0);
			HolderToDisplay();
		}
		
		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			// On first activation Unity runs OnEnable before Start, so missionModel can still be
			// null here; the null check in HolderToDisplay covers that.
			HolderToDisplay();
		}

		/// <summary>
		/// Shows missionHolder while missionSetPosition is inside the goal list and maxQuestHolder
		/// once it reaches the end, e.g. with 5 entries position 4 shows missions and 5 shows the
		/// max panel; nothing changes while the model or list is null.
		/// </summary>
		private void HolderToDisplay()
		{
			if (missionModel != null && MissionData.GetMissionGoals () != null) {
				int missionSetPosition = missionModel.missionSetPosition;
				if(missionSetPosition < MissionData.GetMissionGoals().Count){
					maxQuestHolder.SetActive(false);
					missionHolder.SetActive(true);
				}
				else {
					maxQuestHolder.SetActive(true);
					missionHolder.SetActive(false);
				}
			}
		}

		private void BarScale(int val)
		{
			Coroutiner.StartCoroutine(ScaleBar());
		}

		/// <summary>
		/// Gives the bar one third of the full width per completed goal at indexes 0 to 2: with a
		/// full x of 1.5 and two goals done the bar becomes 0.5 * 2 = 1.0, and with none done it
		/// becomes 0.
		/// </summary>
		IEnumerator ScaleBar()
		{
			yield return new WaitForEndOfFrame();
			int count = 0;
			float percentage = barScaleX / 3;
			if(missionModel.GetMissionGoalComplete(0))
			{
				count++;
			}
			if(missionModel.GetMissionGoalComplete(1))
			{
				count++;
			}
			if(missionModel.GetMissionGoalComplete(2))
			{
				count++;
			}
			float scale = percentage * count;
			Vector3 barScale = multiplierBar.transform.localScale;
			multiplierBar.transform.localScale = new Vector3(scale, barScale.y, barScale.z);
			// After every mission set is finished, the x scale the bar had before this run is put
			// back, so the goal count no longer resizes it.
			if (MissionData.GetMissionGoals () != null && missionModel.missionSetPosition >= MissionData.GetMissionGoals ().Count) {
				multiplierBar.transform.localScale = new Vector3 (barScale.x, barScale.y, barScale.z);
			}
		}
		
		private void SetUpLabels()
		{
			scoreLabel = score.GetComponent<UILabel>();
			ScoreUpdate(scoreModel.score);
			missionGoalTitleLabel = missionGoalTitle.GetComponent<UILabel>();
			currentMultiplerLabel = currentMultipler.GetComponent<UILabel>();
			nextMultiplerLabel = nextMultipler.GetComponent<UILabel>();
			MissionCompleteUpdate();
		}
		
		private void Listeners()
		{
			Messenger.AddListener<int>("SCORE_UPDATE", ScoreUpdate);
			Messenger.AddListener("MISSION_COMPLETE", MissionCompleteUpdate);
			Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", BarScale);
		}
		
		/// <summary>
		/// The title is 1-based, so position 0 reads as set 1. Multipliers show position+1 and
		/// position+2 (position 2 gives x3 and x4), one lower past the last set: with 5 sets and
		/// position 5 they read x5 and x6.
		/// </summary>
		private void MissionCompleteUpdate()
		{
			string mission = Localization.instance.Get("menuScreenMissionSet");
			missionGoalTitleLabel.text = mission+" "+(missionModel.missionSetPosition+1);
			if (MissionData.GetMissionGoals () != null && missionModel.missionSetPosition >= MissionData.GetMissionGoals ().Count) {
				currentMultiplerLabel.text = "x" + missionModel.missionSetPosition;
				nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 1);
			} else {
				currentMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 1);
				nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 2);
			}
			HolderToDisplay ();
		}
		
		private void ScoreUpdate(int value)
		{
			scoreLabel.text = Localization.instance.Get("pauseMenuScore")+" "+scoreModel.score;
		}
		
		/// <summary>
		/// Attached to UICamera's generic handler, so it sees every click and matches the touched
		/// object against each button.
		/// </summary>
		private void OnClickDelegate(GameObject obj)
		{
			if(UICamera.currentTouch.current != null) {
				GameObject hit = UICamera.currentTouch.current;
				if(hit == menuButton) {
					Messenger.Broadcast("QUIT_SCREEN");
				}
				if(hit == settingsButton) {
					Messenger.Broadcast("SETTINGS");
				}
				if(hit == resumeButton) {
					ResumeButton();
				}
				if (hit == encyclopediaButton) {
					Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
				}
			}
		}
		
		/// <summary>
		/// The resume message is sent before the countdown request.
		/// </summary>
		private void ResumeButton()
		{
			Messenger.Broadcast("PAUSESCREEN_RESUME");
			Messenger.Broadcast("START_COUNTDOWN");
		}
		
		public void OnDisable()
		{
			// Pairs with OnEnable, so a hidden pause screen ignores clicks and re-enabling never
			// adds the handler twice.
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
