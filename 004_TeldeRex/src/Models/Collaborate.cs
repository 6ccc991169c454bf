using System;

namespace TeldeRex.Models
{
    /// <summary>
    /// Every member throws NotImplementedException.
    /// </summary>
    public class Collaborate : global::Common.Services.ICollaborate
    {
        public int Instance { get{ throw new NotImplementedException();} set{ throw new NotImplementedException();} }
       

        public void StartColaboration()
        {
            throw new NotImplementedException();
        }

        public void FinishColaboration()
        {
            throw new NotImplementedException();
        }

        public void SaveProjectInDB(string projectId, Guid userId)
        {
            throw new NotImplementedException();
        }
    }
}
