/*
 * Backend calls: register a push device; get the weekly challenge's remaining time.
 */
namespace Backend
{
    public interface IBackend
    {
        void RegisterDevice(Shared.Model.PushNotificationDeviceDetails deviceDetails);

        void WeeklyChallengeGetRemainingTime();
    }
}
