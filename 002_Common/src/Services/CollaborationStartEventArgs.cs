/*
 * Event data holding a project ID and a user GUID. Both are set by the constructor and, like
 * CollaborationCommandMessageEventArgs, stay publicly writable afterwards.
 */
using System;

namespace Common.Services
{
    public class CollaborationStartEventArgs:EventArgs
    {
        private int projectId;
        private Guid userId;
        public CollaborationStartEventArgs(int projectId,Guid userId)
        {
            this.ProjectId = projectId;
            this.UserId = userId;
        }
        public int ProjectId
        {
            get { return projectId; }
            set { this.projectId = value; }
        }
        public Guid UserId
        {
            get { return userId; }
            set { this.userId = value; }
        }
        
    }
}
