/*
 * Mystery-box purchase popup built on AbstractView. Start runs the base setup and then writes the
 * presentation's cost into the cost label. Clicks arrive through the OnClick override and are
 * matched against the buy, view-prizes and close buttons.
 */
using UnityEngine;

namespace View.MenuScreen
{
    public class BuyMysteryBoxScreenView : AbstractView
    {
        [IoC.Inject]
        public BuyMysteryBoxScreenPresentation presentation { private get; set;}

        public GameObject currencyCost;
        public GameObject currencyButton;
        public GameObject viewPrizesButton;
        public GameObject closeButton;
        
        private UILabel coinsCostLabel;

        public override void Start ()
        {
            // The base setup runs first; SetUpLabels then reads the cost from presentation, which
            // must already be set.
            base.Start();

            SetUpLabels();
        }

        void SetUpLabels()
        {
            coinsCostLabel  = currencyCost.GetComponent<UILabel>();
            coinsCostLabel.text = presentation.GetCost().ToString();
        }

        protected override void OnClick(GameObject hit)
        {
             // Separate ifs test every button on each click, although one hit object normally
             // matches at most one of them.
             if(hit == currencyButton)
             {
                 presentation.PurchaseMysteryBoxButton();
             }

             if(hit == viewPrizesButton)
             {
                 presentation.ViewPrizes();
             }

             if(hit == closeButton)
             {
                 presentation.CloseButton();
             }
        }
    }
}
