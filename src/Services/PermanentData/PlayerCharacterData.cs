/*
 * Persists the selected player character as a string and an owned flag per character type. The
 * selection is cached and re-read from the store while the cache is null or empty. Ownership is
 * read from the store on every call.
 */
using UnityEngine;

namespace Services.PermanentData
{	
	public class PlayerCharacterData	
	{
		const string PLAYER_CHARACTER_VALUE = "PlayerCharacterValue";
		internal const string PLAYER_CHARACTER_OWNED = "PlayerCharacterOwned";

		
		string _playerCharacter = string.Empty;

		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}
		
		public string playerCharacter 
		{
			get
			{
				if(string.IsNullOrEmpty(_playerCharacter))
				{
					_playerCharacter = storeDataService.GetString(PLAYER_CHARACTER_VALUE);
				}
				return _playerCharacter;
			}
			set
			{
				storeDataService.SetString(PLAYER_CHARACTER_VALUE, value);
				_playerCharacter = value;
			}
		}
		
		public bool GetPlayerCharacterOwned(PlayerCharacterType character)
		{
			bool val = storeDataService.GetInt(PLAYER_CHARACTER_OWNED + character.ToString()) != 0;
			return val;
		}
			
		public void SetPlayerCharacterOwned(PlayerCharacterType character)
		{	
			// Only ever writes 1, so ownership, once set, is not cleared by this class.
			storeDataService.SetInt(PLAYER_CHARACTER_OWNED + character.ToString(), 1);
		}
	}
}
