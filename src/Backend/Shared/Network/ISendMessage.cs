/*
 * Endpoint messages, optionally with JSON; the callback receives a success flag and reply.
 */
using System;

namespace Backend.Shared.Network
{
    public interface ISendMessage
    {
        void SendMessage(string json, string endPoint, Action<bool, string> callback);

        void SendMessage(string endPoint, Action<bool, string> callback);
    }
}
