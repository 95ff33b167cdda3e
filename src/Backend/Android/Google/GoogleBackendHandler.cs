/*
 * Adds device registration to the shared backend for Google builds. OnInject builds one register
 * command, and RegisterDevice fills in that command's details and executes it, so OnInject must
 * have run first.
 */
using Backend.Android.Google.Commands;
using Backend.Shared;
using Backend.Shared.Model;
using IoC;

namespace Backend.Android.Google
{
	public class GoogleBackendHandler : SharedBackendHandler, IInitialize
	{
		private GoogleRegisterDeviceDetailsCommand registerDeviceDetailsCommand;

		public override void OnInject()
		{
			base.OnInject();
			registerDeviceDetailsCommand = commandFactory.Build<GoogleRegisterDeviceDetailsCommand>();
		}
		
		public override void RegisterDevice(PushNotificationDeviceDetails deviceDetails)
		{
			registerDeviceDetailsCommand.deviceDetails = deviceDetails;
			registerDeviceDetailsCommand.Execute();
		}
	}
}
