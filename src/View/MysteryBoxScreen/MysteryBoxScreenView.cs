/*
 * Runs the mystery box reveal. Each enable resets the screen to the closed box with the award and
 * view-prizes buttons showing. Pressing award starts a real-time timer and forces Time.timeScale
 * to 1. Update then plays the particles after half a second. After two seconds it shows the prize
 * icon and text from the presentation, hides the box, shows continue and restores the saved time
 * scale. Continue closes through the presentation, and disabling clears and stops the particles.
 */
using IoC;
using UnityEngine;

namespace View.MysteryBoxScreen
{	
	public class MysteryBoxScreenView: AbstractView
	{
		[Inject]
		public MysteryBoxScreenPresentation presentation { private get; set; }
		
		public GameObject viewPrizesButton;
		public GameObject awardPrizeButton;
		public GameObject continueButton;
		public GameObject mysteryBox;
		public GameObject prizeText;
		public GameObject particles;
		public GameObject regularPrizeTokenBamboo;
		public GameObject regularPrizeTokenCutlass;
		public GameObject regularPrizeCoins;
		public GameObject regularPrizeCutlass;
		public GameObject premiumPrizeMultiplier;
		public GameObject premiumPrizeAreaSkip;
		public GameObject premiumPrizeCoins;
		public GameObject premiumPrizeRuby;
		public GameObject grandPrizeCoins;
		private UILabel prizeLabel;
		/// <summary>
		/// Real-time clock reading taken at the award press; both reveal delays in Update are
		/// measured from it.
		/// </summary>
		private float startTime;
		/// <summary>
		/// False only from the award press until the particles start; Init sets it true so the
		/// half-second check cannot fire before an award.
		/// </summary>
		private bool playParticles;
		private bool awardPrize;
		/// <summary>
		/// Time scale in effect before the award press, put back when the prize is revealed.
		/// </summary>
		private float previousTimeScale; 
		
		public override void Start ()
		{
			base.Start();
			SetUpLabels();
		}

		public override void OnEnable ()
		{
			base.OnEnable();
			Init();
		}
		
		private void Init()
		{
			awardPrizeButton.SetActive(true);
			viewPrizesButton.SetActive(true);
			continueButton.SetActive(false);
			// On the first activation OnEnable runs before Start, so prizeLabel may not be looked
			// up yet; SetUpLabels clears the text in that case.
			if (prizeLabel != null)
			{
				prizeLabel.text = string.Empty;
			}
			
			playParticles = true;
			awardPrize = false;			
			mysteryBox.SetActive(true);
			
			regularPrizeTokenBamboo.SetActive(false);
			regularPrizeTokenCutlass.SetActive(false);
			regularPrizeCoins.SetActive(false);
			regularPrizeCutlass.SetActive(false);		
			premiumPrizeMultiplier.SetActive(false);
			premiumPrizeAreaSkip.SetActive(false);
			premiumPrizeCoins.SetActive(false);
			premiumPrizeRuby.SetActive(false);
			grandPrizeCoins.SetActive(false);
		}
		
		private void AwardPrize()
		{	
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MysteryBox);
			startTime = Time.realtimeSinceStartup;
			previousTimeScale = Time.timeScale;
			viewPrizesButton.SetActive(false);
			awardPrizeButton.SetActive(false);
			particles.SetActive(true);
			playParticles = false;
			awardPrize = true;
			Time.timeScale = 1f;
		}	
		
		public void Update()
		{	
			// Uses realtimeSinceStartup so the delays do not depend on the time scale. Before any
			// award startTime is 0 and diff is large, but playParticles is true and awardPrize
			// false, so neither branch runs.
			float diff = Time.realtimeSinceStartup - startTime;
			if ((diff > 0.5) && (!playParticles))
			{
				particles.particleSystem.Play(true);
				playParticles = true;
			}
			
			if ((diff > 2) && (awardPrize))
			{
				Prize();
				mysteryBox.SetActive(false);
				particles.SetActive(false);
				continueButton.SetActive(true);
				Time.timeScale = previousTimeScale;
			}			
		}

		private void SetUpLabels()
		{
			prizeLabel = prizeText.GetComponent<UILabel>();
			prizeLabel.text = string.Empty;
		}
		
