using IoC;
using UnityEngine;

namespace View.EncyclopediaScreen {
    /// <summary>
    /// Class <c>EncyclopediaScreenView</c> A set of game objects and functionality that represent the encyclopedia screen.
    /// </summary>
    public class EncyclopediaScreenView : MonoBehaviour {

        /// <value>Property <c>presentation</c> Reference to the presentation class EncyclopediaScreenPresentation.</value>
        [Inject]
        public EncyclopediaScreenPresentation presentation { private get; set; }

        /// <value>Field <c>backButton</c> The back button used to go back to the main menu.</value>
        public GameObject backButton;

        /// <value>Field <c>enemiesTab</c> Displays the information about enemies when pressed.</value>
        public GameObject enemiesTab;
        /// <value>Field <c>enemiesTabOff</c> Displays when the Enemies tab is off.</value>
        public GameObject enemiesTabOff;
        /// <value>Field <c>enemiesTabOn</c> Displays when the Enemies tab is on.</value>
        public GameObject enemiesTabOn;
        /// <value>Field <c>obstaclesTab</c> Displays the information about obstacles when pressed.</value>
        public GameObject obstaclesTab;
        /// <value>Field <c>obstaclesTabOff</c> Displays when the Obstacles tab is off.</value>
        public GameObject obstaclesTabOff;
        /// <value>Field <c>obstaclesTabOn</c> Displays when the Obstacles tab is on.</value>
        public GameObject obstaclesTabOn;
        /// <value>Field <c>singleUsePowerUpsTab</c> Displays the information about the single use power ups when pressed.</value>
        public GameObject singleUsePowerUpsTab;
        /// <value>Field <c>singleUsePowerUpsTabOff</c> Displays when the Power Ups (single) tab is off.</value>
        public GameObject singleUsePowerUpsTabOff;
        /// <value>Field <c>singleUsePowerUpsTabOn</c> Displays when the Power Ups (single) tab is on.</value>
        public GameObject singleUsePowerUpsTabOn;
        /// <value>Field <c>permanentPowerUpsTab</c> Displays the information about the permanent power ups when pressed.</value>
        public GameObject permanentPowerUpsTab;
        /// <value>Field <c>permanentPowerUpsTabOff</c> Displays when the Power Ups (permanent) tab is off.</value>
        public GameObject permanentPowerUpsTabOff;
        /// <value>Field <c>permanentPowerUpsTabOn</c> Displays when the Power Ups (permanent) tab is on.</value>
        public GameObject permanentPowerUpsTabOn;

        /// <value>Field <c>enemies</c> Holder for the enemy info that is displayed when the enemies tab is pressed.</value>
        public GameObject enemies;
        /// <value>Field <c>obstacles</c> Holder for the obstacles info that is displayed when the obstacles tab is pressed.</value>
        public GameObject obstacles;
        /// <value>Field <c>permanentPowerUps</c> Holder for the permanent power ups info that is displayed when the 
        /// permanent power ups tab is pressed.</value>
        public GameObject permanentPowerUps;
        /// <value>Field <c>singleUsePowerUps</c> Holder for the single use power ups info that is displayed when the 
        /// single use power ups tab is pressed.</value>
        public GameObject singleUsePowerUps;

        /// <value>Field <c>scene</c> The game scene value set for this screen.</value>
        public GameScenes scene;

        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created. Injects the class.
        /// </summary>
        public void Start() {
            // Injection happens in Start, but OnEnable runs before it on first activation. That is
            // fine because nothing called from OnEnable uses presentation.
            MonoInjection.Inject(this);
        }

        /// <summary>
        /// Method <c>OnEnable</c> Built in Unity method. Called whenever the object is enabled. Adds an event
        /// listener to the genericEventHandler to send us to the correct listener class for the buttons.
        /// </summary>
        public void OnEnable() {
            // The click hook is added per enable and removed in OnDisable, so handlers never
            // stack.
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
            // Reopening the screen always resets it to the enemies tab.
            Enemies();
        }

