using IoC;
using UnityEngine;

namespace View.Currency {
    /// <summary>
    /// Class <c>SoftCurrencyView</c> A set of game objects and functionality that show the soft currency value and allow you to buy more.
    /// </summary>
    public class SoftCurrencyView : MonoBehaviour {

        /// <value>Property <c>screenModel</c> Reference to the POCO screen model class.</value>
        [Inject]
        public ScreenModel screenModel { private get; set; }

        /// <value>Property <c>coinsModel</c> Reference to the POCO coins model class.</value>
        [Inject]
        public CoinsModel coinsModel { private get; set; }

        /// <value>Field <c>MenuScreenPresentation</c> Reference to the presentation class MenuScreenPresentation.</value>
        [Inject]
        public MenuScreenPresentation menuScreenPresentation { private get; set; }

        /// <value>Field <c>addCurrencyButton</c> The plus sign next to your soft currency.</value>
        public GameObject addCurrencyButton;

        /// <value>Field <c>softCurrency</c> The bar with your soft currency amount.</value>
        public GameObject softCurrency;

        /// <value>Field <c>softCurrencyLabel</c> The value of your soft currency.</value>
        private UILabel softCurrencyLabel;

        /// <value>Field <c>uiPanelX</c> The position of the UI Panel that we will be transitioning to.</value>
        public int uiPanelX = -350;

        /// <summary>
        /// Method <c>Start</c> Built in Unity method. Called when the script is created. Injects the class, 
        /// creates the text to display the coin values and sets up the listeners.
        /// </summary>
        public void Start() {
            // Injection runs first because SetUpLabels reads coinsModel, which stays null until
            // MonoInjection fills it.
            MonoInjection.Inject(this);
            SetUpLabels();
            Listeners();
        }

        /// <summary>
        /// Method <c>OnEnable</c> Built in Unity method. Called whenever the object is enabled. Adds an event
        /// listener to the genericEventHandler to send us to the correct listener class for the buttons.
        /// </summary>
        public void OnEnable() {
            // The click hook is added on every enable and removed in OnDisable, so toggling the
            // object never stacks duplicate handlers.
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }

        /// <summary>
        /// Method <c>SetUpLabels</c> Retrieves the labels from the game objects and sets their initial values.
        /// </summary>
        private void SetUpLabels() {
            softCurrencyLabel = softCurrency.GetComponent<UILabel>();
            // Seeds the label once at start so it shows the current coins before any COINS_UPDATE
            // arrives.
            SoftCurrencyUpdate(coinsModel.playerCoins);
        }

        /// <summary>
        /// Method <c>Listeners</c> Adds a listener that is called whenever the amount of soft currency the player has 
        /// is changed. 
        /// </summary>
        private void Listeners() {
            // This listener is added once in Start and never removed in this class, so it outlives
            // OnDisable.
            Messenger.AddListener<int>("COINS_UPDATE", SoftCurrencyUpdate);
        }

        /// <summary>
        /// Method <c>SoftCurrencyUpdate</c> Updates the label with the new value.
        /// </summary>
        private void SoftCurrencyUpdate(int value) {
            // The broadcast value is ignored and the label reads coinsModel.playerCoins, so the
            // model must already hold the new total before COINS_UPDATE is sent.
            softCurrencyLabel.text = coinsModel.playerCoins.ToString();
        }

        /// <summary>
        /// Method <c>OnClickDelegate</c> Activated when a UI component is clicked, delegates to the correct method.
        /// </summary>
        /// <param name="obj">Parameter <c>obj</c> The game object that was clicked.</param>
        private void OnClickDelegate(GameObject obj) {
            // The handler listens to every NGUI click, so it acts only on a real touch target and
            // only while this component is enabled.
            if (UICamera.currentTouch.current != null && base.enabled) {
                var go = UICamera.currentTouch.current;
                if (go == addCurrencyButton) {
                    BuyMore();
                    // menuScreenPresentation may be absent on screens where it is not bound, so
                    // the press sound or feedback is skipped then.
                    if (menuScreenPresentation != null) 
                    {
                        menuScreenPresentation.MenuButtonPress();
                    }
                }
            }
        }

        /// <summary>
        /// Method <c>BuyMore</c> Sets the transition to the get coins screen.
        /// </summary>
        private void BuyMore() {
            // The panel position must be stored before the broadcast, because the GET_COINS_SCREEN
            // handler can read it right away.
            screenModel.getCoinsScreenXpos = uiPanelX;
            Messenger.Broadcast("GET_COINS_SCREEN");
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
