using IoC;
using System;
using UnityEngine;

namespace View.DailyRewards {

    /// <summary>
    /// Class <c>DailyRewardPanelView</c> A set of game objects and functionality that represent a visual panel 
    /// that is used to represent that days that are part of the 5 day reward you receive by checking in.
    /// </summary>
    public class DailyRewardPanelView : MonoBehaviour {

        /// <value>Property <c>dailyRewardModel</c> Reference to the POCO daily reward model class.</value>
        [Inject]
        public DailyRewardModel dailyRewardModel { private get; set; }

        /// <value>Field <c>title</c> The label that shows us what day of the daily challenge we are displaying.</value>
        public GameObject title;

        /// <value>Field <c>rewardAmount</c> The label that shows us the reward amount that we will get that day.</value>
        public GameObject rewardAmount;

        /// <value>Field <c>backgroundGrey</c> The grey background that represents the panel when it is greyed out.</value>
        public GameObject backgroundGrey;

        /// <value>Field <c>backgroundGreen</c> The green background that represents the panel when it is green.</value>
        public GameObject backgroundGreen;

        /// <value>Field <c>backgroundSpecial</c> The grey background that represents the special panel - when it is greyed out.</value>
        public GameObject backgroundSpecial;

        /// <value>Field <c>day</c> The day of the daily reward tht we are currently on.</value>
        public int day;

        /// <value>Field <c>titleLabel</c> The label that shows us what day of the daily challenge we are displaying.</value>
        private UILabel titleLabel;

        /// <value>Field <c>rewardAmountLabel</c> The label that shows us the reward amount that we will get that day.</value>
        private UILabel rewardAmountLabel;

        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created.Used to inject the class 
        /// and set up refernces.
        /// </summary>
        public void Start() {
            // Injection comes first because SetUpLabels reads dailyRewardModel.
            MonoInjection.Inject(this);
            SetUpLabels();
            Listeners();
            // SetUpDay needs titleLabel, so SetUpLabels must run before it.
            SetUpDay();
        }


        /// <summary>
        /// Method <c>SetUpLabels</c> Displays all the labels that we need for the day.
        /// </summary>
        private void SetUpLabels() {
            // The reward value is read once at Start; a DAILY_REWARD message refreshes the day
            // state but not the amount.
            var rewardVal = dailyRewardModel.GetRewardValue(day);
            rewardAmountLabel = rewardAmount.GetComponent<UILabel>();
            rewardAmountLabel.text = rewardVal.ToString();
            titleLabel = title.GetComponent<UILabel>();
        }

        /// <summary>
        /// Method <c>Listeners</c> Adds a listener that is called whenever we should set up the days.
        /// </summary>
        private void Listeners() {
            // The listener is never removed in this class.
            Messenger.AddListener("DAILY_REWARD", SetUpDay);
        }

        /// <summary>
        /// Method <c>SetUpDay</c> Sets up the panels visuals dependent on whether it is todays challenge or not.
        /// </summary>
        private void SetUpDay() {
            // Day index 4 is the last panel and stays current for any login streak of 4 or more.
            if (dailyRewardModel.consecutiveLogins >= 4 && day == 4) {
                RewardToday(true);
            } else if (dailyRewardModel.consecutiveLogins == day) {
                // The panel whose index equals the login count is today's; indices start at 0.
                RewardToday(false);
            } else {
                NoReward();
            }
        }

        /// <summary>
        /// Method <c>RewardToday</c> Sets up the visuals if we have not yet got the reward for the day.
        /// </summary>
        /// <param name="specialBackground">Parameter <c>specialBackground</c> Boolean value representing if this is
        /// the special day or not.</param>
        private void RewardToday(bool specialBackground) {
            // Green is set first and then overridden below for the special case, so the order of
            // these calls matters.
            backgroundGreen.SetActive(true);
            backgroundGrey.SetActive(false);
            titleLabel.text = Localization.instance.Get("dailyRewardToday");

            // The special day shows the special background over grey instead of green.
            // backgroundSpecial is required here but optional in the other branch.
            if (specialBackground) {
                backgroundSpecial.SetActive(true);
                backgroundGreen.SetActive(false);
                backgroundGrey.SetActive(true);
            } else if(backgroundSpecial != null) {
                backgroundSpecial.SetActive(false);
            }
        }

        /// <summary>
        /// Method <c>NoReward</c> Sets up the visuals if we have got the reward for the day.
        /// </summary>
        private void NoReward() {
            backgroundGreen.SetActive(false);
            if (backgroundSpecial != null) {
                backgroundSpecial.SetActive(false);
            }
            backgroundGrey.SetActive(true);
            // Day indices start at 0, so the title shows day + 1.
            titleLabel.text = Localization.instance.Get("dailyRewardDay") + " " + (day + 1).ToString();
        }
    }
}
