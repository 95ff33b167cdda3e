/*
 * Persists the selected cutlass as a string and an owned flag per cutlass type. The selection is
 * cached and reloaded while the cache is null or empty, whereas ownership is read from the store
 * on every call.
 */
using UnityEngine;

namespace Services.PermanentData
{
	public class PlayerCutlassData	
	{
		const string PLAYER_CUTLASS_VALUE = "PlayerCutlassValue";
		const string PLAYER_CUTLASS_OWNED = "PlayerCutlassOwned";

		
		string _playerCutlass = string.Empty;
		
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}
		
		public string playerCutlass 
		{
			get
			{
				if(string.IsNullOrEmpty(_playerCutlass))
				{
					_playerCutlass = storeDataService.GetString(PLAYER_CUTLASS_VALUE);
				}
				return _playerCutlass;
			}
			set
			{
				storeDataService.SetString(PLAYER_CUTLASS_VALUE, value);
				_playerCutlass = value;
			}
		}
		
		public bool GetPlayerCutlassOwned(PlayerCutlassType cutlassType)
		{
			// The key is the prefix plus the type's name. Any non-zero stored value counts as
			// owned, and SetPlayerCutlassOwned only ever writes 1.
			bool val = storeDataService.GetInt(PLAYER_CUTLASS_OWNED + cutlassType.ToString()) != 0;
			return val;
		}
			
		public void SetPlayerCutlassOwned(PlayerCutlassType cutlassType)
		{	
			storeDataService.SetInt(PLAYER_CUTLASS_OWNED + cutlassType.ToString(), 1);
		}
	}
}
