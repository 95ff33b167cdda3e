/*
 * Amazon backend handler whose RegisterDevice override does nothing with push device details.
 */
using UnityEngine;
using Backend.Shared;
using Backend.Shared.Model;

namespace Backend.Android.Amazon
{
	public class AmazonBackendHandler : SharedBackendHandler, IoC.IInitialize
	{	
		public override void RegisterDevice(PushNotificationDeviceDetails deviceDetails){
		}
	}
}
