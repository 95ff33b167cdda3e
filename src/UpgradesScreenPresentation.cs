/*
 * Opens the upgrades screen through ScreenModel on UPGRADES_SCREEN and logs an analytics event
 * each time. It deactivates that screen on the coins, mystery box, prizes, encyclopedia or menu
 * messages.
 */
using UnityEngine;
using System.Collections;
using IoC;

public class UpgradesScreenPresentation : IInitialize
{
    [Inject]
    public ScreenModel model { private get; set; }

	[Inject]
	public IAnalytics analytics {private get; set;}

    [Inject]
    public SceneModel sceneModel { private get; set; }

    public void OnInject()
    {
        Messenger.AddListener("UPGRADES_SCREEN", DisplayUpgradesScreen);
        Messenger.AddListener("GET_COINS_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("MYSTERY_BOX_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("MENU_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideUpgradesScreen);
        Messenger.AddListener("SCREENS_SET", CheckToOpen);
    }

    private void CloseMysteryBoxScreen()
    {
        Messenger.Broadcast("PLAY_MENU_MUSIC");
        DisplayUpgradesScreen();
    }
    
    private void DisplayUpgradesScreen()
    {
		
		analytics.LogEvent("UPGRADES_SCREEN");
        model.SetCurrentScreenActive(model.upgradesScreen);
    }

    private void HideUpgradesScreen()
    {
        model.upgradesScreen.SetActive(false);
    }

    private void CheckToOpen()
    {
        Coroutiner.StartCoroutine(CheckOpen());
    }

    /// <summary>
    /// Waits for the end of the frame after SCREENS_SET and opens upgrades when the scene window is
    /// PowerUps, the case in which MenuScreenPresentation hides itself.
    /// </summary>
    private IEnumerator CheckOpen()
    {
        yield return new WaitForEndOfFrame();
        if (sceneModel.sceneWindow == SceneWindow.PowerUps)
        {
            DisplayUpgradesScreen();
        }
    }
}
