/*
 * Runs the ultimate mystery box reveal with the same timing as the regular box. Enabling resets
 * the screen to the closed box with every prize icon hidden. The award press starts a real-time
 * timer at time scale 1. Particles start after half a second, and after two seconds the
 * presentation's prize is shown, the box hidden, continue shown and the saved time scale restored.
 * Prizes come as one flat enum, and treasures show a name instead of an amount.
 */
using IoC;
using UnityEngine;

namespace View.MysteryBoxScreen
{	
	public class UltimateMysteryBoxScreenView: AbstractView
	{
		[Inject]
		public UltimateMysteryBoxScreenPresentation presentation { private get; set; }
		
		public GameObject viewPrizesButton;
		public GameObject awardPrizeButton;
		public GameObject continueButton;
		public GameObject mysteryBox;
		public GameObject prizeText;
		public GameObject particles;
		public GameObject regularPrizeTokenBamboo;
		public GameObject regularPrizeTokenCutlass;
		public GameObject regularPrizeCutlass;
		public GameObject premiumPrizeAreaSkip;
		public GameObject scoreBonus;
		public GameObject premiumPrizeCoins;
		public GameObject premiumPrizeRuby;
		public GameObject grandPrizeCoins;
		/// <summary>
		/// Treasure icons, one for each of the Treasure_1 to Treasure_8 cases in Prize; Init hides
		/// them all again.
		/// </summary>
		public GameObject treasure1;
		public GameObject treasure2;
		public GameObject treasure3;
		public GameObject treasure4;
		public GameObject treasure5;
		public GameObject treasure6;
		public GameObject treasure7;
		public GameObject treasure8;		
		private UILabel prizeLabel;
		private float startTime;
		private bool playParticles;
		/// <summary>
		/// Set by the award press and required, together with the two-second delay, for Update to
		/// reveal the prize.
		/// </summary>
		private bool awardPrize;
		/// <summary>
		/// Time scale saved at the award press and restored at the reveal.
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
			// On the first activation OnEnable runs before Start, so the label may not be looked
			// up yet.
			if (prizeLabel != null)
			{
				prizeLabel.text = string.Empty;
			}
			
			playParticles = true;
			awardPrize = false;			
			mysteryBox.SetActive(true);
			
			regularPrizeTokenBamboo.SetActive(false);
			regularPrizeTokenCutlass.SetActive(false);
			regularPrizeCutlass.SetActive(false);		
			premiumPrizeAreaSkip.SetActive(false);
			premiumPrizeCoins.SetActive(false);
			premiumPrizeRuby.SetActive(false);
			grandPrizeCoins.SetActive(false);
			scoreBonus.SetActive(false);
			treasure1.SetActive(false);
			treasure2.SetActive(false);
			treasure3.SetActive(false);
			treasure4.SetActive(false);
			treasure5.SetActive(false);
			treasure6.SetActive(false);
			treasure7.SetActive(false);
			treasure8.SetActive(false);
		}
		
		/// <summary>
		/// Hides both start buttons and turns on the particle object, whose system Update plays
		/// half a second later. The current time scale is saved before it is forced to 1.
		/// </summary>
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
			// Timing uses real time, so the delays hold at any time scale. Before an award
			// startTime is 0, but playParticles is true and awardPrize false, so nothing runs.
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
			// Each case shows one icon and sets the text. Counted prizes use the presentation's
			// amount, a space and a localized word. Coins_2500 to Coins_10000 all use
			// premiumPrizeCoins, while Coins_250000 uses grandPrizeCoins. Treasures show only
			// their localized name, and an unmatched prize leaves the text empty.
			string prizeText = string.Empty;
			string amount = presentation.GetPrizeAmount().ToString();
			UltimateMysteryBoxPrize prize = presentation.GetPrize();
			switch(prize)
			{
				case UltimateMysteryBoxPrize.CharacterTokenBamboo_3 :
					regularPrizeTokenBamboo.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewBambooCharacter");
				break;
				
				case UltimateMysteryBoxPrize.CharacterTokenCutlass_3 :
					regularPrizeTokenCutlass.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewStealCutlass");
				break;
				case UltimateMysteryBoxPrize.ScoreBonus_3 :
					scoreBonus.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewScoreBonus");
				break;
				case UltimateMysteryBoxPrize.AreaSkip_3 :
					premiumPrizeAreaSkip.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewAreaSkip");
				break;
				case UltimateMysteryBoxPrize.Cutlasses_5 :
				case UltimateMysteryBoxPrize.Cutlasses_10 :
				case UltimateMysteryBoxPrize.Cutlasses_15 :
					regularPrizeCutlass.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewCutlass");
				break;
				case UltimateMysteryBoxPrize.Coins_2500 :
				case UltimateMysteryBoxPrize.Coins_5000 :
				case UltimateMysteryBoxPrize.Coins_7500 :
				case UltimateMysteryBoxPrize.Coins_10000 :
					premiumPrizeCoins.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewCoins");
				break;
				case UltimateMysteryBoxPrize.Coins_250000 :
					grandPrizeCoins.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewCoins");
				break;
				
				case UltimateMysteryBoxPrize.Ruby_3 :
					premiumPrizeRuby.SetActive(true);
					prizeText = amount + " " + Localization.instance.Get("mysteryBoxScreenViewRuby");
				break;				
				case UltimateMysteryBoxPrize.Treasure_1 :
					treasure1.SetActive(true);
					prizeText = Localization.instance.Get("treasureCoffee");
				break;
				case UltimateMysteryBoxPrize.Treasure_2 :
					treasure2.SetActive(true);
					prizeText = Localization.instance.Get("treasureSurfBoard");
				break;
				case UltimateMysteryBoxPrize.Treasure_3 :
					treasure3.SetActive(true);
					prizeText = Localization.instance.Get("treasureBowlingPin");
				break;
				case UltimateMysteryBoxPrize.Treasure_4 :
					treasure4.SetActive(true);
					prizeText = Localization.instance.Get("treasureBurger");
				break;
				case UltimateMysteryBoxPrize.Treasure_5 :
					treasure5.SetActive(true);
					prizeText = Localization.instance.Get("treasureGoldenTrophy");
				break;
				case UltimateMysteryBoxPrize.Treasure_6 :
					treasure6.SetActive(true);
					prizeText = Localization.instance.Get("treasureCupCake");
				break;
				case UltimateMysteryBoxPrize.Treasure_7 :
					treasure7.SetActive(true);
					prizeText = Localization.instance.Get("treasureTeddyBear");
				break;
				case UltimateMysteryBoxPrize.Treasure_8 :
					treasure8.SetActive(true);
					prizeText = Localization.instance.Get("treasureSunGlassess");
				break;
			}		
			prizeLabel.text = prizeText;
		}
		
		/// <summary>
		/// Award starts the local animation before telling the presentation. Continue closes
		/// without clearing the label here; Init clears it on the next enable.
		/// </summary>
		protected override void OnClick (GameObject hit)
		{
			if (hit == awardPrizeButton)
			{
				AwardPrize();
				presentation.AwardPrize();
			}
			if (hit == continueButton)
			{
				presentation.CloseScreen();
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
