/*
 * Shows native Android alerts through the Etcetera plugin and hands the clicked button's string to
 * one waiting callback. OnInject subscribes to the plugin's click event, and SCENE_CHANGE removes
 * that subscription.
 */
using System;
using UnityEngine;
using IoC;

public class NativeAlertAndroid : IInitialize, IShowAlert
{
	private Action<string> alertCallback;

	public void OnInject()
	{
		EtceteraAndroidManager.alertButtonClickedEvent += AlertButtonClicked;
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}

	public void Alert(string title, string message, string[] buttons, Action<string> callback = null)
	{
		// Only one callback is held, so a second Alert before a click replaces the first, which
		// then never runs.
		alertCallback = callback;

		// Only the first two buttons are shown; any further entries are ignored.
		if(buttons.Length > 1)
		{
			EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
		}
		else
		{
			EtceteraAndroid.showAlert(title, message, buttons[0]);
		}
	}

	public void FailPurchase()
	{
		string title = Localization.instance.Get("purchaseFailTitle");
		string message = Localization.instance.Get("purchaseFailBody");
		Alert(title, message, new string[]{Localization.instance.Get("ok")});
	}

	public void SuccessfulPurchase(Action<string> callback)
	{
		string title = Localization.instance.Get("purchaseSuccessTitle");
		string message = Localization.instance.Get("purchaseSuccessBody");
		Alert(title, message, new string[]{Localization.instance.Get("ok")}, callback);
	}

	private void AlertButtonClicked(string button)
	{
		// Cleared before the call, so a callback that opens another alert keeps that alert's new
		// callback.
		Action<string> callback = alertCallback;
		alertCallback = null;

		if(callback != null)
		{
			callback(button);
		}
	}

	private void CleanListeners()
	{
		EtceteraAndroidManager.alertButtonClickedEvent -= AlertButtonClicked;
	}
}
