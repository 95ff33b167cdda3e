/*
 * Registers the device for Windows Phone push notifications. It serializes deviceDetails to the
 * wp8 endpoint unless the saved id matches, and saves the id after a successful reply so that
 * repeats are skipped.
 */
using Backend.Shared.Network;
using Backend;
using Pathfinding.Serialization.JsonFx;

namespace Backend.Wp8.Commands
{
    public class WindowsPhoneRegisterDeviceDetailsCommand : Command.ICommand
    {
        private const string END_POINT = "pushnotifications/device/wp8";

        public WindowsPhoneRegisterDeviceDetailsCommand() {
        }

        [IoC.Inject]
        public ISendMessage sendMessage { private get; set; }

        [IoC.Inject]
        public IPermanentDataService permanentDataService { private get; set; }

        public Shared.Model.PushNotificationDeviceDetails deviceDetails { private get; set; }

        public void Execute() {
            // Example: an empty saved id and a new id "x" sends the details. After success the
            // saved id is "x", and a second Execute with "x" sends nothing.
            if (string.IsNullOrEmpty(permanentDataService.pushNotificationDeviceId) || permanentDataService.pushNotificationDeviceId != deviceDetails.deviceId) {
                var json = JsonWriter.Serialize(deviceDetails);

                sendMessage.SendMessage(json, END_POINT, Callback);
            }
        }

        private void Callback(bool success, string json)  {
            if(success) {
                // A failed reply leaves the saved id unchanged, so the next Execute sends again.
                permanentDataService.pushNotificationDeviceId = deviceDetails.deviceId;
            }

        }
    }
}