        /// <summary>
        /// Method <c>OnClickDelegate</c> Activated when a UI component is clicked, delegates to the correct method.
        /// </summary>
        /// <param name="obj">Parameter <c>obj</c> The game object that was clicked.</param>
        private void OnClickDelegate(GameObject obj) {
            // Unlike SoftCurrencyView, there is no enabled check here. The hook exists only while
            // the component is enabled, because OnDisable removes it.
            if (UICamera.currentTouch.current != null) {
                var go = UICamera.currentTouch.current;
                if (go == backButton) {
                    // The checks are separate ifs, not else-ifs; each compares against a different
                    // object, so at most one branch matches.
                    presentation.BackButton();
                }
                if (go == enemiesTab) {
                    Enemies();
                }
                if (go == obstaclesTab) {
                    Obstacles();
                }
                if (go == singleUsePowerUpsTab) {
                    SingleUsePowerUps();
                }
                if (go == permanentPowerUpsTab) {
                    PermanentPowerUps();
                }
            }
        }

        /// <summary>
        /// Method <c>Enemies</c> Displays the enemies info and hides the rest.
        /// </summary>
        private void Enemies() {
            // Each tab method sets all four sections, so exactly one section and one "on" tab are
            // visible afterwards.
            DisplayEnemies(true);
            DisplayObstacles(false);
            DisplaySingleUsePowerUps(false);
            DisplayPermanentPowerUps(false);
        }

        /// <summary>
        /// Method <c>Obstacles</c> Displays the obstacles info and hides the rest.
        /// </summary>
        private void Obstacles() {
            DisplayEnemies(false);
            DisplayObstacles(true);
            DisplaySingleUsePowerUps(false);
            DisplayPermanentPowerUps(false);
        }

        /// <summary>
        /// Method <c>SingleUsePowerUps</c> Displays the single use power ups info and hides the rest.
        /// </summary>
        private void SingleUsePowerUps() {
            DisplayEnemies(false);
            DisplayObstacles(false);
            DisplaySingleUsePowerUps(true);
            DisplayPermanentPowerUps(false);
        }

        /// <summary>
        /// Method <c>PermanentPowerUps</c> Displays the permanent power ups info and hides the rest.
        /// </summary>
        private void PermanentPowerUps() {
            DisplayEnemies(false);
            DisplayObstacles(false);
            DisplaySingleUsePowerUps(false);
            DisplayPermanentPowerUps(true);
        }

        /// <summary>
        /// Method <c>DisplayEnemies</c> Shows or hides the enemies information and switches its tab.
        /// </summary>
        private void DisplayEnemies(bool value) {
            // Each content holder and its on/off tab sprites are switched together, so they never
            // disagree.
            enemies.SetActive(value);
            enemiesTabOn.SetActive(value);
            enemiesTabOff.SetActive(!value);
        }

        /// <summary>
        /// Method <c>DisplayObstacles</c> Shows or hides the obstacles information and switches its tab.
        /// </summary>
        private void DisplayObstacles(bool value) {
            obstacles.SetActive(value);
            obstaclesTabOn.SetActive(value);
            obstaclesTabOff.SetActive(!value);
        }

        /// <summary>
        /// Method <c>DisplaySingleUsePowerUps</c> Shows or hides the single use power ups information and switches its tab.
        /// </summary>
        private void DisplaySingleUsePowerUps(bool value) {
            singleUsePowerUps.SetActive(value);
            singleUsePowerUpsTabOn.SetActive(value);
            singleUsePowerUpsTabOff.SetActive(!value);
        }

        /// <summary>
        /// Method <c>DisplayPermanentPowerUps</c> Shows or hides the permanent power ups information and switches its tab.
        /// </summary>
        private void DisplayPermanentPowerUps(bool value) {
            permanentPowerUps.SetActive(value);
            permanentPowerUpsTabOn.SetActive(value);
            permanentPowerUpsTabOff.SetActive(!value);
        }

        /// <summary>
        /// Method <c>OnDisable</c> Built in Unity method. Called whenever the object is disabled. Removes the listener
        /// to the genericEventHandler.
        /// </summary>
        public void OnDisable() {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }
    }
}
