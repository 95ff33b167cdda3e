/// <summary>
/// Shows the ultimate mystery box prize list. Game time is frozen while it is open and restored on
/// hide. Back reopens the ultimate box screen, which also hides this one.
/// </summary>
public class UltimateMysteryBoxPrizesScreenPresentation: AbstractPresentation, IoC.IInitialize
{
	#region IInitialize implementation
	public void OnInject()
	{
		Messenger.AddListener("ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN", this.DisplayScreen);
		Messenger.AddListener("ULTIMATE_MYSTERY_BOX_SCREEN", this.HideScreen);
	}
	#endregion

	protected override void SetScreen()
	{
		analyticsScreen = "ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN";
		screen = screenModel.ultimateMysteryBoxPrizesScreen;
	}

	protected override void DisplayScreen()
	{
		// Time stops before the base display runs; HideScreen sets it back to 1.
		UnityEngine.Time.timeScale = 0;
		
		base.DisplayScreen();
	}

	protected override void HideScreen()
	{
		UnityEngine.Time.timeScale = 1;
		
		base.HideScreen();
	}

	public void BackButton()
	{
		// The same message both reopens the box screen and, through this class's listener, hides
		// this list.
		Messenger.Broadcast("ULTIMATE_MYSTERY_BOX_SCREEN");
	}

}
