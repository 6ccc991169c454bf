/*
 * Carries one "CommandRecieved" server call to subscribers: project id, user name, a type string
 * and the raw command bytes, all set once by the constructor.
 */
using System;

namespace SignalRProxies
{
    public class CommandRecievedEventArgs:EventArgs
    {
        public CommandRecievedEventArgs(string projectId, string userName, string type, byte[] command)
	    {
            ProjectId = projectId;
            UserName = userName;
            Type = type;
            Command = command;
	    }

        public String ProjectId { get; private set; }
        public String UserName { get; private set; }
        public String Type { get; private set; }
        public Byte[] Command { get; private set; }
    }
}
