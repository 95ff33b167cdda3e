using System;
using System.Collections;
using UnityEngine;

namespace Backend.Shared.Network
{
    /// <summary>
    /// Sends backend messages over HTTP: a JSON body is posted in the form field "json", a message without one is a
    /// GET. The callback gets whether the server answered without error, and the reply's text.
    /// </summary>
    public class SendMessageToServer : ISendMessage
    {
        public void SendMessage(string json, string endPoint, Action<bool, string> callback) {
            WWWForm form = new WWWForm();
            form.AddField("json", json);
            Coroutiner.StartCoroutine(WaitForReply(new WWW(ServerAddress.backend + endPoint, form), callback));
        }

        public void SendMessage(string endPoint, Action<bool, string> callback) {
            Coroutiner.StartCoroutine(WaitForReply(new WWW(ServerAddress.backend + endPoint), callback));
        }

        private IEnumerator WaitForReply(WWW www, Action<bool, string> callback) {
            yield return www;
            callback(www.error == null, www.text);
        }
    }
}
