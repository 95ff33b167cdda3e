using IoC;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace View.DailyChallenge {
    /// <summary>
    /// Class <c>DailyChallengeScreenView</c> A set of game objects and functionality that represent the daily challenge screen.
    /// </summary>
    public class DailyChallengeScreenView : AbstractView {

        /// <value>Property <c>presentation</c> Reference to the presentation class DailyChallengeScreenPresentation.</value>
        [Inject]
        public DailyChallengeScreenPresentation presentation { private get; set; }

        /// <value>Field <c>backButton</c> The back button used to go back to the main menu.</value>
        public GameObject backButton;

        /// <value>Field <c>timeLeftText</c> The text that represents the amount of time left in the day.</value>
        public GameObject timeLeftText;
        /// <value>Field <c>nextChallengeInText</c> The text that represents the time until the next daily challenge.</value>
        public GameObject nextChallengeInText;
        /// <value>Field <c>piecesLeftToCollectText</c> The text that represents how many more memory pieces need to be collected.</value>
        public GameObject piecesLeftToCollectText;
        /// <value>Field <c>nextDailyRewardAmountCoinsHolder</c> The holder that shows that todays reward is a coin reward.</value>
        public GameObject nextDailyRewardAmountCoinsHolder;
        /// <value>Field <c>nextDailyRewardAmountCoinsText</c> The text that represents the amount that will be won today.</value>
        public GameObject nextDailyRewardAmountCoinsText;
        /// <value>Field <c>nextDailyRewardAmountPowerUpHolder</c> The holder that shows that todays reward is a power up reward.</value>
        public GameObject nextDailyRewardAmountPowerUpHolder;
        /// <value>Field <c>nextDailyRewardAmountPowerUpText</c> The text that represents the amount that will be won today of 
        /// the power up.</value>
        public GameObject nextDailyRewardAmountPowerUpText;
        /// <value>Field <c>ultimateMysteryBoxHolder</c> The holder for the the ultimate mystery box holder.</value>
        public GameObject ultimateMysteryBoxHolder;

        /// <value>Field <c>notCompletedDailyChallenge</c> The holder that shows that today's challenge has not yet been completed.</value>
        public GameObject notCompletedDailyChallenge;
        /// <value>Field <c>completedDailyChallenge</c> The holder that shows that today's challenge has been completed.</value>
        public GameObject completedDailyChallenge;
        /// <value>Field <c>nextChallengeDayThreeCoinSprite</c> Coin sprite for day three.</value>
        public GameObject nextChallengeDayThreeCoinSprite;
        /// <value>Field <c>nextChallengeSwordSrite</c> Sword sprite.</value>
        public GameObject nextChallengeSwordSrite;
        /// <value>Field <c>nextChallengeAreaSkipSprite</c> Area skip sprite.</value>
        public GameObject nextChallengeAreaSkipSprite;
        /// <value>Field <c>nextChallengeDayFiveCoinSprite</c> Coin sprite for day five.</value>
        public GameObject nextChallengeDayFiveCoinSprite;

        /// <value>Field <c>mapPieces</c> The map piece objects so we can turn them on and off depending on how
        /// many there are show.</value>
        public List<GameObject> mapPieces;

        /// <value>Field <c>timeLeftLabel</c> The text that represents the amount of time left in the day.</value>
        private UILabel timeLeftLabel;
        /// <value>Field <c>nextChallengeInLabel</c> The text that represents the time until the next daily challenge.</value>
        private UILabel nextChallengeInLabel;
        /// <value>Field <c>piecesLeftToCollectLabel</c> The text that represents how many more memory pieces need to be collected.</value>
        private UILabel piecesLeftToCollectLabel;
        /// <value>Field <c>nextDailyRewardAmountCoinsLabel</c> The text that represents the amount that will be won today.</value>
        private UILabel nextDailyRewardAmountCoinsLabel;
        /// <value>Field <c>nextDailyRewardAmountPowerUpLabel</c> The text that represents the amount that will be won today of 
        /// the power up.</value>
        private UILabel nextDailyRewardAmountPowerUpLabel;

        public override void Start() {
            // base.Start is expected to inject presentation before the registrations below use it.
            base.Start();
            presentation.RegisterPropertyUpdate(presentation.stateUpdatePropertyChanged, SetUp);
            presentation.RegisterPropertyUpdate(presentation.dayThreeCoinsPropertyChange, DisplayDayThreeCoinReward);
            presentation.RegisterPropertyUpdate(presentation.swordPropertyChange, DisplaySwordReward);
            presentation.RegisterPropertyUpdate(presentation.areaSkipPropertyChange, DisplayAreaSkipReward);
            presentation.RegisterPropertyUpdate(presentation.dayFiveCoinsPropertyChange, DisplayDayFiveCoinReward);
            // Draws once after registering, so the screen is filled before any property change
            // fires.
            SetUp();
        }

        /// <summary>
        /// Method <c>SetUp</c> Sets up the labels, the map pieces and the reward holders of the screen.
        /// </summary>
        private void SetUp() {
            SetUpLabels();
            SetUpMapPieces();
            SetUpDisplayHolder();
        }

        /// <summary>
        /// Method <c>OnEnable</c> Built in Unity method. Called whenever the object is enabled. Used to set up the listener
        /// for the back button and the countdown coroutine.
        /// </summary>
        public override void OnEnable() {
            // The coroutine starts before the null check and checks presentation itself on every
            // tick.
            StartCoroutine(TimeLeft());
            // On first activation presentation is still null, so Start does the first SetUp
            // instead.
            if(presentation != null) {
                SetUp();
            }
            // The base call comes last, after the screen has been filled.
            base.OnEnable();

        }

        /// <summary>
        /// Method <c>OnClick</c> Overrides the method in AbstractView to correctly handle inputs,if any of our buttons 
        /// have been pressed.
        /// </summary>
        /// <param name="hit">Parameter <c>hit</c> The game object that was clicked.</param>
        protected override void OnClick(GameObject hit) {
            // Only the back button is handled; other hits are ignored.
            if (hit == backButton) {
                presentation.BackButton();
            }
        }

        /// <summary>
        /// Method <c>SetUpLabels</c> Retrieves the labels from the game objects and sets their initial values.
        /// </summary>
        private void SetUpLabels() {
            timeLeftLabel = timeLeftText.GetComponent<UILabel>();
            timeLeftLabel.text = presentation.TimeLeft();
            piecesLeftToCollectLabel = piecesLeftToCollectText.GetComponent<UILabel>();
            piecesLeftToCollectLabel.text = presentation.PiecesLeftToCollectText();
            nextDailyRewardAmountCoinsLabel = nextDailyRewardAmountCoinsText.GetComponent<UILabel>();
            // The coins and power-up labels get the same text; which of the two is visible is
            // chosen in DisplayCoinsOrPowerUpHolder.
            nextDailyRewardAmountCoinsLabel.text = presentation.NextDailyRewardAmountLabel();
            nextDailyRewardAmountPowerUpLabel = nextDailyRewardAmountPowerUpText.GetComponent<UILabel>();
            nextDailyRewardAmountPowerUpLabel.text = presentation.NextDailyRewardAmountLabel();
            nextChallengeInLabel = nextChallengeInText.GetComponent<UILabel>();
            nextChallengeInLabel.text = presentation.NextChallengeIn();
        }

        /// <summary>
        /// Method <c>SetUpMapPieces</c> Shows the map pieces that we have collected and hides the rest.
        /// </summary>
        private void SetUpMapPieces() {
            for (var i = 0; i < mapPieces.Count; i++) {
                // The first mapPiecesCollected entries are shown. With 3 collected out of 5
                // objects, indices 0 to 2 show and 3 to 4 hide.
                var show = (i < presentation.mapPiecesCollected) ? true : false;
                mapPieces[i].SetActive(show);
            }
        }

        private void SetUpDisplayHolder() {
            // Once today is done, the reward shown switches to the next day's; until then it is
            // today's.
            var streakCompleted = presentation.CompeletedDailyChallenge();
            completedDailyChallenge.SetActive(streakCompleted);
            notCompletedDailyChallenge.SetActive(!streakCompleted);
            if (streakCompleted) {
                DisplayCoinsOrPowerUpHolder(presentation.NextDayRewardAmount());
            } else {
                DisplayCoinsOrPowerUpHolder(presentation.TodayRewardAmount());
            }
        }

        /// <summary>
        /// amount &gt; 0 means a coin reward, -1 means the ultimate mystery box, and 0 or any other
        /// negative value means a power-up. Exactly one holder is shown.
        /// </summary>
        private void DisplayCoinsOrPowerUpHolder(int amount) {
            if(amount > 0) {
                nextDailyRewardAmountPowerUpHolder.SetActive(false);
                nextDailyRewardAmountCoinsHolder.SetActive(true);
                ultimateMysteryBoxHolder.SetActive(false);
            } else if(amount == -1) {
                nextDailyRewardAmountPowerUpHolder.SetActive(false);
                nextDailyRewardAmountCoinsHolder.SetActive(false);
                ultimateMysteryBoxHolder.SetActive(true);
            } else {
                nextDailyRewardAmountPowerUpHolder.SetActive(true);
                nextDailyRewardAmountCoinsHolder.SetActive(false);
                ultimateMysteryBoxHolder.SetActive(false);
            }
        }

        /// <summary>
        /// Method <c>TimeLeft</c> Every second, this method gets called to update the remaining amount of the day and the
        /// time until the next challenge.
        /// </summary>
        IEnumerator TimeLeft() {
            if (presentation != null) {
                // The next-challenge check runs before the labels are refreshed, so they show the
                // state after a rollover.
                presentation.CheckForNextChallenge();
                timeLeftLabel.text = presentation.TimeLeft();
                nextChallengeInLabel.text = presentation.NextChallengeIn();
            }
            // Each tick chains a new coroutine and ends when the object is disabled; OnEnable
            // starts it again.
            yield return new WaitForSeconds(1f);
            StartCoroutine(TimeLeft());
        }

        private void DisplayDayThreeCoinReward() {
            // Only one next-challenge icon shows at a time, because every Display method first
            // clears all four.
            HideAllIcons();
            nextChallengeDayThreeCoinSprite.SetActive(true);
        }

        private void DisplaySwordReward() {
            HideAllIcons();
            nextChallengeSwordSrite.SetActive(true);
        }

        private void DisplayAreaSkipReward() {
            HideAllIcons();
            nextChallengeAreaSkipSprite.SetActive(true);
        }

        private void DisplayDayFiveCoinReward() {
            HideAllIcons();
            nextChallengeDayFiveCoinSprite.SetActive(true);
        }

        private void HideAllIcons() {
            nextChallengeDayThreeCoinSprite.SetActive(false);
            nextChallengeSwordSrite.SetActive(false);
            nextChallengeAreaSkipSprite.SetActive(false);
            nextChallengeDayFiveCoinSprite.SetActive(false);
        }
    }
}
