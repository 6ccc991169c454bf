/*
 * Holds the user name and project id from a "Connected" server call; both are fixed after
 * construction.
 */
using System;

namespace SignalRProxies
{
    public class ConnectedEventArgs:EventArgs
    {
        public ConnectedEventArgs(string userName, string projectId)
	    {
            UserName = userName;
            ProjectId = projectId;
	    }

        public String UserName { get; private set; }
        public String ProjectId { get; private set; }
   }
}
