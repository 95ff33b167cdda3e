/*
 * Amazon player prefs: file data is read once per process on first injection, and Save writes the
 * file.
 */
using IoC;
using UnityEngine;

namespace Services.PermanentData
{
	public class PlayerPrefsAmazon : SharedPlayerPrefs, IInitialize
	{

		private static bool init = false;

		public void OnInject()
		{
			if(!init)
			{
				init = true;
				GetFileData();
			}
		}

		public override void Save()
		{
			SaveFile();
		}

	}
}
