/*
 * Stores the music and sound-effect mute settings in the injected store, saving 1 for muted and 0
 * for not muted, and keeps a copy of each in memory.
 */
namespace Services.PermanentData
{
	public class AudioData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string MUTE_MUSIC = "MuteMusic"; 
		private const string MUTE_SOUND_EFFECTS = "MuteSoundEffects"; 

		private bool muteMusicDirty = true;
		private bool muteSoundEffectsDirty = true;

		private bool _muteMusic = false;
		private bool _muteSoundEffects = false;

		/// <summary>
		/// The store is read only while the cached value is false and marked dirty. The setter
		/// writes the store and marks the value dirty again, so a false value is reloaded on the
		/// next read, while a true value is returned without reading the store.
		/// </summary>
		public bool muteMusic
		{
			get
			{
				if(_muteMusic == false && muteMusicDirty)
				{
					_muteMusic = (storeDataService.GetInt(MUTE_MUSIC) != 0);
					muteMusicDirty = false;
				}
				return _muteMusic;
			}
			set
			{
				int save = value ? 1 : 0;
				storeDataService.SetInt(MUTE_MUSIC, save);
				_muteMusic = value;
				muteMusicDirty = true;
			}
		}

		public bool muteSoundEffects
		{
			get
			{
				if(_muteSoundEffects == false && muteSoundEffectsDirty)
				{
					_muteSoundEffects = (storeDataService.GetInt(MUTE_SOUND_EFFECTS) != 0);
					muteSoundEffectsDirty = false;
				}
				return _muteSoundEffects;
			}
			set
			{
				int save = value ? 1 : 0;
				storeDataService.SetInt(MUTE_SOUND_EFFECTS, save);
				_muteSoundEffects = value;
				muteSoundEffectsDirty = true;
			}
		}
	}
}
