/*
 * Event data pairing a project ID with a CommandMessage. Unlike ChatMessageEventArgs, both
 * properties have public setters, so a handler can change values that later handlers then see.
 */
using System;

namespace Common.Services
{
    public class CollaborationCommandMessageEventArgs:EventArgs
    {
        private int projectId;
        private CommandMessage message;
        public CollaborationCommandMessageEventArgs(int projectId,CommandMessage message)
        {
            this.ProjectId = projectId;
            this.Message = message;
        }
        public int ProjectId
        {
            get { return projectId; }
            set { this.projectId = value; }
        }
        public CommandMessage Message
        {
            get { return message; }
            set { this.message = value; }
        }
    }
}
