/*
 * Runs the main menu screen. On injection it subscribes to the screen messages that show or hide
 * the menu and to gameplay and pause events that refresh bound view properties, then reads the
 * new-content flags the view shows on its buttons. The view calls the public methods, which
 * broadcast the message for the chosen screen and count the press; that count decides when a
 * return to the menu also requests an interstitial advert. Assigning playerCharacter parents the
 * in-game player under that object and, over the next frames, attaches the cutlass and sets the
 * player's layer.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Holoville.HOTween;

public class MenuScreenPresentation : AbstractPresentation, IInitialize
{
    private GameObject _playerCharacter;

    [Inject]
    public MenuScreenModel menuScreenModel { private get; set; }

    [Inject]
    public MissionModel missionModel { private get; set; }

    [Inject]
    public PlayerModel playerModel { private get; set; }

    [Inject]
    public ScoreModel scoreModel { private get; set; }

    [Inject]
    public SceneModel sceneModel { private get; set; }

    [Inject]
    public IShowAlert showAlert { private get; set; }

    [Inject]
    public DailyChallengeModel dailyChallengeModel { private get; set; }

    [Inject]
    public Models.Adverts.AdvertModel advertModel { private get; set; }

    [Inject]
    public IWatchVideoAdvert watchVideoAdvert { private get; set; }

    /// <summary>
    /// Read by the menu view to mark buttons as new; in this class they are set only in
    /// GetButtonViewed during OnInject and are not refreshed afterwards.
    /// </summary>
    public bool freeCoinNewContent;
    public bool playerCharacterNewContent;
    public bool cutlassNewContent;
    public bool dailyChallengeNewContent;
    public bool treasureNewContent;
    public bool upgradesNewContent;

    /// <summary>
    /// Counts menu navigation presses since this presentation was created; it is never reset, and
    /// DisplayScreen uses whether it is even to pace interstitials.
    /// </summary>
    private int buttonPressCount;
    /// <summary>
    /// Property names passed to the inherited UpdateProperty when the mission set or the free-ruby
    /// state changes.
    /// </summary>
    public readonly string missionSetPropertyChanged = "missionSetPropertyChanged";
    public readonly string freeRubyPropertyChanged = "freeRubyPropertyChanged";

    /// <summary>
    /// Write-only: assigning the player anchor immediately reparents the player through
    /// DisplayPlayer.
    /// </summary>
    public GameObject playerCharacter
    {
        set
        {
            _playerCharacter = value;
            DisplayPlayer();
        }
    }

    /// <summary>
    /// Listeners are registered first; GetButtonViewed then reads the saved flags once.
    /// </summary>
    public void OnInject()
    {
        DisplayOrHide();
        PresentationEvents();
        GetButtonViewed();
    }

    protected override void SetScreen()
    {
        analyticsScreen = "MENU_SCREEN";
        screen = screenModel.menuScreen;
    }

    private void DisplayOrHide()
    {
        // The menu shows on its own message or when the mystery box screen closes, and hides
        // whenever one of the other listed screen messages is broadcast.
        Messenger.AddListener("MENU_SCREEN", DisplayScreen);
        Messenger.AddListener("CLOSE_MYSTERY_BOX_SCREEN", DisplayScreen);
        Messenger.AddListener("MENU_SCREEN_ADVERT", DisplayWithAdvert);
        Messenger.AddListener("GET_COINS_SCREEN", HideScreen);
        Messenger.AddListener("GET_FREE_COINS_SCREEN", HideScreen);
        Messenger.AddListener("UPGRADES_SCREEN", HideScreen);
        Messenger.AddListener("CHARACTER_SELECT_SCREEN", HideScreen);
        Messenger.AddListener("CUTLASS_SELECT_SCREEN", HideScreen);
        Messenger.AddListener("DAILY_CHALLENGE_SCREEN", HideScreen);
        Messenger.AddListener("TREASURE_SCREEN", HideScreen);
        Messenger.AddListener("SETTINGS", HideScreen);
        Messenger.AddListener("ABOUT_US_SCREEN", HideScreen);
        Messenger.AddListener("POWERUP_SCREEN", HideScreen);
        Messenger.AddListener("WEEKLY_CHALLENGE_SCREEN", HideScreen);
        Messenger.AddListener("MYSTERY_BOX_SCREEN", HideScreen);
        Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN", HideScreen);
        Messenger.AddListener("TREASURE_SCREEN", HideScreen);
    }

    /// <summary>
    /// Always requests an interstitial, then runs DisplayScreen, which requests another when the
    /// press count is even and positive.
    /// </summary>
    private void DisplayWithAdvert()
    {
        Messenger.Broadcast("INTERSTITAL");
        DisplayScreen();
    }

    /// <summary>
    /// Requests an interstitial only when buttonPressCount is positive and even: after one press
    /// none, after two presses one, after three none, after four one. The base DisplayScreen then
    /// shows the menu.
    /// </summary>
    protected override void DisplayScreen()
    {
        Debug.Log("buttonPressCount " + buttonPressCount);
        if (buttonPressCount % 2 == 0 && buttonPressCount > 0)
        {
            Messenger.Broadcast("INTERSTITAL");
        }

        base.DisplayScreen();
    }

    private void PresentationEvents()
    {
        Messenger.AddListener("MISSION_COMPLETE", MissionComplete);
        Messenger.AddListener("PLAYER_CREATED", DisplayPlayer);
        Messenger.AddListener("SCREENS_SET", CheckToClose);
        // A BACK_BUTTON message opens the quit confirmation.
        Messenger.AddListener("BACK_BUTTON", BackButton);

        Messenger.AddListener("DISPLAY_MENU_ADVERT_RUBY", UpdateFreeRuby);
        Messenger.AddListener("HIDE_MENU_ADVERT_RUBY", UpdateFreeRuby);
        // The free-ruby property is announced again when the menu ruby advert is shown or hidden
        // and after a resume from pause.
        Messenger.AddListener("APPLICATION_PAUSE_RESUME", UpdateFreeRuby);
    }

    private void CheckToClose()
    {
        Coroutiner.StartCoroutine(CheckClose());
    }

    /// <summary>
    /// Waits until the end of the frame after SCREENS_SET, then hides the menu if the scene window
    /// is PowerUps; UpgradesScreenPresentation makes the same check to open itself.
    /// </summary>
    private IEnumerator CheckClose()
    {
        yield return new WaitForEndOfFrame();
        if (sceneModel.sceneWindow == SceneWindow.PowerUps)
        {
            HideScreen();
        }
    }

    private void MissionComplete()
    {
        UpdateProperty(missionSetPropertyChanged);
    }

    /// <summary>
    /// Runs from the playerCharacter setter and on PLAYER_CREATED, and does nothing until the
    /// setter has supplied an anchor. The player is parented to the anchor with local position and
    /// rotation reset to zero and scale set to one.
    /// </summary>
    private void DisplayPlayer()
    {
        if (_playerCharacter != null)
        {
            playerModel.playerInGame.transform.parent = _playerCharacter.transform;
            playerModel.playerInGame.transform.localPosition = Vector3.zero;
            playerModel.playerInGame.transform.localScale = Vector3.one;
            playerModel.playerInGame.transform.localEulerAngles = Vector3.zero;

            playerModel.playerInGame.SetActive(true);
            Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.MenuIdle);
            Coroutiner.StartCoroutine(CutlassHand());
            
        }
    }

    /// <summary>
    /// Null objects and children are skipped; the layer is applied depth first to the whole
    /// hierarchy.
    /// </summary>
    private void SetLayerRecursively(GameObject obj, int newLayer)
    {
        if (null == obj)
            return;
        obj.layer = newLayer;
        foreach (Transform child in obj.transform)
        {
            if (null == child)
                continue;
            SetLayerRecursively(child.gameObject, newLayer);
        }
    }

    /// <summary>
    /// Spreads the setup over frames: the cutlass is requested one frame-end after the player is
    /// shown, and the layer is set one frame-end after that, so objects attached under the player
    /// by then are included in the recursive change.
    /// </summary>
    private IEnumerator CutlassHand()
    {
        yield return new WaitForEndOfFrame(); 
        Messenger.Broadcast<GameObject>("CUTLASS_HAND", playerModel.playerInGame);
        Coroutiner.StartCoroutine(SetPlayerLayer());
    }

    private IEnumerator SetPlayerLayer()
    {
        yield return new WaitForEndOfFrame();
        SetLayerRecursively(playerModel.playerInGame, 11); 
    }

    /// <summary>
    /// The free-coin and upgrades flags are always false; reading the others through
    /// MenuScreenModel may retire expired new flags as a side effect.
    /// </summary>
    private void GetButtonViewed()
    {
        freeCoinNewContent = false;
        playerCharacterNewContent = menuScreenModel.GetMenuButtonNewContent(MenuScreenButtonTypes.PlayerCharactersV152);
        cutlassNewContent = menuScreenModel.GetMenuButtonNewContent(MenuScreenButtonTypes.CutlassV130);
        dailyChallengeNewContent = !dailyChallengeModel.CollectedAllDailyPieces();
        treasureNewContent = menuScreenModel.GetMenuButtonNewContent(MenuScreenButtonTypes.TreasureV130);
        upgradesNewContent = false;
    }

    private void UpdateFreeRuby()
    {
        UpdateProperty(freeRubyPropertyChanged);
    }

    #region functions called from menu

    /// <summary>
    /// Navigation methods call this after their broadcast, so the next DisplayScreen sees the new
    /// count.
    /// </summary>
    public void MenuButtonPress()
    {
        buttonPressCount++;
    }

    /// <summary>
    /// Re-sends the idle animation and cutlass messages at once, without the frame delays
    /// DisplayPlayer uses, and also asks for the pistol.
    /// </summary>
    public void PirateSetUp()
    {
        Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.MenuIdle);
        Messenger.Broadcast<GameObject>("CUTLASS_HAND", playerModel.playerInGame);
        Messenger.Broadcast("SHOW_PISTOL");
    }

	public string GetHighScore()
	{
		// Returns the localized label and the best score on separate lines.
		return Localization.instance.Get("menuScreenHighScore") + "\n" + scoreModel.bestScore.ToString();
	}

    public bool DisplayFreeCoinsButton()
    {
        return !BuildVersion.IsTencentPlatform();
    }

    public string GetMissionSet()
    {
        string missionString = Localization.instance.Get("menuScreenMissionSet");
        // One is added to missionSetPosition, so position 0 is shown as set 1.
        return missionString + " " + (missionModel.missionSetPosition + 1).ToString();
    }

    public void StartGame()
    {
        Messenger.Broadcast("POWERUP_SCREEN");
        MenuButtonPress();
    }

	/// <summary>
	/// The title string is passed as both title and message. Labels are ordered cancel then quit,
	/// and the callback quits only when the returned label equals the quit text; any other result
	/// does nothing.
	/// </summary>
	public void BackButton()
	{
		string title = Localization.instance.Get("quitScreenTitle");
		string cancelString = Localization.instance.Get("quitScreenCancel");
		string yes = Localization.instance.Get("quitScreenQuit");

		string[] buttonLabels = new string[]{ cancelString, yes };
		showAlert.Alert(title, title, buttonLabels,
         delegate(string str)
         {
             if (str == yes)
             {
                 Application.Quit();
             }
         });
	}

    public void GoalScreen()
    {
        Messenger.Broadcast("GOALS_SCREEN");
        MenuButtonPress();
    }

    public void FreeCoinsScreen()
    {
        Messenger.Broadcast("GET_FREE_COINS_SCREEN");
        MenuButtonPress();
    }

    public void UpgradesScreen()
    {
        Messenger.Broadcast("UPGRADES_SCREEN");
        MenuButtonPress();
    }

    public void CharacterSelectScreen()
    {
        Messenger.Broadcast("CHARACTER_SELECT_SCREEN");
        MenuButtonPress();
    }

    public void CutlassSelectScreen()
    {
        Messenger.Broadcast("CUTLASS_SELECT_SCREEN");
        MenuButtonPress();
    }

    public void CoinsScreen()
    {
        // The position is set on ScreenModel before the broadcast, so it is already in place when
        // the coins screen is shown.
        screenModel.getCoinsScreenXpos = -350;
        Messenger.Broadcast("GET_COINS_SCREEN");
        MenuButtonPress();
    }

    public void DailyChallenge()
    {
        Messenger.Broadcast("DAILY_CHALLENGE_SCREEN");
        MenuButtonPress();
    }

    public void TreasureScreen()
    {
        Messenger.Broadcast("TREASURE_SCREEN");
        MenuButtonPress();
    }

    public void WeeklyChallengeScreen()
    {
        Messenger.Broadcast("WEEKLY_CHALLENGE_SCREEN");
        MenuButtonPress();
    }

    public void BuyMysteryBoxScreen()
    {
        Messenger.Broadcast("BUY_MYSTERY_BOX_SCREEN");
        MenuButtonPress();
    }

    /// <summary>
    /// The video provider must report a video as available and AdvertModel must allow the menu ruby
    /// advert; when no video is available the method returns false without consulting AdvertModel.
    /// </summary>
    public bool DisplayFreeRuby()
    {
        if(!watchVideoAdvert.IsVideoAvailable()){
            return false;
        }
        return advertModel.displayMenuRubyAdvert;
    }

    public void FreeRubyButton()
    {
        // Does not call MenuButtonPress, so it never advances the interstitial pacing.
        Messenger.Broadcast<VideoAdvertType>("WATCH_VIDEO", VideoAdvertType.FREE_RUBY);
    }

    #endregion
}
