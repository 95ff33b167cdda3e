/*
 * Game over screen: counts the score and session coins up from zero to their final values over
 * about two seconds, shows the areas and best values, the high score sprite and the double coins
 * button, and turns button taps into Messenger broadcasts. Start injects the models and fills the
 * labels through SetUp; Update drives the count-up only after labelsSetUp is set. Coin sounds are
 * spaced by soundtime, and the play button waits one frame before the scene-change broadcast.
 */
using System.Collections;
using UnityEngine;

namespace View.GameScreen.GameOverScreen
{
	public class GameOverScreenView : MonoBehaviour
	{
		const int COUNTER_SECONDS = 2;
		const int FRAMES_PER_SECOND = 60;

		[IoC.Inject]
		public AreaModel areaModel { private get; set; }
		[IoC.Inject]
		public ScoreModel scoreModel { private get; set; }
		[IoC.Inject]
		public CoinsModel coinsModel { private get; set; }

		public GameObject areasComplete;
		public GameObject bestAreasComplete;
		public GameObject score;
		public GameObject bestScore;
		public GameObject coinsInSession;
		public GameObject highScoreSprite;
		public GameObject doubleCoinsButton;
		public GameObject playButton;
		public GameObject postToFacebookButton;
		public GameObject postToTwitterButton;
		private UILabel areasCompleteLabel;
		private UILabel bestAreasCompleteLabel;
		private UILabel scoreLabel;
		private UILabel bestScoreLabel;
		private UILabel premiumCurrencyLabel;
		private UILabel coinsInSessionLabel;
		private UILabel coinsTotalLabel;
		/// <summary>
		/// Target for the coin count, copied once from coinsModel.sessionCoins in SetUp, so later
		/// changes to the model are not shown here.
		/// </summary>
		private int coinsInSessionCount;
		/// <summary>
		/// Float running values; the labels show them rounded up while counting.
		/// </summary>
		private float coinCount;
		private float scoreCount;
		private float soundtime;
		private bool labelsSetUp = false;

		public void Start()
		{
			MonoInjection.Inject(this);
			SetUp();
			soundtime = Time.realtimeSinceStartup;
		
			TopScoreTrophyPosition();
			DisplayDoubleCoins();

			PopingButtonUtil.Pop(playButton);
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += new UIEventListener.VoidDelegate(OnClickDelegate);
			DisplayDoubleCoins();
		}

		private void SetUp()
		{
			areasCompleteLabel = areasComplete.GetComponent<UILabel>();
			// Shows one fewer than the stored count; the best value below is shown the same way.
			areasCompleteLabel.text = (areaModel.areasComplete - 1).ToString();
		
			bestAreasCompleteLabel = bestAreasComplete.GetComponent<UILabel>();
			bestAreasCompleteLabel.text = (areaModel.highestAmountOfAreasComplete - 1).ToString();
		
			scoreCount = 0;
			scoreLabel = score.GetComponent<UILabel>();
			scoreLabel.text = scoreCount.ToString();

			bestScoreLabel = bestScore.GetComponent<UILabel>();
			bestScoreLabel.text = scoreModel.bestScore.ToString();

			coinCount = 0; 
			coinsInSessionCount = coinsModel.sessionCoins; 
			coinsInSessionLabel = coinsInSession.GetComponent<UILabel>();
			coinsInSessionLabel.text = coinCount.ToString();

			labelsSetUp = true;
		}

		public void Update()
		{
			if (labelsSetUp)
			{
				CountScoreUp();
				CountCoinsUp();
			}
		}

		private void CountScoreUp()
		{
			// If score count is less than score, increase
			if (scoreCount < scoreModel.score)
			{
				// The step is a fixed fraction of the final score, so the count rises linearly: a
				// score of 1200 gives 10 per frame and finishes in 120 frames.
				float incrimentValue = CalculateAmountPerFrame(scoreModel.score);

				scoreCount += incrimentValue;
				scoreLabel.text = Mathf.CeilToInt(scoreCount).ToString();
			}
		

			// If score count is greater than score, set it to the correct value
			if (scoreCount > scoreModel.score)
			{
				scoreCount = scoreModel.score;
				scoreLabel.text = scoreCount.ToString();
			}
		}

