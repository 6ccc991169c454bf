/*
 * Carries one chat message text to MessageReceived handlers. The message can be set only through
 * the constructor.
 */
using System;

namespace Common.Services
{
    public class ChatMessageEventArgs:EventArgs
    {
        private string message;
        public ChatMessageEventArgs(string message)
        {
            this.Message = message;
        }
        public string Message
        {
            get { return message; }
            private set { message = value; }
        }
    }
}
