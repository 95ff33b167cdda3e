using IoC;
using UnityEngine;

namespace View.DifficultyScreen {
    /// <summary>
    /// Class <c>DifficultyScreenView</c> A set of game objects and functionality that represent a pop up that appears
    /// on the screen letting the player know that the game is now tougher.
    /// </summary>
    public class DifficultyScreenView : MonoBehaviour {
        /// <value>Property <c>areaModel</c> Reference to the POCO area model class.</value>
        [Inject]
        public AreaModel areaModel { private get; set; }

        /// <value>Property <c>generateAreaModel</c> Reference to the POCO generate area model class.</value>
        [Inject]
        public IGenerateAreaModel generateAreaModel { private get; set; }

        public GameObject difficultyHolder;


        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created,it injects the class and then adds a 
        /// listener for when the difficulty is increased.
        /// </summary>
        public void Start() {
            MonoInjection.Inject(this);
            // The banner starts hidden; the pop-up system is expected to show it when
            // DISPLAY_POP_UP is handled.
            difficultyHolder.SetActive(false);
            Listeners();
        }

        /// <summary>
        /// Method <c>Listeners</c> Sets up the listener for increasing the difficulty.
        /// </summary>
        private void Listeners() {
            // The listener is never removed in this class.
            Messenger.AddListener("INCREASE_DIFFICULTY", DisplayDifficultyHolder);
        }

        /// <summary>
        /// Method <c>DisplayDifficultyHolder</c> Broadcasts a message to display the difficulty banner.
        /// </summary>
        private void DisplayDifficultyHolder() {
            var popUpData = new PopUpData();
            popUpData.popUp = difficultyHolder;
            // The banner is shown for 2.4 seconds with the difficulty sound; those values travel
            // in PopUpData to whoever handles DISPLAY_POP_UP.
            popUpData.length = 2.4f;
            popUpData.audioType = AudioType.DifficultyBanner;
            Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
        }
    }
}
