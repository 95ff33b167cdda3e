/*
 * In-game HUD: keeps the coin, score, best score and multiplier labels in step with Messenger
 * updates, pulses the multiplier and coin icon with TweenScale, slides in an area counter banner
 * after each finished area, and raises pause messages. Start injects the models, fills the labels,
 * registers listeners and waits for GENERATE_INTRO_AREA before listening to COINS_UPDATE. Tween
 * chains loop by starting the next tween from onFinished callbacks, and canScaleCoinSprite lets
 * only one coin pop run at a time.
 */
using System.Collections;
using System;
using UnityEngine;

namespace View.GameScreen
{
	public class GameScreenView : MonoBehaviour
	{
		[IoC.Inject]
		public CoinsModel coinsModel { private get; set; }
		[IoC.Inject]
		public ScoreModel scoreModel { private get; set; }
		[IoC.Inject]
		public GameStateModel gameStateModel { private get; set; }
		[IoC.Inject]
		public PowerUpModel powerUpModel { private get; set; }
		[IoC.Inject]
		public TutorialModel tutorialModel { private get; set; }
		[IoC.Inject]
		public AreaModel areaModel { private get; set; }

		public GameObject coins;
		public GameObject score;
		public GameObject multiplier;
		public GameObject coinsSprite;
		public GameObject doubleCoinsSprite;
		public GameObject highScore;
		public GameObject areaCounterHolder;
		public GameObject areaCounterText;
		public GameObject multiplierBackplate;
		public GameObject pauseOverlay;
		public GameObject pauseButton;
		public GameObject debugButton;
		private UILabel coinsLabel;
		private UILabel scoreLabel;
		private UILabel highScoreLabel;
		private UILabel multiplierLabel;
		private UILabel areaCounterLabel;
		/// <summary>
		/// False while a coin pop tween is running; set back to true when its shrink finishes.
		/// </summary>
		private bool canScaleCoinSprite = true;
		/// <summary>
		/// Multiplier scale at setup; every pulse grows from and returns to this value, so an
		/// interrupted tween cannot change the resting size.
		/// </summary>
		private Vector3 multiplierRestScale;

		public void Start()
		{
			MonoInjection.Inject(this);
			SetUpLabels();
			Listeners();
			areaCounterHolder.SetActive(false);
			multiplierBackplate.SetActive(false);
			// The pause overlay starts shown and is only hidden by RESUME_GAME.
			pauseOverlay.SetActive(true);
			SetUpCoinSprite();
			// COINS_UPDATE is listened to only from here on; GameStarted also refreshes the label
			// once.
			Messenger.AddListener("GENERATE_INTRO_AREA", GameStarted);
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += new UIEventListener.VoidDelegate(OnClickDelegate);
		}

		private void SetUpLabels()
		{
			coinsLabel = coins.GetComponent<UILabel>();
			CoinsUpdate(coinsModel.sessionCoins);
			scoreLabel = score.GetComponent<UILabel>();
			ScoreUpdate(scoreModel.score);
			highScoreLabel = highScore.GetComponent<UILabel>();
			BestScoreUpdate(scoreModel.bestScore);
			multiplierLabel = multiplier.GetComponent<UILabel>();
			multiplierRestScale = multiplier.transform.localScale;
			MultiplierUpdate();
			areaCounterLabel = areaCounterText.GetComponent<UILabel>();
		}

		private void Listeners()
		{
			Messenger.AddListener<int>("SCORE_UPDATE", ScoreUpdate);
			Messenger.AddListener<int>("BEST_SCORE_UPDATE", BestScoreUpdate);
			Messenger.AddListener("COIN_COLLECTED", CoinCollected);
			Messenger.AddListener("MULTIPLIER_UPDATE", MultiplierUpdate);
			Messenger.AddListener("MISSION_COMPLETE", MultiplierUpdate);
			Messenger.AddListener("PLAYER_FINISH_MOVEMENT", AreaUpdated);
			Messenger.AddListener("POWER_UP_SINGLE_USE_SCORE_BONUS", ScoreBoosterUpdate);

			// RESUME_GAME and PAUSE_GAME toggle the pause overlay; BACK_BUTTON goes through the
			// same state check as the pause button.
			Messenger.AddListener("RESUME_GAME", DisplayPauseButton);
			Messenger.AddListener("PAUSE_GAME", HidePauseButton);
			Messenger.AddListener("BACK_BUTTON", PauseGame);

			Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE", ChangeLanguage);

		}

