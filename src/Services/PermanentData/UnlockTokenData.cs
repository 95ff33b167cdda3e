/*
 * Caches and persists an unlock-token count per token, stored under the token's enum name with no
 * prefix. Each count is loaded from the store on first read and written through on every set.
 */
using System.Collections.Generic;

namespace Services.PermanentData
{
	public class UnlockTokenData
	{
		Dictionary<string, int> characterTokens = new Dictionary<string, int>();
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}
		
		public void SetUnlockTokens(UnlockToken token, int amount)
		{
			string val = token.ToString();
			
			characterTokens[val] = amount;
			// Writes the value just cached, so the cache and the store agree after the call.
			storeDataService.SetInt(val, characterTokens[val]);
		}
		
		public int GetUnlockTokens(UnlockToken token)
		{
			string tokenName = token.ToString();
			
			if(characterTokens.ContainsKey(tokenName))
			{
				return characterTokens[tokenName];
			}
			
			int amount = storeDataService.GetInt(tokenName);
			characterTokens[tokenName] = amount;
			return amount;
		}
	}
}
