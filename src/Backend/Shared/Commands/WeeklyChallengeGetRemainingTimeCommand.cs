/*
 * Asks the server for the weekly challenge's remaining time with a request that has no body. On
 * success it deserializes the reply into WeeklyChallengeTimeRemaining and broadcasts it on the
 * weekly challenge timestamp message. On failure nothing is broadcast, so listeners keep whatever
 * value they had.
 */
using Backend.Shared.Network;
using Backend;
using Pathfinding.Serialization.JsonFx;
using Backend.Shared.Model;

namespace Backend.Shared.Commands
{
    public class WeeklyChallengeGetRemainingTimeCommand : Command.ICommand
    {
        private const string END_POINT = "/weeklychallenge/getremainingtime";

        public WeeklyChallengeGetRemainingTimeCommand()
        {
        }

        [IoC.Inject]
        public ISendMessage sendMessage { private get; set; }

        [IoC.Inject]
        public IPermanentDataService permanentDataService { private get; set; }

        public void Execute()
        {
            // Uses the SendMessage overload that takes no JSON body, only the endpoint and the
            // callback.
            this.sendMessage.SendMessage(WeeklyChallengeGetRemainingTimeCommand.END_POINT, this.Callback);
        }

        public void Callback(bool success, string json)
        {
            if (success)
            {
                // A reply that fails to parse throws here, before the broadcast.
                WeeklyChallengeTimeRemaining weeklyChallengeTimeRemaining = JsonReader.Deserialize<WeeklyChallengeTimeRemaining>(json);
                Messenger.Broadcast<WeeklyChallengeTimeRemaining>("WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP", weeklyChallengeTimeRemaining);
            }
        }
    }
}