		private void GameStarted()
		{
			Messenger.AddListener<int>("COINS_UPDATE", CoinsUpdate);
			CoinsUpdate(coinsModel.sessionCoins);
		}

		private void HidePauseButton()
		{
			pauseOverlay.SetActive(true);
		}

		private void DisplayPauseButton()
		{
			pauseOverlay.SetActive(false);
		}

		private void SetUpCoinSprite()
		{
			if (coinsModel.doubleCoins)
			{
				coinsSprite.SetActive(false);
				doubleCoinsSprite.SetActive(true);
			}
			else
			{
				coinsSprite.SetActive(true);
				doubleCoinsSprite.SetActive(false);
			}
		}

		/// <summary>
		/// The argument is ignored and the label is read from the model; ScoreUpdate and
		/// BestScoreUpdate work the same way.
		/// </summary>
		private void CoinsUpdate(int value)
		{
			coinsLabel.text = coinsModel.sessionCoins.ToString();
		}

		private void ScoreUpdate(int value)
		{
			scoreLabel.text = scoreModel.score.ToString();
		}

		private void BestScoreUpdate(int value)
		{
			// The localized text is a format string whose {0} receives the best score;
			// ChangeLanguage calls this again to rebuild it.
			String format = Localization.instance.Get("gameScreenHighScore");
			highScoreLabel.text = String.Format(format, scoreModel.bestScore.ToString());
		}

		private void MultiplierUpdate()
		{
			string multiplier = "x" + scoreModel.GetScoreMultiplier();
			Color normalColor = TextColortUtil.ConvertColor(71, 208, 0);
			Color powerUpColor = new Color(1, .863f, .192f, 1);
			Color outlineNormal = TextColortUtil.ConvertColor(0, 87, 0);
			Color outlinePowerUp = TextColortUtil.ConvertColor(83, 37, 1);
			multiplierLabel.text = multiplier;
			// One colour pair is used when no multiplier power-up is in use, the other pair
			// otherwise.
			multiplierLabel.color = (powerUpModel.multiplier == PowerUpInUse.NotInUse) ? normalColor : powerUpColor;
			multiplierLabel.effectStyle = UILabel.Effect.Outline;
			multiplierLabel.effectColor = (powerUpModel.multiplier == PowerUpInUse.NotInUse) ? outlineNormal : outlinePowerUp;

			ScaleMultiplier();
		}

		private void ScoreBoosterUpdate()
		{
			multiplierBackplate.SetActive(true);

			// Starts from the value before the session booster was added. Example: multiplier 5
			// with booster 3 starts at 2, then Scale shows x3, x4 and x5 with one pulse each and
			// stops at 5.
			int currentMultiplier = scoreModel.GetScoreMultiplier() - scoreModel.GetScoreBoosterForSession();
			int maxValue = scoreModel.GetScoreMultiplier();

			Scale(currentMultiplier, maxValue);
		}

		/// <summary>
		/// Each call shows oldValue + 1, scales to 1.5 times the rest scale over 0.3 seconds and
		/// back, then calls itself; it ends once oldValue reaches maxValue.
		/// </summary>
		private void Scale(int oldValue, int maxValue)
		{
			if (oldValue < maxValue)
			{
				int currentValue = oldValue + 1;

				float scaleTo = 1.5f;
				Vector3 originalScale = multiplierRestScale;
				Vector3 newScale = new Vector3(originalScale.x * scaleTo, originalScale.y * scaleTo, originalScale.z);
				string multiplierValue = "x" + currentValue;
				multiplierLabel.text = multiplierValue;

				float time = .300f;
				TweenScale.Begin(multiplier, time, newScale).onFinished = (tween) =>
				{
					TweenScale.Begin(multiplier, time, originalScale).onFinished = (tweener) =>
					{
						Scale(currentValue, maxValue);
					};
				};
			}
		}

