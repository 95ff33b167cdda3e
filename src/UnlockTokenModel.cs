/*
 * Reads and adjusts unlock token counts stored through permanentDataService.
 */
using UnityEngine;
using IoC;

public class UnlockTokenModel
{
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public int GetUnlockTokens(UnlockToken token) { return permanentDataService.GetUnlockTokens(token); }
	
	/// <summary>
	/// Reads the current count, adds the value and writes the result back; for example, 5 tokens
	/// plus 3 stores 8. The decrease method subtracts the same way.
	/// </summary>
	public void IncreaseCharacterTokens(UnlockToken token, int value) {
		int newValue = GetUnlockTokens(token) + value;
		permanentDataService.SetUnlockTokens(token, newValue);
	}
	public void DecreaseCharacterTokens(UnlockToken token, int value) {
		int newValue = GetUnlockTokens(token) - value;
		permanentDataService.SetUnlockTokens(token, newValue);
	}
}
