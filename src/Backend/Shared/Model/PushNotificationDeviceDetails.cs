/*
 * Data sent when registering a device for push notifications: the device id, which the register
 * commands compare with the stored id, and a language string.
 */
namespace Backend.Shared.Model
{

    public class PushNotificationDeviceDetails
    {
        public PushNotificationDeviceDetails() {
        }

        public PushNotificationDeviceDetails(string deviceId, string language) {
            this.deviceId = deviceId;
            this.language = language;
        }

        public string deviceId { get; set; }

        public string language { get; set; }
    }

}
