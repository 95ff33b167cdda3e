/*
 * Drives the cutlass promotion pop-up, shown on its own screen event and hidden when the menu,
 * power-up or daily reward screen is requested. Buying broadcasts PURCHASE_CUTLASS with the chosen
 * cutlass; a CUTLASS_UNLOCKED event then switches to the menu screen.
 */
using UnityEngine;

public class PlayerCutlassPromotionalPopUpPresentation : AbstractPresentation, IoC.IInitialize
{
	[IoC.Inject] public PlayerCutlassModel playerCutlassModel { private get; set; }
	
	public void OnInject()
	{
		Messenger.AddListener(ScreenEvents.PLAYER_CUTLASS_PROMOTION_POP_UP, DisplayScreen);
		
		Messenger.AddListener(ScreenEvents.MENU_SCREEN, HideScreen);
		Messenger.AddListener(ScreenEvents.POWERUP_SCREEN, HideScreen);
		Messenger.AddListener(ScreenEvents.DAILY_REWARD, HideScreen);

		Messenger.AddListener<InternalPaymentDetails>(GameEvents.CUTLASS_UNLOCKED, PurchaseCutlass);
	}

	protected override void SetScreen()
	{
		analyticsScreen = ScreenEvents.PLAYER_CUTLASS_PROMOTION_POP_UP;
		screen = screenModel.playerCutlassPromotionalPopUp;
	}

	public void Close()
	{
		// Unhooking first means a cutlass unlock after the pop-up closes no longer sends the
		// player to the menu; the listener stays removed unless OnInject runs again.
		Messenger.RemoveListener<InternalPaymentDetails>(GameEvents.CUTLASS_UNLOCKED, PurchaseCutlass);
		Messenger.Broadcast(ScreenEvents.POWERUP_SCREEN);
	}

	public bool DoesOwnPlayerCutlass(PlayerCutlassType type)
	{
		// GetPlayerCutlass must return a cutlass for every type passed in, because the result is
		// dereferenced without a null check.
		PlayerCutlass cutlass = playerCutlassModel.GetPlayerCutlass(type);
		return cutlass.isOwned;
	}

	public string GetAmount(PlayerCutlassType type)
	{
		PlayerCutlass cutlass = playerCutlassModel.GetPlayerCutlass(type);
		return cutlass.cost.ToString();
	}

	public void BuyPlayerCutlass(PlayerCutlassType type)
	{
		PlayerCutlass cutlass = playerCutlassModel.GetPlayerCutlass(type);
		Messenger.Broadcast<PlayerCutlass>(GameEvents.PURCHASE_CUTLASS, cutlass);
	}

	private void PurchaseCutlass(InternalPaymentDetails details)
	{
		Messenger.Broadcast(ScreenEvents.MENU_SCREEN);
	}
}
