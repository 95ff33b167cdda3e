/*
 * Shows and hides the purchase screen on messages, and also hides it when screens are first set.
 */
using UnityEngine;

public class PurchaseScreenPresentation: IoC.IInitialize
{
	
	[IoC.Inject]
	public ScreenModel model{ private get; set;}
		
	[IoC.Inject]
	public IAnalytics analytics{ private get; set;}

	#region IInitialize implementation
	public void OnInject()
	{
		Messenger.AddListener("DISPLAY_PURCHASE_SCREEN", this.DisplayScreen);
		Messenger.AddListener("HIDE_PURCHASE_SCREEN", this.HideScreen);
		Messenger.AddListener("SCREENS_SET", this.HideScreen);
	}
	#endregion

	
	private void DisplayScreen()
	{
		model.SetCurrentScreenActive(model.purchaseScreen);
	}
	
	private void HideScreen()
	{
		// Guards against the purchase screen not being assigned when SCREENS_SET or a hide message
		// arrives.
		if (model.purchaseScreen != null)
		{
			model.purchaseScreen.SetActive(false);
		}
	}
}
