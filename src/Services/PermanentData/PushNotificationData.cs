/*
 * Caches the push-notification device id, reading the store while the cached string is null or
 * empty and writing every set through.
 */
namespace Services.PermanentData
{
	public class PushNotificationData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string PUSH_NOTIFICATION_DEVICE_ID = "PushNotificationDeviceId";

		private string _pushNotificationDeviceId = string.Empty;

		/// <summary>
		/// Assigning an empty string or null makes the next get read the store again.
		/// </summary>
		public string pushNotificationDeviceId
		{
			get
			{
				if(string.IsNullOrEmpty(_pushNotificationDeviceId))
				{
					_pushNotificationDeviceId = storeDataService.GetString(PUSH_NOTIFICATION_DEVICE_ID);
				}
				return _pushNotificationDeviceId;
			}
			set
			{
				storeDataService.SetString(PUSH_NOTIFICATION_DEVICE_ID, value);
				_pushNotificationDeviceId = value;
			}
		}
	}
}
