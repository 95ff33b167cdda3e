/*
 * Windows Phone backend handler. After the shared injection setup it builds one
 * device-registration command and one Facebook query command. Each request then sets the command's
 * input property and runs it. The commands are reused across calls, so each call overwrites the
 * input of the previous one.
 */
using Backend;
using Backend.Shared;
using Backend.Shared.Model;
using Backend.Wp8.Commands;
using Backend.Wp8.Model;

namespace Backend.Ios
{
    public class BackendHandlerWindowsPhone : SharedBackendHandler, IoC.IInitialize
    {
        private WindowsPhoneRegisterDeviceDetailsCommand registerDeviceDetailsCommand;
        private WindowsPhoneFacebookQueryCommand windowsPhoneFacebookQueryCommand;

        public BackendHandlerWindowsPhone()
        {
        }

        public override void OnInject() {
            // The base setup runs first, which builds the weekly challenge command from the same
            // factory.
            base.OnInject();
            registerDeviceDetailsCommand = commandFactory.Build<WindowsPhoneRegisterDeviceDetailsCommand>();
            windowsPhoneFacebookQueryCommand = commandFactory.Build<WindowsPhoneFacebookQueryCommand>();
        }

        public override void RegisterDevice(Shared.Model.PushNotificationDeviceDetails deviceDetails) {
            // The input is assigned before Execute because the command reads it both when sending
            // and in its reply callback.
            registerDeviceDetailsCommand.deviceDetails = deviceDetails;
            registerDeviceDetailsCommand.Execute();
        }

        public override void FacebookQuery(FacebookQuery facebookQuery) {
            windowsPhoneFacebookQueryCommand.facebookQuery = facebookQuery;
            windowsPhoneFacebookQueryCommand.Execute();
        }
    }
}
