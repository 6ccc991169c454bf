/*
 * Declares handler shapes for collaboration traffic and the collaboration contract. Screen
 * commands carry project, screen id and name, command text, order, link id and duplicated-screen
 * id. General commands carry a sender id, a command type, raw command bytes, a control id and a
 * type. ICollaborate starts and finishes collaboration, saves a project by string id and user, and
 * has a settable Instance number.
 */
namespace Common.Services
{
    using System;
    using System.ServiceModel.DomainServices.Client;

    using TeldeRex.RIA.Services.Web;
    using TeldeRex.RIA.Services.Web.DTO;

    public delegate void SendScreenCommandEventHandler(object sender, int projectId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId);

    public delegate void ExecuteScreenCommandEventHandler(object sender, int projectId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId);

    public delegate void ExecuteCommandEventHandler(object sender, int projectId, Guid senderId, string screenId, string commandType, byte[] command, string controlId, string type);
    public delegate void ProjectCollaborationFinished(object sender);

    public interface ICollaborate
    {
        int Instance { get; set; }

        void StartColaboration();

        void FinishColaboration();

        void SaveProjectInDB(string projectId, Guid userId);
    }
}
