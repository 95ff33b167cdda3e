using UnityEngine;
using System.Collections;

namespace View.MenuScreen.UpgradesScreen
{
    /// <summary>
    /// Shop row for a single-use boost: shows its coin cost and, when an amount label is set, how
    /// many are owned.
    /// </summary>
    public class PurchasePanelView : MonoBehaviour
    {
        public GameObject currencyCost; 
        public GameObject currencyButton;
        public GameObject singleUseAmount;
        public PowerUpSingleUse powerUpSingleUse;
        private UILabel coinsCostLabel;
        private UILabel singleUseAmountLabel;
        private bool canPress = true;

        [IoC.Inject]
        public PowerUpSingleUseModel powerUpSingleUseModel{private get;set;}

        public void Start ()
        {
            MonoInjection.Inject(this);
            SetUpLabels();
            Listeners();
        }

            public void OnEnable(){
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }

        private void SetUpLabels()
        {
            this.coinsCostLabel = this.currencyCost.GetComponent<UILabel>();
            this.coinsCostLabel.text = powerUpSingleUseModel.GetSingleUseCost(this.powerUpSingleUse).ToString();
            
            // The amount label is optional; DisplaySingleUseAmount checks the same field again,
            // since it also runs from the update event.
            if(this.singleUseAmount != null){
                singleUseAmountLabel = this.singleUseAmount.GetComponent<UILabel>();
                DisplaySingleUseAmount();
            }
        }
        
        private void Listeners()
        {
            Messenger.AddListener("POWER_UP_SINGLE_USE_UPDATED", DisplaySingleUseAmount);    
        }
        
        private void DisplaySingleUseAmount()
        {
            if(this.singleUseAmount != null){
                singleUseAmountLabel.text = powerUpSingleUseModel.GetSingleUseAmount(this.powerUpSingleUse).ToString();
            }
        }
        
        /// <summary>
        /// The same shared-handler click filter as the goal skip row; only this panel's button
        /// starts a purchase.
        /// </summary>
        private void OnClickDelegate(GameObject obj)
        {
            if(UICamera.currentTouch.current != null && this.enabled)
            {
                GameObject hit = UICamera.currentTouch.current;
                if(hit == currencyButton && canPress)
                {
                    CurrencyButton();
                }
            }
        }

        private void CurrencyButton()
        {
           this.canPress = false;
           PurchaseSingleUse();
           // Runs through Coroutiner, not this component, unlike the goal skip row.
           Coroutiner.StartCoroutine(AllowPress());
            
        }
        
        private IEnumerator AllowPress()
        {
            yield return new WaitForEndOfFrame();
            this.canPress = true;
        }

        private void PurchaseSingleUse()
        {
            InternalPaymentDetails paymentDetails;
            paymentDetails = new InternalPaymentDetails();
            paymentDetails.paymentType = InternalPaymentType.SoftCurrency;
            paymentDetails.paymentAmount = powerUpSingleUseModel.GetSingleUseCost(this.powerUpSingleUse);
            paymentDetails.callbackMessage = "POWER_UP_SINGLE_USE_PURCHASED";
            paymentDetails.showSuccessfulAlert = true;
            // The boost goes in the payment data so the purchase callback knows which boost to
            // add.
            paymentDetails.data = this.powerUpSingleUse;
            Messenger.Broadcast(MessengerEvents.MAKE_PAYMENT,paymentDetails);
        }
        
        public void OnDisable(){
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }
        
    }
}