		/// <summary>
		/// Pulses over and over while no multiplier power-up is in use; the check runs at the start
		/// of each cycle, so a pulse already running finishes before the loop stops.
		/// </summary>
		private void ScaleMultiplier()
		{
			if (powerUpModel.multiplier == PowerUpInUse.NotInUse)
			{
				float scaleTo = 1.5f;
				Vector3 originalScale = multiplierRestScale;
				Vector3 newScale = new Vector3(originalScale.x * scaleTo, originalScale.y * scaleTo, originalScale.z);

				float time = .300f;
				TweenScale.Begin(multiplier, time, newScale).onFinished = (tween) =>
				{
					TweenScale.Begin(multiplier, time, originalScale).onFinished = (tweener) =>
					{
						ScaleMultiplier();
					};
				};
			}
		}

		private void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null && enabled)
			{
				GameObject go = UICamera.currentTouch.current;

				// Whenever buttons are pressed
				if (go == pauseButton)
				{
					PauseGame();
				}

				if (go == debugButton)
				{
				}
		
			}
		}

		private void PauseGame()
		{
			// No pause while already paused or after the run has finished.
			if (gameStateModel.state != GameState.Paused && gameStateModel.state != GameState.Finished)
			{
				Messenger.Broadcast("PAUSE_GAME");
				Messenger.Broadcast("GAMESCREEN_PAUSE");
			}

		}

		private void CoinCollected()
		{

			// Pops the visible coin icon to a fixed local scale of 70 and back over 0.1 seconds
			// each way; coins collected during a pop get no animation.
			if (canScaleCoinSprite)
			{
				float scaleTo = 70f;
				Vector3 scaleUp = new Vector3(scaleTo, scaleTo, 1f);
				GameObject sprite = coinsSprite.activeSelf ? coinsSprite : doubleCoinsSprite;
				Vector3 originalScale = sprite.transform.localScale;

				float time = .10f;
				TweenScale.Begin(sprite, time, scaleUp).onFinished = (tween) =>
				{
					TweenScale.Begin(sprite, time, originalScale).onFinished = (tweener) =>
					{
						canScaleCoinSprite = true;
					};
				};
			}

			// Reached whether or not a pop started, so the flag stays false until the running pop
			// ends.
			canScaleCoinSprite = false;
		}

		private void AreaUpdated()
		{
			// The banner is skipped during a coin area power-up, during the tutorial, and before
			// any area is complete.
			if (powerUpModel.coinArea == PowerUpInUse.NotInUse && !tutorialModel.playTutorial && areaModel.areasComplete > 0)
			{
				float holderY = areaCounterHolder.transform.localPosition.y;

				// Slides in from x = 140 to x = 0 at the current height, stays three seconds
				// through DisplayAreaCounter, then slides back and is deactivated.
				Vector3 startPos = new Vector3(140, holderY, 0);
				Vector3 pos = new Vector3(0, holderY, 0);
				areaCounterHolder.SetActive(true);
				areaCounterHolder.transform.localPosition = startPos;

				String format = Localization.instance.Get("gameScreenArea");
				areaCounterLabel.text = String.Format(format, areaModel.areasComplete.ToString());

				Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.AreaBannerAppear);

				var twpos = TweenPosition.Begin(areaCounterHolder, .25f, pos);
				twpos.method = UITweener.Method.EaseIn;
				twpos.onFinished = (tweener) =>
				{
					StartCoroutine(DisplayAreaCounter(startPos));
				};
			}
		}

		private IEnumerator DisplayAreaCounter(Vector3 startPos)
		{
			yield return new WaitForSeconds(3f);

			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.AreaBannerDisappear);

			TweenPosition.Begin(areaCounterHolder, .25f, startPos).onFinished = (tweener) =>
			{
				areaCounterHolder.SetActive(false);
			};
		}

		private void ChangeLanguage(LanguageType lang)
		{
			BestScoreUpdate(scoreModel.bestScore);
		}

		public void OnDisable()
		{
			// Hides the banner on disable, at whatever point its slide had reached.
			areaCounterHolder.SetActive(false);

			UIEventListener.Get(UICamera.genericEventHandler).onClick -= new UIEventListener.VoidDelegate(OnClickDelegate);
		}
	}
}
