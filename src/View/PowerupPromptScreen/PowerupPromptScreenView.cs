/*
 * Shows the pre-game powerup prompt: the title, the player's coins and, for area skip, score bonus
 * and cutlass, either the owned amount or an add-more marker. Button clicks go to the
 * presentation. Start registers SetUp for the presentation's valueChanged property, so each
 * reported change redraws every label.
 */
using UnityEngine;
using IoC;

namespace View.PowerupPromptScreen
{
	public class PowerupPromptScreenView : AbstractView
	{
		public GameObject playButton;

		public GameObject skipAreaButton;
		public GameObject skipAreaAddMore;
		public GameObject skipAreaAmountText;

		public GameObject bonusButton;
		public GameObject bonusAddMore;
		public GameObject bonusAmountText;

		public GameObject cutlassButton;
		public GameObject cutlassAddMore;
		public GameObject cutlassAmountText;

		public GameObject currencyText;
		public GameObject titleText;

		private UILabel titleLabel;
		private UILabel areaSkipLabel;
		private UILabel scoreBonusLabel;
		private UILabel cutlassLabel;
		private UILabel currencyLabel;

		[Inject]
		public PowerupPromptScreenPresentation presentation { private get; set; }

		public override void Start()
		{
			base.Start();
			// Registered before the first SetUp, so later changes redraw the screen; SetUp is then
			// called directly to show the starting values.
			presentation.RegisterPropertyUpdate(presentation.valueChanged, SetUp);
			SetUp ();
		}

		private void SetUp ()
		{
			titleLabel = titleText.GetComponent<UILabel> ();
			titleLabel.text = presentation.GetTitleText ();

			currencyLabel = currencyText.GetComponent<UILabel> ();
			currencyLabel.text = presentation.GetPlayerCoins().ToString();

			SetUpSkipArea();
			SetUpBonus();
			SetUpCutlass();
		}

		/// <summary>
		/// An amount above zero shows its count and hides the add-more marker; zero or less shows
		/// the marker instead. SetUpBonus and SetUpCutlass follow the same rule.
		/// </summary>
		private void SetUpSkipArea ()
		{
			int areaSkip = presentation.GetAreaSkipAmount();
			if ( areaSkip > 0 ) {
				areaSkipLabel = skipAreaAmountText.GetComponent<UILabel>();
				areaSkipLabel.text = areaSkip.ToString();

				skipAreaAddMore.SetActive(false);
				skipAreaAmountText.SetActive(true);
			} else {
				skipAreaAddMore.SetActive(true);
				skipAreaAmountText.SetActive(false);
			}
		}

		private void SetUpBonus ()
		{
			int bonus = presentation.GetBonusAmount();
			if ( bonus > 0 ) {
				scoreBonusLabel = bonusAmountText.GetComponent<UILabel>();
				scoreBonusLabel.text = bonus.ToString();

				bonusAddMore.SetActive(false);
				bonusAmountText.SetActive(true);
			} else {
				bonusAddMore.SetActive(true);
				bonusAmountText.SetActive(false);
			}
		}

		private void SetUpCutlass ()
		{
			int cutlass = presentation.GetCutlassAmount();
			if ( cutlass > 0 ) {
				cutlassLabel = cutlassAmountText.GetComponent<UILabel>();
				cutlassLabel.text = cutlass.ToString();
				
				cutlassAddMore.SetActive(false);
				cutlassAmountText.SetActive(true);
			} else {
				cutlassAddMore.SetActive(true);
				cutlassAmountText.SetActive(false);
			}
		}

		/// <summary>
		/// The base view supplies the clicked object; each button is tested with its own check.
		/// </summary>
		protected override void OnClick (GameObject hit)
		{
			if (hit == playButton) {
				presentation.StartGame();
			}
			if (hit == skipAreaButton) {
				presentation.SkipAreaButton();
			}
			if (hit == bonusButton) {
				presentation.BonusButton();
			}
			if (hit == cutlassButton) {
				presentation.CutlassButton();
			}
		}
	}
}
