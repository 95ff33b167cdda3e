using IoC;
using System;
using System.Text;
using UnityEngine;

namespace View.DailyChallenge {
    /// <summary>
    /// Class <c>DailyChallengeGameMapView</c> A set of game objects and functionality that show the current game map
    /// and the new pieces collected when it still being worked on.
    /// </summary>
    public class DailyChallengeGameMapView : MonoBehaviour {

        /// <value>Property <c>presentation</c> Reference to the presentation class DailyChallengeGameMapPresentation.</value>
        [Inject]
        public DailyChallengeGameMapPresentation presentation { private get; set; }

        /// <value>Field <c>parent</c> The parent grid that holds this UI component.</value>
        public GameObject parent;

        /// <value>Field <c>gameMapHolder</c> The holder for the grid of map pieces.</value>
        public GameObject gameMapHolder;

        /// <value>Field <c>amountText</c> The label that shows how many map pieces out of the total we have got.</value>
        public GameObject amountText;

        /// <value>Field <c>parentGrid</c> The grid that holds everything that will be displayed on the game map panel
        /// after it has been completed for the day.</value>
        private UIGrid parentGrid;

        /// <value>Field <c>amountLabel</c> The label that shows how many map pieces out of the total we have got.</value>
        private UILabel amountLabel;

        /// <value>Field <c>stringBuilder</c> String builder used for setting up the text for the amounts</value>
        private StringBuilder stringBuilder;

        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created.Used to set up all the listeners.
        /// </summary>
        public void Start() {
            // Injection must come before SetUpComponents, since AmountLabel and DisplayMap read
            // presentation.
            MonoInjection.Inject(this);
            SetUpComponents();
            DisplayMap();

            // Listeners.
            presentation.RegisterPropertyUpdate(presentation.mapPiecePropertyChange, AmountLabel);
            // Both handlers are registered after the first draw, so the first state is shown
            // straight away rather than on the first change.
            presentation.RegisterPropertyUpdate(presentation.completedPropertyChange, DisplayMap);
        }

        /// <summary>
        /// Method <c>SetUpComponents</c> Retrieves all the components from the game objects.
        /// </summary>
        private void SetUpComponents() {
            stringBuilder = new StringBuilder();
            parentGrid = parent.GetComponent<UIGrid>();
            // Repositions once the grid is found so the layout is right before the map holder is
            // toggled.
            parentGrid.Reposition();
            amountLabel = amountText.GetComponent<UILabel>();
            AmountLabel();
        }

        /// <summary>
        /// Method <c>AmountLabel</c> Sets up the text for the map pieces using a string builder.
        /// </summary>
        private void AmountLabel() {
            // Clearing Length reuses the same builder on each update instead of allocating a new
            // one; for example 3 of 9 pieces gives "3/9".
            stringBuilder.Length = 0;
            var amountCollected = presentation.mapPiecesCollected.ToString();
            var slash = "/";
            var totalAmount = presentation.maxMapPieces.ToString();
            stringBuilder.Append(amountCollected);
            stringBuilder.Append(slash);
            stringBuilder.Append(totalAmount);
            amountLabel.text = stringBuilder.ToString();
        }

        /// <summary>
        /// Method <c>DisplayMap</c> Checks if the map has now been completed and displays accordingly.
        /// </summary>
        private void DisplayMap() {
            var completed = presentation.DisplayMap();
            // The map holder is shown only when presentation.DisplayMap reports completion, so the
            // grid gets one child more or fewer.
            gameMapHolder.SetActive(completed);
            // The grid must be laid out again after a child is shown or hidden, or the remaining
            // items keep stale positions.
            parentGrid.Reposition();
        }
    }
}
