/*
 * Manages project collaboration: sub-versions, project sync, team membership and roles, mockup
 * sharing, and image uploads. Some operations report through a RequestResultCallback, while others
 * return a Task; both forms carry the outcome in a RequestResult.
 */
namespace Common.IServices
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel.DomainServices.Client;

    using Common.Services;

    using TeldeRex.RIA.Services.Web;
    using TeldeRex.RIA.Services.Web.DTO;

    /// <summary>
    /// Interface for ProjectSubscription Srevice
    /// </summary>
    public interface IProjectSubscriptionService
    {
        /// <summary>
        /// startCollaboration is passed along with the sub-version id, and the result arrives as a
        /// CollaborationSessionModel.
        /// </summary>
        void LoadSubVersionBySubVerID(int subVersionId, bool startCollaboration, RequestResultCallback<CollaborationSessionModel> callback);

        void SyncProject(int projectId, RequestResultCallback<bool> callback);

        /// <summary>
        /// Sets a user's role on a project by role id and gives back a bool result.
        /// </summary>
        System.Threading.Tasks.Task<RequestResult<bool>> ChangeUserRole(Guid userID, int roleId, int projectID);

        System.Threading.Tasks.Task<RequestResult<SubscriptionDTO>> GetSubscriptionsByProject(int projectId);

        void DeleteSubVersionBySubVerID(int subVersionId, RequestResultCallback<bool> callback);

        /// <summary>
        /// Creates a sub-version of a project, and the callback receives the new SubVersionDTO.
        /// </summary>
        void CreateSubVersion(int projectId, RequestResultCallback<SubVersionDTO> callback);

        void DeleteUserFromTeamList(Guid userID, int projectID, RequestResultCallback<bool> callback);

        /// <summary>
        /// Adds a user to a project team by e-mail with a role id and returns the resulting
        /// TeamUserDTO.
        /// </summary>
        System.Threading.Tasks.Task<RequestResult<TeamUserDTO>> AddUserToTeamByEmail(string userEmail, int roleId, int projectID);

        /// <summary>
        /// ShareMockup identifies the mockup by project id or by raw data together with sender,
        /// comment and recipients; the third overload takes only a project id.
        /// </summary>
        System.Threading.Tasks.Task<RequestResult<string>> ShareMockup(string username, string userComment, IList<string> receiverList, int id);

        System.Threading.Tasks.Task<RequestResult<string>> ShareMockup(string username, string userComment, IList<string> receiverList, byte[] data);

        System.Threading.Tasks.Task<RequestResult<string>> ShareMockup(int projectId);

        System.Threading.Tasks.Task<RequestResult<bool>> RetainMockup(int projectId);

        /// <summary>
        /// Uploads image bytes under a file name to a project folder or a user folder, and each
        /// result carries a string.
        /// </summary>
        System.Threading.Tasks.Task<RequestResult<string>> UploadImageToProjectFolder(int projectId, string fileName, byte[] data);

        System.Threading.Tasks.Task<RequestResult<string>> UploadImageToUserFolder(Guid userId, string fileName, byte[] data);
    }
}