		private void CountCoinsUp()
		{

			// If coin count is less than coins in session, increase
			if (coinCount < coinsInSessionCount)
			{
				// Example: 50 coins gives about 0.42 per frame, raised to 1 below, so the count
				// takes 50 frames instead of 120.
				float incrimentValue = CalculateAmountPerFrame(coinsInSessionCount);

				// Make the coins go at least increment by 1
				if (incrimentValue < 1)
				{
					incrimentValue = 1;
				}

				coinCount += incrimentValue;
				coinsInSessionLabel.text = Mathf.CeilToInt(coinCount).ToString();

				//only play every .2 seconds
				float currentTime = Time.realtimeSinceStartup;
				float timeElapsed = currentTime - soundtime;
				// Uses real time since startup, so the 0.2 second spacing does not depend on
				// Time.timeScale.
				if (timeElapsed > 0.2f)
				{
					soundtime = Time.realtimeSinceStartup;
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Coin);
				}
			}

			// If coin count is greater than coins in session, set it to the correct value
			if (coinCount > coinsInSessionCount)
			{
				coinCount = coinsInSessionCount;
				coinsInSessionLabel.text = coinCount.ToString();
			}


		}

		/// <summary>
		/// value / COUNTER_SECONDS / FRAMES_PER_SECOND; the frame rate is fixed at 60 here, so at
		/// 30 frames per second the count takes about four seconds.
		/// </summary>
		private float CalculateAmountPerFrame(int value)
		{
			float countSeconds = (float)value / COUNTER_SECONDS;
			float inCrimentValue = countSeconds / FRAMES_PER_SECOND;

			return inCrimentValue;
		}

		private void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null && enabled)
			{
				GameObject go = UICamera.currentTouch.current;

				// Whenever buttons are pressed
				if (go == playButton)
				{
					Messenger.Broadcast("HIDE_BANNER_AD");
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.StartGameSound);
					// Started through Coroutiner rather than through this component.
					Coroutiner.StartCoroutine(GoToMenuLoadingScene());
				}


				if (go == postToFacebookButton)
				{
					Messenger.Broadcast<int>("POST_SCORE_TO_FACEBOOK_WALL", scoreModel.score);
				}

				if (go == postToTwitterButton)
				{
					Messenger.Broadcast<int>("POST_SCORE_TO_TWITTER", scoreModel.score);
				}

				if (go == doubleCoinsButton)
				{
					Messenger.Broadcast("DOUBLE_COINS_SCREEN");
				}

			}
		}

		private IEnumerator GoToMenuLoadingScene()
		{
			// Skip a frame so that the sound plays before the scene change (stops sound hiccups)
			yield return null;
			Messenger.Broadcast("GO_TO_MENU_LOADING_SCENE");
		}

		private void TopScoreTrophyPosition()
		{
			// The sprite is shown when the score equals or beats bestScore, which also covers a
			// score that has just become the best.
			if (scoreModel.score >= scoreModel.bestScore)
			{
				if (!highScoreSprite.activeSelf)
				{
					highScoreSprite.SetActive (true);
				}
			}
			else if (highScoreSprite.activeSelf)
			{
				highScoreSprite.SetActive (false);
			}
		}

		/// <summary>
		/// Also called from OnEnable, which Unity runs before Start, so coinsModel can still be
		/// unset the first time; the null check skips that call and Start repeats it. The button is
		/// only ever hidden here, never shown.
		/// </summary>
		private void DisplayDoubleCoins()
		{
			if (coinsModel != null)
			{
				if (coinsModel.doubleCoins)
				{
					doubleCoinsButton.SetActive(false);
				}
			}
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= new UIEventListener.VoidDelegate(OnClickDelegate);
		}

	}

}