		private void Prize()
		{
			// The prize's type picks which of its three fields, regular, premium or grandPrize,
			// describes it.
			MysteryBoxType type = presentation.GetPrize().type;
			switch(type)
			{
				case MysteryBoxType.regular :
					RegularPrize(presentation.GetPrize().regular);
				break;
				case MysteryBoxType.premium :
					PremiumPrize(presentation.GetPrize().premium);
				break;
				case MysteryBoxType.grandPrize :
					GrandPrize(presentation.GetPrize().grandPrize);
				break;
			}
		}
		
		/// <summary>
		/// Shows one icon and builds the text as the presentation's amount, a space and a localized
		/// word. Several coin and cutlass tiers share one icon and word, so 500 coins reads "500 "
		/// plus the coins text. A type that matches no case leaves the label empty.
		/// </summary>
		private void RegularPrize(MysteryBoxRegularType type)
		{
			string prizeText = string.Empty;
			string amount = presentation.GetPrizeAmount().ToString();
			switch(type)
			{
				case MysteryBoxRegularType.CharacterTokenCutlass :
					regularPrizeTokenCutlass.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewStealCutlass");
				break;
				case MysteryBoxRegularType.CharacterTokenBamboo :
					regularPrizeTokenBamboo.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewBambooCharacter");
				break;
				case MysteryBoxRegularType.Coins250 :
				case MysteryBoxRegularType.Coins500 :
				case MysteryBoxRegularType.Coins1000 :
				case MysteryBoxRegularType.Coins1500 :
					regularPrizeCoins.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewCoins");
				break;
				case MysteryBoxRegularType.CutlassPowerUp2 :
				case MysteryBoxRegularType.CutlassPowerUp3 :
				case MysteryBoxRegularType.CutlassPowerUp4 :
				case MysteryBoxRegularType.CutlassPowerUp5 :
					regularPrizeCutlass.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewCutlass");
				break;
			}		
			prizeLabel.text = prizeText;
		}
		
		private void PremiumPrize(MysteryBoxPremiumType type)
		{
			string prizeText = string.Empty;
			string amount = presentation.GetPrizeAmount().ToString();
			switch(type)
			{
				case MysteryBoxPremiumType.AreaSkipPowerUp :
					premiumPrizeAreaSkip.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewAreaSkip");
				break;
				case MysteryBoxPremiumType.ScoreBonusPowerUp :
					premiumPrizeMultiplier.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewScoreBonus");
				break;
				case MysteryBoxPremiumType.Coins2000 :
				case MysteryBoxPremiumType.Coins3000 :
				case MysteryBoxPremiumType.Coins4000 :
				case MysteryBoxPremiumType.Coins5000 :
					premiumPrizeCoins.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewCoins");
				break;
				case MysteryBoxPremiumType.Ruby :
					premiumPrizeRuby.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewRuby");
				break;
			}		
			prizeLabel.text = prizeText;
		}
		
		/// <summary>
		/// Only Coins15000 has a case, and its text is the amount followed by " Coins".
		/// </summary>
		private void GrandPrize(MysteryBoxGrandPrizeType type)
		{	
			string prizeText = string.Empty;
			string amount = presentation.GetPrizeAmount().ToString();
			switch(type)
			{
				case MysteryBoxGrandPrizeType.Coins15000 :
					grandPrizeCoins.SetActive(true);
					prizeText = amount + " Coins";
				break;
			}		
			prizeLabel.text = prizeText;
		}
		
		protected override void OnClick (GameObject hit)
		{
			// The view's own AwardPrize starts the timer and animation before the presentation is
			// told to award.
			if (hit == awardPrizeButton)
			{
				AwardPrize();
				presentation.AwardPrize();
			}
			if (hit == continueButton)
			{
				presentation.CloseScreen();
				prizeLabel.text = string.Empty;
			}
			if (hit == viewPrizesButton)
			{
				presentation.ViewPrizes();
			}
		}

		/// <summary>
		/// Particles are cleared and stopped so the next open starts without them.
		/// </summary>
		public override void OnDisable ()
		{
			particles.particleSystem.Clear();
			particles.particleSystem.Stop();
			base.OnDisable ();
		}
	}
}
