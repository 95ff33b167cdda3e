/// <summary>
/// Shows the mystery box prize list. Game time is frozen while the list is open and restored on
/// hide. The back button returns either to the buy screen or to the mystery box screen, depending
/// on where the player came from.
/// </summary>
public class MysteryBoxPrizesScreenPresentation: AbstractPresentation, IoC.IInitialize
{
	#region IInitialize implementation
	public void OnInject()
	{
		Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN", this.DisplayScreen);
		Messenger.AddListener("BUY_MYSTERY_BOX_SCREEN", this.HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN", this.HideScreen);
		Messenger.AddListener("MYSTERY_BOX_SCREEN", this.HideScreen);
	}
	#endregion

	protected override void SetScreen()
	{
		analyticsScreen = "MYSTERY_BOX_PRIZES";
		screen = screenModel.mysteryBoxPrizesScreen;
	}

	protected override void DisplayScreen()
	{
		// Time is frozen before the base display runs.
		UnityEngine.Time.timeScale = 0;
		
		base.DisplayScreen();
	}

	protected override void HideScreen()
	{
		// Restores normal speed; any hide path, including the broadcasts in BackButton, resets
		// timeScale to 1.
		UnityEngine.Time.timeScale = 1;
		
		base.HideScreen();
	}

	public void BackButton()
	{
		if (screenModel.previousScreen == screenModel.buyMysteryBox)
		{
			// Menu is shown before the buy screen is reopened; BUY_MYSTERY_BOX_SCREEN also hides
			// this screen through its listener.
			Messenger.Broadcast("MENU_SCREEN");
			Messenger.Broadcast("BUY_MYSTERY_BOX_SCREEN");
		}
		else
		{
			// This broadcast both reopens the box screen and hides this one.
			Messenger.Broadcast("MYSTERY_BOX_SCREEN");
		}
	}

}
