/*
 * NotifyMessageReceive wraps the given string in ChatMessageEventArgs and raises MessageReceived
 * with a null sender. It does nothing when no handler is attached.
 */
using System;

namespace Common.Services
{
    public class ChatService
    {
        public static event EventHandler<ChatMessageEventArgs> MessageReceived;

        private static void OnMessageReceived(ChatMessageEventArgs e)
        {
            if (MessageReceived != null)
                MessageReceived(null, e);
        }

        public static void NotifyMessageReceive(string message)
        {
            OnMessageReceived(new ChatMessageEventArgs(message));

        }
    }
}
