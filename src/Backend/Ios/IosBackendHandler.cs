/*
 * iOS backend handler. It builds the iOS device-registration command once at injection and reuses
 * it for each RegisterDevice call. FacebookQuery keeps the base class's empty behaviour.
 */
using Backend;
using Backend.Shared;
using Backend.Shared.Model;
using Backend.Ios.Commands;

namespace Backend.Ios
{
    public class IosBackendHandler : SharedBackendHandler, IoC.IInitialize
    {
        private IosRegisterDeviceDetailsCommand registerDeviceDetailsCommand;

        public IosBackendHandler() {
        }

        public override void OnInject()  {
            // Base setup must run first so that the weekly challenge command is built too.
            base.OnInject();
            registerDeviceDetailsCommand = commandFactory.Build<IosRegisterDeviceDetailsCommand>();
        }

        public override void RegisterDevice(Shared.Model.PushNotificationDeviceDetails deviceDetails) {
            registerDeviceDetailsCommand.deviceDetails = deviceDetails;
            registerDeviceDetailsCommand.Execute();
        }
    }
}
