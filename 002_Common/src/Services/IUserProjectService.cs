/*
 * Contract for user projects. It holds one project's fields as properties, plus calls to list,
 * load, create and save projects, manage archived copies, and back up to or restore from FTP.
 * Lists and created projects come back through callbacks rather than as return values.
 */
using Common.Services;
using System;
using System.Collections.Generic;

namespace Common.Services
{
    public interface IUserProjectService
    {
        int ProjectID { get; set; }
        string ProjectName { get; set; }
        DateTime Created { get; set; }
        DateTime? LastChanged { get; set; }
        bool IsLocked { get; set; }
        string ProjectPath { get; set; }
        Guid OwnerID { get; set; }
        string ChangeLog { get; set; }
        bool AllowLocalSave { get;  set; }
        bool AllowWebSave { get; set; }

        void GetAllProjectByUserID(Guid userID, Action<List<IUserProjectService>> callback);
        void GetProjectByProjectID(int projectID, Action<IUserProjectService> callback);
        void LoadProjectByProjectPath(string projectID);
        void LoadProjectByProjectID(int projectID);
        void CreatNewProject(string projectName, Guid ownerID, byte[] projectData, Action<IUserProjectService> callback);
        void SaveToDB();

        /// <summary>
        /// Archived projects are listed as ArchiveProjectModel items and are addressed by archive
        /// id in the next two calls.
        /// </summary>
        void GetAllArchiveProjectByUserID(Guid userID, Action<List<ArchiveProjectModel>> callback);
        void CreateProjectFromArchiveProject(int archiveProjectID, Action<IUserProjectService> callback);
        void DeleteArchiveProjectByArchiveID(int archiveProjectID);

        /// <summary>
        /// Both FTP calls take the login, password and address on each call and report a string
        /// through the callback.
        /// </summary>
        void SaveBackupOnFTP(int projectId, string projectName, string login, string password, string adress, Action<string> callback);
        void LoadBackupFromFTP(int projectId, string fileName, string login, string password, string adress, Action<string> callback);
    }

}
