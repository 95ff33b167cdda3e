/*
 * Keeps the value of the last play-with-friends reminder in the injected store, loading it on
 * first read and writing every set through.
 */
namespace Services.PermanentData
{
	public class PlayWithFriendsReminderData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string LAST_PLAY_WITH_FRIENDS_REMINDER = "LAST_PLAY_WITH_FRIENDS_REMINDER";

		private int _lastPlayWithFriendsReminder;

		/// <summary>
		/// A zero cache reads the store again on every get.
		/// </summary>
		public int lastPlayWithFriendsReminder
		{
			get
			{
				if(_lastPlayWithFriendsReminder == 0)
				{
					_lastPlayWithFriendsReminder = storeDataService.GetInt(LAST_PLAY_WITH_FRIENDS_REMINDER);
				}
				return _lastPlayWithFriendsReminder;
			}
			set
			{
				storeDataService.SetInt(LAST_PLAY_WITH_FRIENDS_REMINDER, value);
				_lastPlayWithFriendsReminder = value;
			}
		}
	}
}
