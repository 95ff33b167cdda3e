/*
 * Continue offer shown when a run ends. It shows the continue cost and the player's premium
 * currency, offers either a continue button or a video/ruby pair, and counts down five seconds
 * before calling GameOver. Each enable resets the purchase flags, pops the buttons, refreshes the
 * cost and reason text and restarts the delayed countdown. A purchase or advert click sets
 * buySelected, which stops the countdown at its next step. Clicks are only subscribed once no
 * finger is on the screen, so a touch held over from the previous screen cannot press a button.
 */
using System.Collections;
using UnityEngine;

namespace View.ContinueScreen
{
    public class ContinueScreenView : MonoBehaviour
    {
        public GameObject rubyOnlyContinueHolder;
        public GameObject videoOrRubyContinueHolder;
        public GameObject continueButton;
        public GameObject premiumCurrency;
        public GameObject premiumCurrencyCost;
        public GameObject videoRubyButton;
        public GameObject videoAdvertButton;
        public GameObject videoPremiumCurrencyCost;
        public GameObject reason;
        public GameObject scoreNeeded;
        public GameObject scoreText;
        public GameObject countDown;
        
        private UILabel premiumCurrencyCostLabel;
        private UILabel videoPremiumCurrencyCostLabel;
        private UILabel countDownLabel;
        private UILabel premiumCurrencyLabel;
        private UILabel reasonLabel;
        private UILabel scoreNeededLabel;
        /// <summary>
        /// Set by either purchase path; the countdown coroutine checks it and stops without calling
        /// GameOver.
        /// </summary>
        private bool buySelected;
        /// <summary>
        /// Realtime deadline for the countdown, so it is not affected by Time.timeScale.
        /// </summary>
        private float counterTime;
        private const int COUNT = 5;
        private int counter = COUNT;
        private int continueCost;
        /// <summary>
        /// Cleared after a continue or advert click, so repeat taps on the two continue buttons do
        /// nothing until the next enable.
        /// </summary>
        private bool canPress = true;
        /// <summary>
        /// False while a touch from before this enable is still down; Update subscribes clicks once
        /// it lifts.
        /// </summary>
        private bool allowTouch = true;

        [IoC.Inject]
        public ContinueScreenPresentation presentation
        { private get; set; }

        public void Start()
        {
            MonoInjection.Inject(this);

            presentation.RegisterPropertyUpdate(presentation.premiumCurrencyChanged, PremiumCurrencyUpdate);
            SetContinueCost();
            SetUpLabels();

            ButtonSetUp();
        }

        public void OnEnable()
        
        {
            // With a finger already down, subscribing waits for Update. OnDisable removes the
            // handler either way, and removing a handler that was never added does nothing.
            if(Input.touchCount > 0) {
                allowTouch = false;
            } else {
                allowTouch = true;
                SetUpClick();
            }
            // On the first enable the presentation and labels are still null, since Start runs
            // later; the guarded calls skip their work until then.
            this.SetContinueCost();
            buySelected = false;
            this.canPress = true;
            PopButton(continueButton);
            PopButton(videoRubyButton);
            PopButton(videoAdvertButton);
            PremiumCurrencyCost();
            
            this.StartCountDown();
            GetResonText();
            ButtonSetUp();
            StartCountDown();
        }
        
        public void Update()
        {
            if(allowTouch == false && Input.touchCount == 0)
            {
                allowTouch = true;
                SetUpClick();
            }
        }
        
        protected void SetUpClick()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }

        void SetContinueCost()
        {
            if (presentation != null)
            {
                continueCost = presentation.ContineCost();
            }
        }
        private void ButtonSetUp()
        {
            videoOrRubyContinueHolder.SetActive(false);
            rubyOnlyContinueHolder.SetActive(false);

            if (presentation != null)
            {
                // A 0.1 s tween to the current position moves nothing and only delays the choice
                // of holder.
                TweenPosition.Begin(scoreText, 0.1f, scoreText.transform.localPosition).onFinished = (tween) =>
                { 
                    // Video-or-ruby is offered only for a cost of 1, with a video available and
                    // not on WP8; for example, a cost of 2 always shows the ruby-only holder.
                    if (continueCost == 1 && presentation.IsVideoAvailable() && Application.platform != RuntimePlatform.WP8Player)
                    {
                        videoOrRubyContinueHolder.SetActive(true);
                        rubyOnlyContinueHolder.SetActive(false);
                    }
                    else
                    {
                        videoOrRubyContinueHolder.SetActive(false);
                        rubyOnlyContinueHolder.SetActive(true);
                    }
                };
            }
        }

