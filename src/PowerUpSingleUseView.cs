/*
 * Shows the single-use power-up buttons during a run, keeps their stock labels and grey overlays
 * in step with Messenger messages, and turns button taps into Messenger broadcasts. Start injects
 * the models and runs GameStarted, which registers the listeners and shows the area skip and score
 * bonus holders that have stock. Clear area, slow down and cutlass holders are shown through
 * AddInGamePowerUps once the tutorial is over, and after each removal of the start-of-run holders.
 * Every layout change ends in PositionGrid, which offsets the grid from one stored start position.
 * The grey overlays follow the powerUpInUse and coolDown flags through DisplayGreyOverlay.
 */
using UnityEngine;
using IoC;
using System.Collections;

public class PowerUpSingleUseView : MonoBehaviour
{
	/// <summary>
	/// Seconds over which ScaleBar shrinks each loading bar from its full height down to zero.
	/// </summary>
	private const int POWER_UP_TIME_BEFORE_REMOVE = 6;

	[IoC.Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[IoC.Inject]
	public TutorialModel tutorialModel { private get; set; }
	[IoC.Inject]
	public GameStateModel gameStateModel { private get; set; }
	[IoC.Inject]
	public AreaModel areaModel { private get; set; }

	public GameObject grid;

	public GameObject areaSkipButton;
	public GameObject areaSkipHolder;
	public GameObject areaSkipAmount;
	public GameObject areaSkipLoadingBar;

	public GameObject scoreBonusButton;
	public GameObject scoreBonusHolder;
	public GameObject scoreBonusAmount;
	public GameObject scoreBonusLoadingBar;

	public GameObject cutlassHolder;
	public GameObject cutlassGreyOverlay;
	public GameObject cutlassButton;
	public GameObject cutlassAmount;

	public GameObject slowDownButton;
	public GameObject slowDownGreyOverlay;
	public GameObject slowDownHolder;

	public GameObject clearAreaButton;
	public GameObject clearAreaGreyOverlay;
	public GameObject clearAreaHolder;

	private UILabel areaSkipLabel;
	private UILabel scoreBonusLabel;
	private UILabel cutlassLabel;

	/// <summary>
	/// Set by RemoveFromScreen; while true, AddStartGamePowerUps leaves the area skip and score
	/// bonus holders hidden.
	/// </summary>
	private bool dontShowShipOrScore = false;

	/// <summary>
	/// Full bar heights read once in GameStarted; ScaleBar always computes the shrinking height
	/// from these values, not from the current scale.
	/// </summary>
	private float areaSkipLoadingBarHeight;
	private float scoreBonusLoadingBarHeight;

	private bool coolDown = false;
	private bool gameStarted = false;
	private bool powerUpInUse = false;
	/// <summary>
	/// Cleared when slow down or clear area is used, so AddInGamePowerUps never shows that holder
	/// again for the life of this view.
	/// </summary>
	private bool canDisplaySlowdown = true;
	private bool canDisplayClearArea = true;

	private Vector3 startGridPosition;
	/// <summary>
	/// Time.time when GameStarted ran; ScaleBar measures elapsed seconds from here. Update does not
	/// scale bars before gameStarted is set, so the initial -1 is not used there.
	/// </summary>
	private float time = -1;

	public void Start()
	{
		MonoInjection.Inject(this);
		Debug.Log("PowerUpSingleUseView");
		GameStarted();
	}

	private void GameStarted()
	{
		Debug.Log("GameStarted");

		// Captured before any PositionGrid call, so every later offset starts from the same origin
		// instead of adding up.
		startGridPosition = grid.transform.localPosition;
		// Everything is hidden first so that only holders with stock are turned on by
		// AddStartGamePowerUps.
		HideButtons();

		gameStarted = true;
		dontShowShipOrScore = false;
		Listeners();
		SetUpLabels();
		DisplayGreyOverlay(true);
		AddStartGamePowerUps();

		// During the tutorial every holder is hidden again, including any just shown by
		// AddStartGamePowerUps.
		if (tutorialModel.playTutorial)
		{
			HideButtons();
		}

		areaSkipLoadingBarHeight = areaSkipLoadingBar.transform.localScale.y;
		scoreBonusLoadingBarHeight = scoreBonusLoadingBar.transform.localScale.y;
		time = Time.time;
	}

	public void OnEnable()
	{
		// OnEnable runs on every enable; OnDisable removes the same handler, so taps are only
		// handled while the view is enabled.
		UIEventListener.Get(UICamera.genericEventHandler).onClick += new UIEventListener.VoidDelegate(OnClickDelegate);
	}

	private void Listeners()
	{
		Messenger.AddListener("END_AREA_MOVEMENT", RemoveFromScreenListener);
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", StartMovement);
		Messenger.AddListener("POWER_UP_CUTLASS_FINISH", CutlassCoolDown);
		Messenger.AddListener("TUTORIAL_COMPLETED", TutorialComplete);
		Messenger.AddListener("POWER_UP_ACTIVATE", PowerUpInUse);
		// This view's own AreaSkip broadcast also lands here, so pressing area skip marks a
		// power-up as in use and greys the in-game buttons.
		Messenger.AddListener("POWER_UP_SINGLE_USE_AREA_SKIP", PowerUpInUse);
		Messenger.AddListener("POWER_UP_DEACTIVATE", PowerUpNotInUse);
		Messenger.AddListener("POWER_UP_SINGLE_USE_UPDATED", PowerUpAmountUpdated);
	}

	private void SetUpLabels()
	{
		areaSkipLabel = areaSkipAmount.GetComponent<UILabel>();
		scoreBonusLabel = scoreBonusAmount.GetComponent<UILabel>();
		cutlassLabel = cutlassAmount.GetComponent<UILabel>();
		UpdateLabels();
	}

	private void UpdateLabels()
	{
		areaSkipLabel.text = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip).ToString();
		scoreBonusLabel.text = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus).ToString();
		cutlassLabel.text = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas).ToString();
	}

	private void HideButtons()
	{
		areaSkipHolder.SetActive(false);
		scoreBonusHolder.SetActive(false);
		cutlassHolder.SetActive(false);
		clearAreaHolder.SetActive(false);
		slowDownHolder.SetActive(false);
	}

	/// <summary>
	/// Adds the start game power ups.
	/// </summary>
	/// If there is already a ship and score shown (dontShowShipOrScore), then don't add these.
	private void AddStartGamePowerUps()
	{
		// Starts at the grid's child count and drops by one for each holder turned on here;
		// PositionGrid turns what is left into an offset.
		int displayingCount = grid.transform.childCount;

		if (!dontShowShipOrScore)
		{
			if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip) > 0)
			{
				areaSkipHolder.SetActive(true);
				displayingCount--;
			}

			if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus) > 0)
			{
				scoreBonusHolder.SetActive(true);
				displayingCount--;
			}
		}

		PositionGrid(displayingCount);
	}

	private void AddInGamePowerUps()
	{
		// Only show clear area, slow down and cutlass power ups after the tutorial 
		if (!tutorialModel.playTutorial)
		{
			// Same counting as in AddStartGamePowerUps, but only the three in-game holders are
			// subtracted.
			int displayingCount = grid.transform.childCount;

			if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ClearArea) > 0 && canDisplayClearArea)
			{
				clearAreaHolder.SetActive(true);
				displayingCount--;
			}

			if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.SlowDown) > 0 && canDisplaySlowdown)
			{
				slowDownHolder.SetActive(true);
				displayingCount--;
			}

			if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas) > 0)
			{
				cutlassHolder.SetActive(true);
				displayingCount--;
			}

			PositionGrid(displayingCount);
		}
	}

	private void PositionGrid(int displayingCount)
	{
		grid.transform.localPosition = startGridPosition;
		UIGrid gridView = grid.GetComponent<UIGrid>();
		// Example: 5 children with 2 holders shown gives displayingCount 3; with cellWidth 100 the
		// grid moves 300 units right of the start position.
		float width = gridView.cellWidth * displayingCount;
		Vector3 gridPos = grid.transform.localPosition;
		grid.transform.localPosition = new Vector3(gridPos.x + width, gridPos.y, gridPos.z);
		gridView.Reposition();
	}

	private void TutorialComplete()
	{
		AddInGamePowerUps();
	}

	private void OnClickDelegate(GameObject obj)
	{
		// Reads the touched object from UICamera rather than the obj argument; the enabled check
		// skips taps while this component is disabled.
		if (UICamera.currentTouch.current != null && enabled)
		{
			GameObject go = UICamera.currentTouch.current;

			//Only allow powerup to be use if game isnt paused
			if (gameStateModel.state != GameState.Paused)
			{
				if (go == areaSkipButton)
				{
					AreaSkip();
				}

				if (go == scoreBonusButton)
				{
					ScoreBonus();
				}

				if (go == cutlassButton)
				{
					Cutlass();
				}

				if (go == slowDownButton)
				{
					SlowDown();
				}

				if (go == clearAreaButton)
				{
					ClearArea();
				}
			}
		}
	}

	private void AreaSkip()
	{
		Messenger.Broadcast("POWER_UP_SINGLE_USE_AREA_SKIP");
		RemoveFromScreen(false);
	}

	private void ScoreBonus()
	{
		Messenger.Broadcast("POWER_UP_SINGLE_USE_SCORE_BONUS");
		RemoveFromScreen(false);
	}

	private void Cutlass()
	{
		Messenger.Broadcast("POWER_UP_SINGLE_USE_CUTLASS");

		// Read after the broadcast; at zero or below, the holder is hidden and the grid laid out
		// again without it.
		int amount = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);

		if (amount <= 0)
		{
			cutlassHolder.SetActive(false);
			AddInGamePowerUps();
		}

		cutlassLabel.text = amount.ToString();
	}

	private void SlowDown()
	{
		Messenger.Broadcast("POWER_UP_SINGLE_USE_SLOW_DOWN");
		slowDownHolder.SetActive(false);
		canDisplaySlowdown = false;
		AddInGamePowerUps();
	}

	private void ClearArea()
	{
		Messenger.Broadcast("POWER_UP_CLEAR_CURRENT_AREA");
		clearAreaHolder.SetActive(false);
		canDisplayClearArea = false;
		AddInGamePowerUps();
	}

	/// <summary>
	/// Handler for END_AREA_MOVEMENT; passes true so the overlays may be cleared.
	/// </summary>
	private void RemoveFromScreenListener()
	{
		RemoveFromScreen(true);
	}

	/// <summary>
	/// Hides the start-of-run holders and blocks them through dontShowShipOrScore. Overlays are
	/// cleared only on the END_AREA_MOVEMENT path outside warp and daily challenge areas, and
	/// DisplayGreyOverlay still keeps them while a power-up is in use.
	/// </summary>
	private void RemoveFromScreen(bool hideCutlasssOverlay)
	{
		dontShowShipOrScore = true;
		areaSkipHolder.SetActive(false);
		scoreBonusHolder.SetActive(false);

		if (hideCutlasssOverlay &&
		    !areaModel.warpArea &&
		    !areaModel.dailyChallengeArea)
		{
			DisplayGreyOverlay(false);
		}

		AddInGamePowerUps();
	}

	/// <summary>
	/// The argument is ignored; any CLEAN_UP_AREA greys the in-game buttons.
	/// </summary>
	private void StartMovement(AllowDropCoins dropCoins)
	{
		DisplayGreyOverlay(true);
	}

	private void PowerUpInUse()
	{
		Debug.Log("powerUpInUse");
		powerUpInUse = true;
		DisplayGreyOverlay(true);	
	}

	private void PowerUpNotInUse()
	{
		Debug.Log("PowerUpNotInUse");
		powerUpInUse = false;
		// During the cutlass cooldown the overlays stay until CoolDown clears them.
		if (!coolDown)
		{
			DisplayGreyOverlay(false);
		}
	}

	private void CutlassCoolDown()
	{
		coolDown = true;
		StartCoroutine(CoolDown());
	}

	/// <summary>
	/// Slow down and clear area are ungreyed at once, while the cutlass overlay is left as it was
	/// for five seconds. The final DisplayGreyOverlay(false) has no effect if a power-up is in use
	/// by then.
	/// </summary>
	private IEnumerator CoolDown()
	{
		slowDownGreyOverlay.SetActive(false);
		clearAreaGreyOverlay.SetActive(false);
		yield return new WaitForSeconds(5f);
		coolDown = false;
		DisplayGreyOverlay(false);
	}

	/// <summary>
	/// true greys all three in-game buttons; false clears them only when no power-up is in use. In
	/// a boss area clear area stays greyed either way.
	/// </summary>
	private void DisplayGreyOverlay(bool value)
	{
		Debug.Log("DisplayGreyOverlay " + value);
		if (value)
		{
			cutlassGreyOverlay.SetActive(true);
			clearAreaGreyOverlay.SetActive(true);
			slowDownGreyOverlay.SetActive(true);
		}
		else
		{
			if (!powerUpInUse)
			{
				cutlassGreyOverlay.SetActive(false);
				clearAreaGreyOverlay.SetActive(false);
				slowDownGreyOverlay.SetActive(false);
			}
		}

		if (areaModel.bossArea)
		{
			clearAreaGreyOverlay.SetActive(true);
		}
	}

	public void Update()
	{
		if (gameStarted)
		{
			// Both the bar and its holder must be active; bars under hidden holders are not
			// scaled.
			if (areaSkipLoadingBar.activeSelf && areaSkipHolder.activeSelf)
			{
				ScaleBar(areaSkipLoadingBar, areaSkipLoadingBarHeight);
			}

			if (scoreBonusLoadingBar.activeSelf && scoreBonusHolder.activeSelf)
			{
				ScaleBar(scoreBonusLoadingBar, scoreBonusLoadingBarHeight);
			}
		}
	}

	private void ScaleBar(GameObject barUI, float heightScale)
	{
		// Linear in seconds since GameStarted: with a full height of 30, after 3 seconds the
		// height is 30 - (30 / 6) * 3 = 15, reaching 0 at 6 seconds.
		float newSize = heightScale - (heightScale / POWER_UP_TIME_BEFORE_REMOVE) * -(time - Time.time);
		Vector3 localScale = barUI.transform.localScale;
		barUI.transform.localScale = new Vector3(localScale.x, newSize, localScale.z);
		// Any height below 1, including negative values after six seconds, is replaced by 0.1.
		if (barUI.transform.localScale.y < 1)
		{
			barUI.transform.localScale = new Vector3(localScale.x, 0.1f, localScale.z);
		}
	}

	/// <summary>
	/// The cutlass holder is turned on here even during the tutorial, where AddInGamePowerUps does
	/// nothing.
	/// </summary>
	private void PowerUpAmountUpdated()
	{
		if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas) > 0)
		{
			cutlassHolder.SetActive(true);
		}

		AddInGamePowerUps();
		UpdateLabels();
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= new UIEventListener.VoidDelegate(OnClickDelegate);
	}
}
