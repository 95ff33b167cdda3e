using System.Collections;
using IoC;
using UnityEngine;

namespace View.DailyChallenge {
    /// <summary>
    /// Class <c>DailyChallengePopUpView</c> A set of game objects and functionality that represent a visual pop up panel
    /// that shows you how close you are to completing the daily challenge.
    /// </summary>
    public class DailyChallengePopUpView : MonoBehaviour {

        /// <value>Property <c>presentation</c> Reference to the presentation class DailyChallengePopUpPresentation.</value>
        [Inject]
        public DailyChallengePopUpPresentation presentation { private get; set; }

        /// <value>Field <c>collectNumberText</c> The text that represents how many memory pieces are left to collect for the day.</value>
        public GameObject collectNumberText;
        /// <value>Field <c>TimeLeftText</c> The text that represents the amount of time left in the day.</value>
        public GameObject timeLeftText;
        /// <value>Field <c>dailyChallengePrizeText</c> The text that shows you what you have won for completing the daily challenge.</value>
        public GameObject dailyChallengePrizeText;

        public GameObject coinSprite;
        public GameObject swordSprite;
        public GameObject areaSkipSprite;
        public GameObject ultimateMysteryBoxSprite;

        public GameObject dailyChallengePopUpHolder;
        public GameObject dailyChallengeArea;
        public GameObject dailyChallengeCollecting;
        public GameObject dailyChallengeComplete;

        /// <value>Field <c>dailyChallengePrizeText</c> The text that shows you what you have won for completing the daily challenge.</value>
        private UILabel dailyChallengePrizeLabel;
        /// <value>Field <c>CollectNumberText</c> The text that represents how many memory pieces are left to collect for the day.</value>
        private UILabel collectNumberLabel;
        /// <value>Field <c>TimeLeftText</c> The text that represents the amount of time left in the day.</value>
        private UILabel timeLeftLabel;


        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created. Injects the class and sets up the 
        /// pop-up. It also registers all the property updates.
        /// </summary>
        public void Start() {
            // Injection must come before SetUpLabel, which calls into presentation.
            MonoInjection.Inject(this);
            SetUpLabel();
            // The presentation is given the holder object so it can show or hide the whole pop-up
            // itself.
            presentation.dailyChallengePopUpHolder = dailyChallengePopUpHolder;

            presentation.RegisterPropertyUpdate(presentation.amountOfPiecesLeftPropertyChange, AmountOfPiecesChanged);
            presentation.RegisterPropertyUpdate(presentation.challengeCompletePropertyChange, ChallengeComplete);
            presentation.RegisterPropertyUpdate(presentation.coinsPropertyChange, DisplayCoinReward);
            presentation.RegisterPropertyUpdate(presentation.swordPropertyChange, DisplaySwordReward);
            presentation.RegisterPropertyUpdate(presentation.areaSkipPropertyChange, DisplayAreaSkipReward);
            presentation.RegisterPropertyUpdate(presentation.ultimateMysteryBoxPropertyChange, DisplayUltimateMysteryBox);
        }

        /// <summary>
        /// Method <c>OnEnable</c> Built in Unity method. Called whenever the object is enabled. Used to set up the
        /// coroutine that calculates how long we have left.
        /// </summary>
        public void OnEnable() {
            // OnEnable can run before Start, when presentation is still null; the coroutine checks
            // for that on each tick.
            StartCoroutine(TimeLeft());
        }

        /// <summary>
        /// Method <c>SetupLabels</c> Gets the text component from all the game objects.
        /// </summary>
        private void SetUpLabel() {
            collectNumberLabel = collectNumberText.GetComponent<UILabel>();
            dailyChallengePrizeLabel = dailyChallengePrizeText.GetComponent<UILabel>();
            timeLeftLabel = timeLeftText.GetComponent<UILabel>();
            // Fills the label at once so it is not blank for the first second before the coroutine
            // ticks.
            timeLeftLabel.text = presentation.TimeLeft();
            AmountOfPiecesChanged();
        }

        /// <summary>
        /// Method <c>AmountOfPiecesChanged</c> Gets the amount of pieces left to find and updates the number next to the holder.
        /// </summary>
        private void AmountOfPiecesChanged() {
            var piecesLeft = presentation.AmountOfPiecesLeft();

            // No pieces left means the collecting view switches to the area view and the puzzle
            // audio plays. This runs on every property update that reports zero.
            if (piecesLeft == 0) {
                presentation.UseChallengePuzzleAudio();

                dailyChallengeArea.SetActive(true);
                dailyChallengeCollecting.SetActive(false);
                dailyChallengeComplete.SetActive(false);
            } else {
                dailyChallengeCollecting.SetActive(true);
                dailyChallengeArea.SetActive(false);
                dailyChallengeComplete.SetActive(false);
                collectNumberLabel.text = piecesLeft.ToString();
            }
        }

        /// <summary>
        /// Method <c>ChallengeComplete</c> Display the message that we have completed the daily challenge and what the player 
        /// has won by completing it.
        /// </summary>
        private void ChallengeComplete() {
            // The prize text is set before the panel is shown so it never appears with old text.
            dailyChallengePrizeLabel.text = presentation.GetRewardString();
            dailyChallengeComplete.SetActive(true);
            dailyChallengeArea.SetActive(false);
            dailyChallengeCollecting.SetActive(false);
        }

        private void DisplayCoinReward() {
            // Only one reward icon is visible at a time; every Display method clears all four
            // first.
            HideAllIcons();
            coinSprite.SetActive(true);
        }

        private void DisplaySwordReward() {
            HideAllIcons();
            swordSprite.SetActive(true);
        }

        private void DisplayAreaSkipReward() {
            HideAllIcons();
            areaSkipSprite.SetActive(true);
        }

        private void DisplayUltimateMysteryBox() {
            HideAllIcons();
            ultimateMysteryBoxSprite.SetActive(true);
        }

        private void HideAllIcons() {
            swordSprite.SetActive(false);
            areaSkipSprite.SetActive(false);
            coinSprite.SetActive(false);
            ultimateMysteryBoxSprite.SetActive(false);
        }

        /// <summary>
        /// Method <c>TimeLeft</c> Every second, this method gets called to update the remaining amount of the day.
        /// </summary>
        IEnumerator TimeLeft() {
            // The null check lets the loop run safely when it is started before injection.
            if (presentation != null) {
                timeLeftLabel.text = presentation.TimeLeft();
            }
            // Disabling the object stops this coroutine. OnEnable starts a fresh one, so only one
            // loop runs at a time.
            yield return new WaitForSeconds(1f);
            // Each tick starts a new coroutine rather than looping, so the chain ends only when
            // the object is disabled or destroyed.
            StartCoroutine(TimeLeft());
        }
    }
}
