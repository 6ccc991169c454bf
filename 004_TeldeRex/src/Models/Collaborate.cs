using System;
using Common.Services;

namespace TeldeRex.Models
{
    /// <summary>
    /// Instance form of the shared collaboration session (CollaborationCommon): Instance is the id of
    /// the project the session works on.
    /// </summary>
    public class Collaborate : global::Common.Services.ICollaborate
    {
        public int Instance { get { return CollaborationCommon.ProjectId; } set { CollaborationCommon.ProjectId = value; } }
       

        public void StartColaboration()
        {
            CollaborationCommon.StartColaboration(Instance);
        }

        public void FinishColaboration()
        {
            CollaborationCommon.FinishColaboration();
        }

        public void SaveProjectInDB(string projectId, Guid userId)
        {
            CollaborationCommon.SaveProjectInDB(int.Parse(projectId), userId, null, false);
        }
    }
}
