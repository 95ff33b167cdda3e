/*
 * Base class for the platform backend handlers. On injection it builds the weekly challenge
 * command that every platform shares. FacebookQuery is a no-op that subclasses can override, and
 * each platform must supply RegisterDevice.
 */
using Backend;

namespace Backend.Shared
{
    public abstract class SharedBackendHandler : IoC.IInitialize, IBackend
    {
        private Command.ICommand weeklyChallengeGetRemainingTimeCommand;

        protected SharedBackendHandler() {
        }

        [IoC.Inject]
        public Command.ICommandFactory commandFactory { protected get; set; }

        public virtual void OnInject() {
            weeklyChallengeGetRemainingTimeCommand = commandFactory.Build<Commands.WeeklyChallengeGetRemainingTimeCommand>();
        }

        public virtual void FacebookQuery(Wp8.Model.FacebookQuery facebookQuery) {
        }

        public abstract void RegisterDevice(Model.PushNotificationDeviceDetails deviceDetails);

        public void WeeklyChallengeGetRemainingTime() {
            // The command field is set only in OnInject, so calling this earlier dereferences
            // null.
            weeklyChallengeGetRemainingTimeCommand.Execute();
        }
    }

}
