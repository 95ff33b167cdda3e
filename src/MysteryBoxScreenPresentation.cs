/// <summary>
/// Presents an opened mystery box: it shows the screen, pauses menu music, and exposes the prize
/// and its amount to the view. Buttons act only by broadcasting messages. Closing goes through
/// CLOSE_MYSTERY_BOX_SCREEN, which hides the screen and then asks for the next box check.
/// </summary>
public class MysteryBoxScreenPresentation: AbstractPresentation, IoC.IInitialize
{
	[IoC.Inject]
	public MysteryBoxModel mysteryBoxModel{ private get; set;}

	[IoC.Inject]
	public SceneModel sceneModel{ private get; set;}

	#region IInitialize implementation
	public void OnInject()
	{
		Messenger.AddListener("MYSTERY_BOX_SCREEN", this.DisplayScreen);
		// CloseScreen's broadcast comes back here, so hiding always runs through
		// FinishUltimateMysteryBox.
		Messenger.AddListener("CLOSE_MYSTERY_BOX_SCREEN", this.FinishUltimateMysteryBox);
		Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN", this.HideScreen);
	}
	#endregion

	protected override void SetScreen()
	{
		analyticsScreen = "MYSTERY_BOX";
		screen = screenModel.mysteryBoxScreen;
	}

	protected override void DisplayScreen()
	{
		Messenger.Broadcast("PAUSE_MENU_MUSIC");
		
		base.DisplayScreen();
	}

	private void FinishUltimateMysteryBox()
	{
		// Hides before broadcasting CHECK_MYSTERY_BOX, so any screen that check opens appears
		// after this one is gone.
		HideScreen();
		Messenger.Broadcast("CHECK_MYSTERY_BOX");
	}

	public void ViewPrizes()
	{
		Messenger.Broadcast("MYSTERY_BOX_PRIZES_SCREEN");
	}
	
	public void AwardPrize()
	{
		Messenger.Broadcast("AWARD_MYSTERY_BOX_PRIZE");
	}
	
	public void CloseScreen()
	{
		// Menu music only resumes when the box was opened in the main menu scene.
		if (sceneModel.currentScene == GameScenes.MainMenu)
		{
			Messenger.Broadcast("PLAY_MENU_MUSIC");
		}
		
		Messenger.Broadcast("CLOSE_MYSTERY_BOX_SCREEN");
	}
	
	public MysteryBoxPrize GetPrize()
	{
		return mysteryBoxModel.mysteryBoxPrize;
	}
	
	public int GetPrizeAmount()
	{
		// The amount comes from whichever prize field matches the prize type; any other type gives
		// 0.
		switch (mysteryBoxModel.mysteryBoxPrize.type)
		{
		case MysteryBoxType.regular: return mysteryBoxModel.GetMysteryBoxTypeValue(mysteryBoxModel.mysteryBoxPrize.regular);
		case MysteryBoxType.premium: return mysteryBoxModel.GetMysteryBoxTypeValue(mysteryBoxModel.mysteryBoxPrize.premium);
		case MysteryBoxType.grandPrize: return mysteryBoxModel.GetMysteryBoxTypeValue(mysteryBoxModel.mysteryBoxPrize.grandPrize);
		}
		
		return 0;
	}
}
