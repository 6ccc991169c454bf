/*
 * Contract for one project's subscription. Its properties cover limits, storage, the team list,
 * save settings and backup settings, and its operations edit the team, the sub-versions and the
 * archive. Lookups deliver their results through callbacks, and GetProjectSubscription hands its
 * result back as another IProjectSubscriptionService.
 */
using System;
using System.Collections.Generic;

namespace Common.Services
{

    public interface IProjectSubscriptionService
    {
        int SubscriptionID { get; set; }
        int ProjectID { get; set; }
        int MaxStorage { get; set; }
        DateTime Created { get; set; }
        List<UserModel> TeamList { get; set; }
        int MaxScreens { get; set; }
        int CountScreens { get; set; }
        double ProjectStor { get; set; }
        bool? AllowWebSave { get; set; }
        bool? AllowLocalSave { get; set; }
        string FTPUserLogin { get; set; }
        string FPTUserPassword { get; set; }
        string FTPAdress { get; set; }
        double? BackupRecurrence { get; set; }
        DateTime? LastBackup { get; set; }
        bool? AutomaticBackup { get; set; }

        void GetProjectSubscription(int projectId, Action<IProjectSubscriptionService> callback);
        /// <summary>
        /// The three team methods take the same user, role and project triple, so changing a role
        /// is a separate call from adding or removing a user.
        /// </summary>
        void AddUserToTeamList(Guid userID, int roleId, int projectID);
        void DeleteUserFromTeamList(Guid userID, int roleId, int projectID);
        void ChangeUserRoleInTeamList(Guid userID, int roleId, int projectID);
        void DeleteProjectByProjectID(int projectID);
        void SubmitChanges();
        void SelectAlluser(Action<List<UserModel>> callback);
        void SelectAllOwnerTeamsUsers(Guid ownerID, Action<List<UserModel>> callback);
        /// <summary>
        /// These setters take the project id and a nullable value, alongside the nullable
        /// AllowLocalSave and AllowWebSave properties.
        /// </summary>
        void SetLocalSaveProperty(int projectId, bool? value);
        void SetWebSaveProperty(int projectId, bool? value);

        void SaveToDB();
        /// <summary>
        /// Sub-versions are listed as CollaborationSessionModel items, the same type that
        /// LoadSubVersionBySubVerID returns through its callback.
        /// </summary>
        void GetSubversionProjectList(int projectID, Action<List<CollaborationSessionModel>> callback);
        void DeleteSubVersionBySubVerID(int subVersionId);
        void LoadSubVersionBySubVerID(int subVersionId, bool startCollaboration, Action<CollaborationSessionModel> callback);

        event System.EventHandler SubmitChangesComplitedEvent;

        /// <summary>
        /// Add new project to ArchiveList
        /// </summary>
        void AddProjectToArchive(Action<ArchiveProjectModel> callback);
        /// <summary>
        /// return project
        /// </summary>
        byte[] GetArchivePrivateProject();
        /// <summary>
        /// return team users of project
        /// </summary>
        byte[] GetArchivePrivateProjectTeamUser();
        /// <summary>
        /// return subscription of project
        /// </summary>
        byte[] GetArchivePrivateProjectSubscription();
        /// <summary>
        /// Takes a single byte array, the same type that the three archive getters above return.
        /// </summary>
        void CreateDBProjectFromByte(byte[] archiveProject);
    }

}
