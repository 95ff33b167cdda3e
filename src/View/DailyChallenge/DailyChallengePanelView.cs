using IoC;
using System;
using UnityEngine;

namespace View.DailyChallenge {

    /// <summary>
    /// Class <c>DailyChallengePanelView</c> A set of game objects and functionality that represent a visual 
    /// panel that is used to represent that days that are part of the daily challenge.
    /// </summary>
    public class DailyChallengePanelView : MonoBehaviour {

        /// <value>Property <c>dailyChallengeModel</c> Reference to the POCO daily challenge model class.</value>
        [Inject]
        public DailyChallengeModel dailyChallengeModel { private get; set; }

        /// <value>Field <c>title</c> The label that tells us what day of the daily challenge we are displaying.</value>
        public GameObject title;

        /// <value>Field <c>rewardAmount</c> The label that shows us the reward amount that we will get that day.</value>
        public GameObject rewardAmount;

        /// <value>Field <c>backgroundGrey</c> The grey background that represents the panel when it is greyed out.</value>
        public GameObject backgroundGrey;

        /// <value>Field <c>backgroundGreen</c> The green background that represents the panel when it is green.</value>
        public GameObject backgroundGreen;

        /// <value>Field <c>tickSprite</c> The tick that shows the challenge for this day has been completed.</value>
        public GameObject tickSprite;

        /// <value>Field <c>day</c> The day of the daily challenge that we are currently on.</value>
        public int day;

        /// <value>Field <c>titleLabel</c> The label that tells us what day of the daily challenge we are displaying.</value>
        private UILabel titleLabel;

        /// <value>Field <c>rewardAmountLabel</c> The label that shows us the reward amount that we will get that day.</value>
        private UILabel rewardAmountLabel;

        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created.Used to inject the class.
        /// </summary>
        public void Start() {
            // Listeners are set up before SetUp so a DAILY_CHALLENGE_NEW_DAY message is handled
            // from the first frame.
            MonoInjection.Inject(this);
            Listeners();
            SetUp();
        }

        /// <summary>
        /// Method <c>OnEnable</c> Built in Unity method. Called whenever the object is enabled.Used to set up the 
        /// daily rewards labels for each of the days.
        /// </summary>
        public void OnEnable() {
            // OnEnable runs before Start on first activation, when the model is still null; Start
            // covers that first draw instead.
            if(dailyChallengeModel != null) {
                SetUpLabels();
                SetUpDay();
            }
        }


        /// <summary>
        /// Method <c>Listeners</c> Adds a listener that is called whenever we should set up the days.
        /// </summary>
        private void Listeners() {
            // SetUp also refreshes the tick; OnEnable does not, so the tick changes only at Start
            // or on a new day.
            Messenger.AddListener("DAILY_CHALLENGE_NEW_DAY", SetUp);
        }

        /// <summary>
        /// Method <c>SetUp</c> Sets up the visuals in the panel.
        /// </summary>
        private void SetUp() {
            SetUpLabels();
            SetUpDay();
            SetUpTick();
        }

        /// <summary>
        /// Method <c>SetUpLabels</c> Displays all the labels that we need for the day.
        /// </summary>
        private void SetUpLabels() {
            var rewardVal = dailyChallengeModel.GetRewardString(day);

            // rewardAmount is optional on some panels; the title is not and must be assigned.
            if(rewardAmount != null) {
                rewardAmountLabel = rewardAmount.GetComponent<UILabel>();
                rewardAmountLabel.text = rewardVal;
            }
            titleLabel = title.GetComponent<UILabel>();
        }

        /// <summary>
        /// Method <c>SetUpDay</c> Sets up the panels visuals dependent on whether it is todays challenge or not.
        /// </summary>
        private void SetUpDay() {
            // Day index 4 is the last panel and stays highlighted for any streak of 4 or more.
            // With a streak of 6, only panel 4 turns green.
            if (dailyChallengeModel.consecutiveDailyChallengesComplete >= 4 && day == 4) {
                RewardToday(true);
            } else if (dailyChallengeModel.consecutiveDailyChallengesComplete == day) {
                // The panel whose index equals the streak count is today's panel. With 2
                // completed, panel 2 (shown as "Day 3") is today's.
                RewardToday(false);
            } else {
                NoReward();
            }
        }

        /// <summary>
        /// Method <c>RewardToday</c> Sets up the visuals if we have not yet completed the daily challenge for the day.
        /// </summary>
        /// <param name="specialBackground">Parameter <c>specialBackground</c> Boolean value representing if this is
        /// the special day or not.</param>
        private void RewardToday(bool specialBackground) {
            // specialBackground is accepted but not used here, so the last day looks the same as
            // any other today panel.
            SetGreen(true);
            titleLabel.text = Localization.instance.Get("dailyRewardToday");
        }

        /// <summary>
        /// Method <c>NoReward</c> Sets up the visuals if we have not yet got the reward for the day.
        /// </summary>
        private void NoReward() {
            SetGreen(false);
            // Day indices start at 0, so the title shows day + 1. Index 4 reads as "Day 5".
            var text = Localization.instance.Get("dailyRewardDay") + " " + (day + 1).ToString();
            if (day == 4) {
                // The last panel gets a trailing "+" because it covers every streak of 4 or more.
                text = Localization.instance.Get("dailyRewardDay") + " " + (day + 1).ToString() + " +";
            }
            titleLabel.text = text;
        }


        /// <summary>
        /// Method <c>SetGreen</c> Shows either the green or the grey background of the panel.
        /// </summary>
        /// <param name="green">Parameter <c>green</c> Boolean value representing if the green background is shown.</param>
        private void SetGreen(bool green) {
            // Each background is optional, and a missing one is skipped rather than failing.
            if (backgroundGreen != null) {
                backgroundGreen.SetActive(green);
            }
            if(backgroundGrey != null) {
                backgroundGrey.SetActive(!green);
            }
        }

        /// <summary>
        /// Method <c>SetUpTick</c> Sets up the tick to show that you have completed this mini daily challenge.
        /// </summary>
        private void SetUpTick() {
            if (tickSprite != null) {
                // Days before the current streak index are always ticked.
                if (dailyChallengeModel.consecutiveDailyChallengesComplete > day) {
                    tickSprite.SetActive(true);
                    return;
                } else if (dailyChallengeModel.consecutiveDailyChallengesComplete == day && !dailyChallengeModel.dailyChallenge) {
                    tickSprite.SetActive(true);
                    return;
                }
                tickSprite.SetActive(false);
            }
        }
    }
}
