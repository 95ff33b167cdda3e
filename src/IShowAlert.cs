using System;

public interface IShowAlert
{
	/// <summary>
	/// Shows a native alert; callback gets the label of the button pressed.
	/// </summary>
	void Alert(string title, string message, string[] buttons, Action<string> callback = null);

	void FailPurchase();

	void SuccessfulPurchase(Action<string> callback);
}
