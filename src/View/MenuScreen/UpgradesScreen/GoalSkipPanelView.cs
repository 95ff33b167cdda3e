using UnityEngine;
using System.Collections;

namespace View.MenuScreen.UpgradesScreen
{
    /// <summary>
    /// Mission goal row: shows the coin cost of skipping the goal, or a completed label, and sends
    /// a payment request when the coin button is pressed.
    /// </summary>
    public class GoalSkipPanelView : MonoBehaviour
    {
        public GameObject currencyCost; 
        public GameObject currencyButton;
        public GameObject coinSprite;
        public int goal;
        private Color originalColour = Color.black;
        private UILabel coinsCostLabel;
        private bool allowButton = true;
        private bool canPress = true;

        [IoC.Inject]
        public MissionModel missionModel{private get;set;}
        
        [IoC.Inject]
        public LanguageModel languageModel{private get;set;}

        public void Start ()
        {
            // Dependencies are injected here, so missionModel and languageModel are set only from
            // Start on.
            MonoInjection.Inject(this);
            SetUpLabels();
            Listeners();
        }
        
        /// <summary>
        /// Clicks come through NGUI's shared event handler, so the delegate is added on enable and
        /// removed on disable to match.
        /// </summary>
        public void OnEnable(){
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }

        private void SetUpLabels()
        {
            this.coinsCostLabel = this.currencyCost.GetComponent<UILabel>();
        }
        
        private void Listeners()
        {
            Messenger.AddListener<int>(MessengerEvents.MISSION_GOAL_COMPLETE, MissionGoalComplete);    
            // Called once by hand so the row reflects the goal's state before any event arrives.
            MissionGoalComplete(this.goal);
            Messenger.AddListener(MessengerEvents.MISSION_DATA_SET, MissionDataSet);
        }
        
        private void MissionGoalComplete(int currentGoal)
        {
            if(currentGoal == this.goal){
                Coroutiner.StartCoroutine(CompleteGoal(currentGoal));
            }
        }
        
        private IEnumerator CompleteGoal(int currentGoal)
        {

            // Waits one frame so the mission model reads its state after the event has been
            // handled.
            yield return new WaitForEndOfFrame();
            bool complete = missionModel.GetMissionGoalComplete(this.goal);
            int position = missionModel.missionSetPosition;

            // A set position at or past the goal count is shown as completed even when this goal's
            // flag is false.
            if(complete || (MissionData.GetMissionGoals() != null && position >= MissionData.GetMissionGoals().Count )){
                GoalComplete();
            }else{
                GoalNotComplete();
            }
                        
        }
        
        private void MissionDataSet()
        {
            MissionGoalComplete(this.goal);
        }

        /// <summary>
        /// Turns off the button through allowButton as well as by hiding it, so a pending click
        /// cannot skip a finished goal.
        /// </summary>
        private void GoalComplete()
        {
            coinsCostLabel.text = Localization.instance.Get("completed");
            coinsCostLabel.font = languageModel.defaultFont;
            this.allowButton = false;
            coinsCostLabel.pivot = UIWidget.Pivot.Center;
            Vector3 position = coinsCostLabel.transform.localPosition;
            coinsCostLabel.transform.localPosition = new Vector3(0.0f, position.y, position.z);
            coinsCostLabel.color = TextColortUtil.ConvertColor(155, 124, 102);
            coinsCostLabel.effectStyle = UILabel.Effect.None;
            this.coinSprite.SetActive(false);
            this.currencyButton.SetActive(false);
        }

        private void GoalNotComplete()
        {
            // originalColour is black from the start, so the button sprite is recoloured only if
            // it is set to another colour.
            if(originalColour != Color.black){
                UISprite sprite = currencyButton.GetComponent<UISprite>();
                sprite.color = originalColour;
            }
            
            coinsCostLabel.font = languageModel.numberFont;
            coinsCostLabel.pivot = UIWidget.Pivot.Left;
            Vector3 position = coinsCostLabel.transform.localPosition;
            // Left pivot with x = -27 places the cost next to the coin sprite; GoalComplete
            // centres it at x = 0 instead.
            coinsCostLabel.transform.localPosition = new Vector3(-27.0f, position.y, position.z);
            coinsCostLabel.color = TextColortUtil.ConvertColor(255, 220, 49);
            coinsCostLabel.effectStyle = UILabel.Effect.Outline;
            coinsCostLabel.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
            this.coinSprite.SetActive(true);
            this.currencyButton.SetActive(true);
            this.allowButton = true;
            this.coinsCostLabel.text = missionModel.skipGoalCost.ToString();
        }
        
        private void OnClickDelegate(GameObject obj)
        {
            // Every click on the shared handler reaches here, so the hit object must be this
            // panel's button.
            if(UICamera.currentTouch.current != null && this.enabled)
            {
                GameObject hit = UICamera.currentTouch.current;
                if(hit == currencyButton && allowButton && canPress)
                {
                    CurrencyButton();
                }
            }
        }

        private void CurrencyButton()
        {
           // canPress blocks a second payment request until the end of the frame.
           this.canPress = false;
           SkipGoal();
           StartCoroutine(AllowPress());
        }
        
        private IEnumerator AllowPress()
        {
            yield return new WaitForEndOfFrame();
            this.canPress = true;
        }
        
        private void SkipGoal()
        {
            InternalPaymentDetails paymentDetails;
            paymentDetails = new InternalPaymentDetails();
            paymentDetails.paymentType = InternalPaymentType.SoftCurrency;
            paymentDetails.paymentAmount = missionModel.skipGoalCost;
            paymentDetails.callbackMessage = MessengerEvents.MISSION_SKIP;
            paymentDetails.showSuccessfulAlert = true;
            // The goal number goes in the payment data so the MISSION_SKIP callback can tell which
            // goal was paid for.
            paymentDetails.data = this.goal;
            Messenger.Broadcast(MessengerEvents.MAKE_PAYMENT,paymentDetails);
        }
        
        public void OnDisable(){
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }
        
    }
}