        protected void SetUpLabels()
        {
            countDownLabel = countDown.GetComponent<UILabel>();
            countDownLabel.text = string.Empty;

            premiumCurrencyLabel = premiumCurrency.GetComponent<UILabel>();
            premiumCurrencyLabel.text = presentation.PlayerPremiumCurrencyString();

            premiumCurrencyCostLabel = premiumCurrencyCost.GetComponent<UILabel>();
            videoPremiumCurrencyCostLabel = videoPremiumCurrencyCost.GetComponent<UILabel>();
            PremiumCurrencyCost();
            
            reasonLabel = reason.GetComponent<UILabel>();
            GetResonText();
            
            scoreNeededLabel = scoreNeeded.GetComponent<UILabel>();
            scoreNeededLabel.text = presentation.GetScoreForBestNeeded();
        }

        protected void GetResonText()
        {
            if (reasonLabel != null)
            {
                reasonLabel.text = presentation.GetResonForGameEnd();
            }

        }

        private void PopButton(GameObject button)
        {
            PopingButtonUtil.Pop(button);
        }

        protected void PremiumCurrencyUpdate()
        {
            premiumCurrencyLabel.text = presentation.PlayerPremiumCurrencyString();
        }

        /// <summary>
        /// Both cost labels show the same value, whichever holder becomes visible.
        /// </summary>
        protected void PremiumCurrencyCost()
        {
            if (presentation != null)
            {
                if (premiumCurrencyCostLabel != null)
                {
                    premiumCurrencyCostLabel.text = continueCost.ToString();
                }
                if (videoPremiumCurrencyCostLabel != null)
                {
                    videoPremiumCurrencyCostLabel.text = continueCost.ToString();
                }
            }
        }

        void OnClickDelegate(GameObject obj)
        {
            if (UICamera.currentTouch.current != null)
            {
                if(this.enabled == true)
                {
                    GameObject clicked = UICamera.currentTouch.current;
                    if (clicked == continueButton || clicked == videoRubyButton)
                    {
                        // Only the two purchase buttons are gated by canPress.
                        if (canPress)
                        {
                            ContinueGame();
                        }
                    }

                    if (clicked == videoAdvertButton)
                    {
                        this.VideoAdvertButton();
                    }
                    
                }
            }
        }
        
        void ContinueGame()
        {
            buySelected = true;
            canPress = false;
            presentation.PurchaseContinueGame();
        }
        
        void VideoAdvertButton()
        {
            buySelected = true;
            canPress = false;
            presentation.VideoAdvertButton();
        }

        protected void StartCountDown()
        {
            if (countDownLabel != null)
            {
                countDownLabel.text = string.Empty;
            }

            // A two-second tween to reason's own position acts as a delay before counting starts.
            Vector3 finalPos = reason.transform.localPosition;
            TweenPosition.Begin(reason, 2f, finalPos).onFinished = (tween) =>
            {
                    // The label is checked when the tween ends, and by then Start has assigned it,
                    // even on the first enable.
                    if (countDownLabel != null)
                    {
                        counter = COUNT;
                        // Resetting counter and deadline here restarts the count from five on
                        // every enable.
                        counterTime = Time.realtimeSinceStartup + COUNT;
                        StartCoroutine(UpdateCountDown());
                    }
            };
        }

        IEnumerator UpdateCountDown()
        {
            countDownLabel.text = counter.ToString();
            yield return new WaitForEndOfFrame();
            if (!buySelected)
            {
                // Rounded up, so for example 2.3 s left shows 3; at 0 or below the countdown ends.
                counter = Mathf.CeilToInt(counterTime - Time.realtimeSinceStartup);
                if (counter > 0)
                {
                    // Each step starts a fresh coroutine after one frame rather than looping.
                    StartCoroutine(UpdateCountDown());
                } else if (this.enabled == true)
                {   
                    // Reached only when time ran out with no purchase and the component is still
                    // enabled.
                    presentation.GameOver();
                }
            }
        }
        
        public void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }

    }
}
