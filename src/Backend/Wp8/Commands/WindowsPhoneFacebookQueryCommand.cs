/*
 * Serializes a Facebook query to JSON and posts it to the facebook/query endpoint. On success it
 * deserializes the reply as a FacebookQuery and broadcasts it under FACEBOOK_QUERY. The request is
 * sent on every Execute with no duplicate check, and facebookQuery must be set first.
 */
using Backend.Shared.Network;
using Backend;
using Pathfinding.Serialization.JsonFx;
using Backend.Shared.Model;
using Backend.Wp8.Model;

namespace Backend.Wp8.Commands
{
    public class WindowsPhoneFacebookQueryCommand : Command.ICommand
    {
        const string END_POINT = "facebook/query";

        public WindowsPhoneFacebookQueryCommand() {
        }

        [IoC.Inject]
        public ISendMessage sendMessage { private get; set; }

        public FacebookQuery facebookQuery { private get; set; }

        public void Execute() {
            var json = JsonWriter.Serialize(facebookQuery);
            sendMessage.SendMessage(json, END_POINT, Callback);
        }

        void Callback(bool success, string json)  {
            if(success) {
                // This local shadows the input property; it holds the server's reply, not the
                // query that was sent.
                Model.FacebookQuery facebookQuery = JsonReader.Deserialize<Model.FacebookQuery>(json);
                Messenger.Broadcast<Model.FacebookQuery>("FACEBOOK_QUERY", facebookQuery);
            }
        }
    }
}
