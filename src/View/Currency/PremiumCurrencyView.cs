/*
 * Premium currency counter with an add-currency button. Start injects the models, writes the
 * current balance and listens for the PREMIUM_CURRENCY_UPDATE message. Clicks are subscribed only
 * while the view is enabled; they open the coins screen at this view's panel position and then
 * notify the menu presentation if one was injected.
 */
using UnityEngine;

namespace View.Currency
{
    public class PremiumCurrencyView : MonoBehaviour
    {
        public GameObject addCurrencyButton;
        public GameObject premiumCurrency;
        private UILabel premiumCurrencyLabel;
        /// <summary>
        /// Horizontal position for the coins screen, written to the screen model on each
        /// add-currency click; being public, it can be set per instance in the Inspector.
        /// </summary>
        public int uiPanelX = -350;

        [IoC.Inject]
        public ScreenModel screenModel
        { private get; set; }

        [IoC.Inject]
        public PremiumCurrencyModel premiumCurrencyModel
        { private get; set; }

        [IoC.Inject]
        public MenuScreenPresentation menuScreenPresentation
        { private get; set; }

        public void Start()
        {
            MonoInjection.Inject(this);
            SetUpLabels();
            Listeners();
        }

        public void OnEnable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }

        private void SetUpLabels()
        {
            premiumCurrencyLabel = premiumCurrency.GetComponent<UILabel>();
            PremiumCurrencyUpdate(premiumCurrencyModel.playerPremiumCurrency);
        }

        private void Listeners()
        {
            Messenger.AddListener<int>("PREMIUM_CURRENCY_UPDATE", PremiumCurrencyUpdate);
        }

        /// <summary>
        /// The broadcast value is ignored; the label always shows the model's current balance.
        /// </summary>
        private void PremiumCurrencyUpdate(int value)
        {
            premiumCurrencyLabel.text = premiumCurrencyModel.playerPremiumCurrency.ToString();
        }

        void OnClickDelegate(GameObject obj)
        {
            if (UICamera.currentTouch.current != null)
            {
                if(this.enabled == true) 
                {
                    GameObject clicked = UICamera.currentTouch.current;

                    if (clicked == addCurrencyButton)
                    {
                        BuyMore();
                        
                        // The coins screen opens whether or not this is set.
                        if (menuScreenPresentation != null)
                        {
							menuScreenPresentation.MenuButtonPress();
                        }
                    }
                }
            }
        }

        void BuyMore()
        {
            // Set before the broadcast so anything handling GET_COINS_SCREEN can already read the
            // position.
            screenModel.getCoinsScreenXpos = uiPanelX;
            Messenger.Broadcast("GET_COINS_SCREEN");
        }
        
        public void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }
    }
}
