using IoC;
using UnityEngine;

namespace View.DailyRewards {
    /// <summary>
    /// Class <c>DailyRewardScreenView</c> A set of game objects and functionality that represent the daily reward screen.
    /// </summary>
    public class DailyRewardScreenView : AbstractView {

        /// <value>Property <c>presentation</c> Reference to the presentation class DailyRewardScreenPresentation.</value>
        [Inject]
        public DailyRewardScreenPresentation presentation { private get; set; }

        /// <value>Field <c>collectButton</c> Screen button to collect the daily reward and return to previous screen.</value>
        public GameObject collectButton;

        /// <summary>
        /// Method <c>OnClick</c> Overrides the method in AbstractView to correctly handle inputs,if any of our buttons 
        /// have been pressed.
        /// </summary>
        /// <param name="hit">Parameter <c>hit</c> The game object that was clicked.</param>
        protected override void OnClick(GameObject hit) {
            // The collect button is the only input handled; the presentation decides what to grant
            // and where to go next.
            if (hit == collectButton) {
                presentation.CollectButton();
            }
        }
    }
}
