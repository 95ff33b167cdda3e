using UnityEngine;

namespace View.MenuScreen.PowerUpDrawScreen
{
    /// <summary>
    /// One single-use boost slot; it shows the owned count, or an add-more sprite when none are
    /// owned, and a highlight when it is the selected boost.
    /// </summary>
    public class SingleUsePowerUpPanel : AbstractView
    {
        public GameObject button;
        public GameObject addMoreSprite;
        public GameObject counterSprite;
		public GameObject amount;
		public GameObject highlight;
        public GameObject newContent;
		public PowerUpSingleUse powerUpSingleUse;
		private UILabel amountLabel;
		
        [IoC.Inject]
        public PowerUpScreenPresentation presentation{private get;set;}
		
        public override void Start()
        {
            base.Start();
			SetUpLabels();
			HideHighlight();
			// Selecting a permanent upgrade clears this highlight, so only one kind of selection
			// shows at a time.
			presentation.RegisterPropertyUpdate(presentation.singleUseAmountPropertyChanged, DisplayAmount);
            presentation.RegisterPropertyUpdate(presentation.singleUsePropertyChanged, HighLight);
            presentation.RegisterPropertyUpdate(presentation.powerUpUpgradePropertyChanged, HideHighlight);
			
			// The new-content marker is optional; panels without one skip the lookup.
			if(newContent != null){
				bool newPowerUp = presentation.GetNewContent(powerUpSingleUse);
				newContent.SetActive(newPowerUp);
			}
            
            // Called once at start so a boost selected before this panel existed shows as
            // highlighted.
            HighLight();
        }
		
		private void SetUpLabels(){
			amountLabel = amount.GetComponent<UILabel>();
			DisplayAmount();

        }
		
        

        /// <summary>
        /// A count of zero or less blanks the label and swaps the counter sprite for the add-more
        /// sprite.
        /// </summary>
        private void DisplayAmount()
        {
           int count = presentation.GetSingleUsePowerUpCount(powerUpSingleUse);
           if(count > 0){
               amountLabel.text = count.ToString();
               addMoreSprite.SetActive(false);
               counterSprite.SetActive(true);
           }else{
               amountLabel.text = string.Empty;
               addMoreSprite.SetActive(true);
               counterSprite.SetActive(false);
           }
        }
        
        private void HighLight()
        {
            if(presentation.powerUpSingleUseSelected == powerUpSingleUse){
                highlight.SetActive(true);
            }else{
                HideHighlight();
            }
        }

        private void HideHighlight()
        {
            highlight.SetActive(false);
        }

        protected override void OnClick(GameObject hit)
        {
            if(hit == button){
                presentation.SingleUsePowerUpButton(powerUpSingleUse);
            }
        }
    }
}
