using UnityEngine;

namespace Services.PermanentData
{
	/// <summary>
	/// The player's saved file is the engine's PlayerPrefs storage, which the store reads and writes;
	/// this build has no cloud copy to fetch or upload.
	/// </summary>
	public class SharedPlayerPrefs : IPlayerPrefs
	{
		public void Load()
		{
			GetFileData();
		}

		public virtual void Save()
		{
			PlayerPrefs.Save();
		}

		protected void GetFileData()
		{
			// PlayerPrefs loads its file on first use; no other saved copy exists to merge in.
		}

		protected void SaveFile()
		{
			PlayerPrefs.Save();
		}
	}
}
