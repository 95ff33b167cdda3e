/*
 * Caches the chosen language and persists it as its integer enum value; the getter reads the store
 * whenever the cache equals LanguageType.None.
 */
using UnityEngine;

namespace Services.PermanentData
{
	public class LanguageData  {
		const string LANGUAGE = "languageValue";
		LanguageType _language;
		
		
		public IStoreDataService storeDataService
		{
			private get;
			set;
		}
		
		public LanguageType language 
		{
			get
			{
				if(_language != LanguageType.None)
				{
					return _language;
				}
				// The stored integer is cast directly to the enum, and a result of None makes the
				// next access read the store again.
				_language = (LanguageType)storeDataService.GetInt(LANGUAGE);
				return _language;
			}
			set
			{
				_language = value;
				storeDataService.SetInt(LANGUAGE, (int)value);
			}
		}
	}
}
