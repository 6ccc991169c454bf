using System;

using Common.Constants;
using Common.StaticInformation;

namespace Common
{
    /// <summary>
    /// Contains information about current project (ID, name, ...)
    /// </summary>
    public class ProjectInfo
    {
        /// <summary>
        /// Gets if any project is Lodaded
        /// </summary>
        public static bool IsLoaded
        {
            get 
            {
                // Only these three load types count as a loaded project; every other value of
                // CurrentLoadProjectType, including the default, means nothing is loaded.
                if (CurrentLoadProjectType == CurrentLoadProjectType.LoadFromDataBaseProject
                    || CurrentLoadProjectType == CurrentLoadProjectType.LoadSubversion
                    || CurrentLoadProjectType == CurrentLoadProjectType.LoadSyncProject)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets current date of last change in file (for all file types)
        /// </summary>
        public static DateTime? LastChanged;

        /// <summary>
        /// Gets or sets id of current project identification number, if -1 than project not instance in database
        /// </summary>
        public static int ProjectID;

        /// <summary>
        /// Gets or sets name of current project
        /// </summary>
        public static String ProjectName;

        /// <summary>
        /// Gets or sets UserID for logged in user
        /// </summary>
        public static Guid UserID;

        /// <summary>
        /// Gets or sets max screens in project for user
        /// </summary>
        public static int MaxScreensInProject = 5; // all lower than Max users will overrides

        /// <summary>
        /// Gets or sets count screens in project for user
        /// </summary>
        public static int CountScreensInProject;

        /// <summary>
        /// Gets or sets RoleID for current user in loaded project. 
        /// If string.Empty then user has no right in this project
        /// </summary>
        public static string CurrentUserRole;

        /// <summary>
        /// Gets or sets ImageDirectory for current project. Used only in sync projects
        /// </summary>
        public static String ImageDirectory;
         
        /// <summary>
        /// Gets or sets value indicating is current project only for read access
        /// </summary>
        public static bool IsReadOnly;

        /// <summary>
        /// Gets or sets count user in team
        /// </summary>
        public static int CountUsersInTeam;

        /// <summary>
        /// Gets or sets count reviewers in team
        /// </summary>
        public static int CountReviewersInTeam;

        /// <summary>
        /// Gets or sets type of load or save for current project
        /// </summary>
        public static CurrentLoadProjectType CurrentLoadProjectType;

        /// <summary>
        /// Clear all project information
        /// </summary>
        public static void ClearProjectInfo()
        {
            // ClearProjectInfo does not reset CurrentLoadProjectType, ImageDirectory or the team
            // counts, so IsLoaded keeps its previous answer after a clear.
            LastChanged = null;
            // The project id is reset to 0 here, not to -1, so after a clear the id does not read
            // as a project missing from the database.
            ProjectID = 0;
            ProjectName = string.Empty;
            UserID = Guid.Empty;
            // This restores the same default of 5 as the field initializer; a user's limit is
            // expected to overwrite it later.
            MaxScreensInProject = 5; // all lower than Max users will overrides
            // The screen count restarts at 1 rather than 0, which counts a single screen in a
            // fresh project.
            CountScreensInProject = 1;
            // An empty role means the user has no rights in the project until a role is assigned.
            CurrentUserRole = string.Empty;
            IsReadOnly = false; ;
        }
    }
}
