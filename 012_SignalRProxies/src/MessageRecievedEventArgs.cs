/*
 * Holds the sender's user name and message text from a "MessageRecieved" server call.
 */
using System;

namespace SignalRProxies
{
    public class MessageRecievedEventArgs:EventArgs
    {
        public MessageRecievedEventArgs(string userName, string message)
	    {
            UserName = userName;
            Message = message;
	    }

        public String UserName { get; private set; }
        public String Message { get; private set; }
    }
}
