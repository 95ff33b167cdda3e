using IoC;
using UnityEngine;

namespace View.GameScreen {
    /// <summary>
    /// Class <c>GameLeaderBoardScreenView</c> A set of game objects and functionality that represent a panel that shows that we have overtaken another 
    /// player on the global leaderboard and display the difference between scores.
    /// </summary>
    public class GameLeaderBoardScreenView : MonoBehaviour {

        /// <value>Property <c>presentation</c> Reference to the presentation class GameLeaderBoardScreenPresentation.</value>
        [Inject]
        public GameLeaderBoardScreenPresentation presentation {private get;set;}

        /// <value>Property <c>scoreModel</c> Reference to the POCO score model class.</value>
        [Inject]
        public ScoreModel scoreModel {private get;set;}

        /// <value>Field <c>leaderBoardHolder</c> The holder object for what is displayed after we have overtaken our nearest competitor.</value>
        public GameObject leaderBoardHolder;

        /// <value>Field <c>playerScore</c> The score of the player previously 1st on the lb.</value>
        public GameObject playerScore;

        /// <value>Field <c>parent</c> This is the parent grid that is holding the game objects that we will display on the game screen when we have overtaken someone.</value>
        public GameObject parent;

        /// <value>Field <c>playerScoreLabel</c> The score of the player previously 1st on the lb.</value>
        private UILabel playerScoreLabel;

        /// <value>Field <c>playerTexture</c> The texture of the player previously 1st on the lb.</value>
        private UITexture playerTexture;

        /// <value>Field <c>parentGrid</c> This is the parent grid that is holding the game objects that we will display on the game screen when we have overtaken someone.</value>
        private UIGrid parentGrid;

        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created. Injects the class, sets up the signals
        /// for the presentation.
        /// </summary>
        public void Start() {
            // Injection must come before the presentation fields and registrations below are used.
            MonoInjection.Inject(this);
            // The holder is hidden before the presentation is given a reference to it, so it
            // starts out of view.
            leaderBoardHolder.SetActive(false);
            SetUpComponents();
            presentation.leaderBoardHolder = leaderBoardHolder;

            presentation.RegisterPropertyUpdate(presentation.playerWithHigherScoreChanged, CreateLeaderBoardActor);
            presentation.RegisterPropertyUpdate(presentation.playerScoreChanged, PlayerScore);
            presentation.RegisterPropertyUpdate(presentation.leaderBoardHide, LeaderBoardHide);
        }

        private void SetUpComponents() {
            playerScoreLabel = playerScore.GetComponent<UILabel>();
            parentGrid = parent.GetComponent<UIGrid>();
            parentGrid.Reposition();
        }

        /// <summary>
        /// Method <c>CreateLeaderBoardActor</c> Create an updated view of the avatar and score when we overtake.
        /// </summary>
        private void CreateLeaderBoardActor() {
            leaderBoardHolder.SetActive(true);
            // This local named playerScore hides the field of the same name for the rest of the
            // method.
            LeaderBoardData playerScore = presentation.playerWithHigherScore;

            // Any avatar from an earlier overtake is destroyed first, so only one avatar widget
            // exists at a time.
            if (playerTexture != null) {
                Destroy(playerTexture.gameObject);
            }

            playerTexture = NGUITools.AddWidget<UITexture>(leaderBoardHolder);
            // Each overtake makes a new Material that is not destroyed along with the widget.
            playerTexture.material = new Material(Shader.Find("Unlit/Transparent Colored"));
            playerTexture.material.mainTexture = playerScore.avatar;
            // Depth 11 and layer 13 put the avatar in the same draw order and camera layer as the
            // rest of the holder.
            playerTexture.depth = 11;
            playerTexture.gameObject.layer = 13;

            playerTexture.transform.localPosition = new Vector3(30.5f, -45.00f,0);
            playerTexture.transform.localScale = new Vector3(65f, 65f, 1);
            // Shows the gap to the rival's score. With a rival on 5000 and the player on 4200, it
            // shows 800.
            playerScoreLabel.text = (playerScore.score - scoreModel.score).ToString();
            // The grid is laid out again after the new widget is added under the holder.
            parentGrid.Reposition();
        }

        private void PlayerScore() {
            playerScoreLabel.text = presentation.playerScore.ToString();
        }

        private void LeaderBoardHide() {
            leaderBoardHolder.SetActive(false);
        }

    }
}
