/*
 * Stores whether the tutorial should play, inverted so that 0 means play and 1 means skip.
 */
namespace Services.PermanentData
{
	public class TutorialData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string PLAY_TUTORIAL = "PLAY_TUTORIAL";

		private bool playTutorialDirty = true;

		private bool _playTutorial = true;

		/// <summary>
		/// Only a true, dirty cache reads the store, and a false value stays cached.
		/// </summary>
		public bool playTutorial
		{
			get
			{
				if(_playTutorial && playTutorialDirty)
				{
					_playTutorial = (storeDataService.GetInt(PLAY_TUTORIAL) == 0);
					playTutorialDirty = false;
				}
				return _playTutorial;
			}
			set
			{
				int save = value ? 0 : 1;
				storeDataService.SetInt(PLAY_TUTORIAL, save);
				_playTutorial = value;
				playTutorialDirty = true;
			}
		}
	}
}
