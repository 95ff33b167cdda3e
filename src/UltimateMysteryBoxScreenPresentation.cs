/*
 * Presents an opened ultimate mystery box: it shows the screen, pauses menu music, and exposes the
 * prize and its amount. Closing runs through CLOSE_ULTIMATE_MYSTERY_BOX_SCREEN, which broadcasts
 * CHECK_MYSTERY_BOX and then hides the screen.
 */
using UnityEngine;

public class UltimateMysteryBoxScreenPresentation: AbstractPresentation, IoC.IInitialize
{
	[IoC.Inject]
	public UltimateMysteryBoxModel ultimateMysteryBoxModel{ private get; set;}

	#region IInitialize implementation
	public void OnInject()
	{
		Messenger.AddListener("ULTIMATE_MYSTERY_BOX_SCREEN", this.DisplayScreen);
		Messenger.AddListener("CLOSE_ULTIMATE_MYSTERY_BOX_SCREEN", this.FinishUltimateMysteryBox);
		// Opening the prize list hides this screen; the list's back button shows it again.
		Messenger.AddListener("ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN", this.HideScreen);
	}
	#endregion

	protected override void SetScreen()
	{
		analyticsScreen = "ULTIMATE_MYSTERY_BOX_SCREEN";
		screen = screenModel.ultimateMysteryBoxScreen;
	}

	protected override void DisplayScreen()
	{
		Messenger.Broadcast("PAUSE_MENU_MUSIC");
		
		base.DisplayScreen();
	}

	private void FinishUltimateMysteryBox()
	{
		// The check is broadcast while this screen is still active, before HideScreen runs.
		Messenger.Broadcast("CHECK_MYSTERY_BOX");
		
		HideScreen();
	}

	public void ViewPrizes()
	{
		Messenger.Broadcast("ULTIMATE_MYSTERY_BOX_PRIZES_SCREEN");
	}
	
	public void AwardPrize()
	{
		Messenger.Broadcast("AWARD_ULTIMATE_MYSTERY_BOX_PRIZE");
	}
	
	public void CloseScreen()
	{
		// Menu music is not resumed here; the close message only reaches FinishUltimateMysteryBox.
		Messenger.Broadcast("CLOSE_ULTIMATE_MYSTERY_BOX_SCREEN");
	}
	
	public UltimateMysteryBoxPrize GetPrize()
	{
		return ultimateMysteryBoxModel.ultimateMysteryBoxPrize;
	}
	
	public int GetPrizeAmount()
	{
		// The model computes the amount from its current prize.
		return ultimateMysteryBoxModel.GetUltimateMysteryBoxTypeValue();
	}
}
