/*
 * Writes an emergency copy of the open project into isolated storage and records it in a settings
 * index. Each save serializes the root view model's project into a single file under a per-user,
 * per-project directory, replacing any earlier copy. It then appends one '*'-separated entry to
 * the private-projects setting and persists the settings. The parameterless Save first checks undo
 * history and takes the name from ProjectInfo, while Save(string) writes regardless and records
 * the given name instead. Both rely on ProjectSyncBase for the root view model, the store and the
 * settings, and on the current user and project id being set.
 */
namespace TeldeRex.Models.ProjectSync
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Linq;

    using global::Common.Assets.Resources;
    using ProjectInfo = global::Common.ProjectInfo;
    using global::Common.StaticInformation;
    using TeldeRex.ObjectModel;
    using TeldeRex.ViewModel.EditorViewModel;
    using StaticInformation = global::Common.StaticInformation;

    /// <summary>
    ///     Save before unexpected situation with user
    /// </summary>
    public static class UnexpectedSave
    {
        /// <summary>
        ///     The directory to store projects
        /// </summary>
        private const string ProjectDirName = "privateProjects";

        /// <summary>
        ///     The file name to store project
        /// </summary>
        private const string ProjectFileName = "project.mbp";

        /// <summary>
        ///     The separator of the fields of one project entry in the project settings
        /// </summary>
        private const string ProjectSettingSeparator = "*";

        /// <summary>
        /// The empty description
        /// </summary>
        private const string EmptyProject = "*";

        /// <summary>
        /// The unexpected save
        /// </summary>
        public static void Save()
        {
            ProjectViewModel model = ProjectSyncBase.Root;
            IsolatedStorageFile store = ProjectSyncBase.IsoStore;

            // The emergency copy is written only when some screen has undo history; a project with
            // no changes makes this overload do nothing.
            if (!model.Model.Items.Any(a => a.UndoManager.GetHistoryCount() > 0))
            {
                return;
            }

            string directory = UnexpectedSave.GetProjectDirectory();

            // RefreshProject runs before ToBytes, so the bytes come from the project as just
            // refreshed, the same order GetCurrentProjectData in UserProjectService uses.
            model.RefreshProject();
            byte[] fileBytes = Serializer.ToBytes(model.Project);

            // FileMode.Create truncates an existing project.mbp, so only the newest copy of a
            // given user's project is kept on disk, while the settings index gains one entry per
            // save.
            using (var stream = new IsolatedStorageFileStream(Path.Combine(directory, UnexpectedSave.ProjectFileName), FileMode.Create, store))
            {
                stream.Write(fileBytes, 0, fileBytes.Length);
            }

            // The entry is recorded only after the stream is disposed, so if the write throws, no
            // index entry is added.
            UnexpectedSave.SaveProjectToSetting();
        }

        /// <summary>
        /// Unlike Save(), this overload writes regardless of undo history, and the index entry
        /// carries the caller's projectName while the directory still comes from
        /// ProjectInfo.ProjectID.
        /// </summary>
        public static void Save(string projectName)
        {
            ProjectViewModel model = ProjectSyncBase.Root;
            IsolatedStorageFile store = ProjectSyncBase.IsoStore;
            string directory = UnexpectedSave.GetProjectDirectory();

            model.RefreshProject();
            byte[] fileBytes = Serializer.ToBytes(model.Project);

            using (var stream = new IsolatedStorageFileStream(Path.Combine(directory, UnexpectedSave.ProjectFileName), FileMode.Create, store))
            {
                stream.Write(fileBytes, 0, fileBytes.Length);
            }

            UnexpectedSave.SaveProjectToSetting(projectName);
        }

        /// <summary>
        /// Returns privateProjects, then the user id, then the project id, creating any level that
        /// is missing. For project 42 the last segment is "42", formatted with the invariant
        /// culture so it does not vary with locale. The same user and project always give the same
        /// path, which is why later saves overwrite the file.
        /// </summary>
        private static string GetProjectDirectory()
        {
            IsolatedStorageFile store = ProjectSyncBase.IsoStore;
            if (!store.DirectoryExists(UnexpectedSave.ProjectDirName))
            {
                store.CreateDirectory(UnexpectedSave.ProjectDirName);
            }

            string directory = Path.Combine(UnexpectedSave.ProjectDirName, StaticInformation.UserInformation.CurrentUserModel.UserId.ToString());

            if (!store.DirectoryExists(directory))
            {
                store.CreateDirectory(directory);
            }

            directory = Path.Combine(directory, ProjectInfo.ProjectID.ToString(CultureInfo.InvariantCulture));

            if (!store.DirectoryExists(directory))
            {
                store.CreateDirectory(directory);
            }

            return directory;
        }

        private static void SaveProjectToSetting()
        {
            // Example entry: userId*42*Name*time, as PrivateLaunch and ProjectSyncViewModel read it,
            // so repeated saves give distinct entries.
            string keyName = StaticInformation.UserInformation.CurrentUserModel.UserId + UnexpectedSave.ProjectSettingSeparator + ProjectInfo.ProjectID.ToString(CultureInfo.InvariantCulture)
                             + UnexpectedSave.ProjectSettingSeparator + ProjectInfo.ProjectName + UnexpectedSave.ProjectSettingSeparator + DateTime.Now;
            if (ProjectSyncBase.IsoSettings.Contains(ApplicationStringsResources.PrivateProjects))
            {
                // Entries accumulate in one '@'-separated string that is never trimmed, so it
                // grows with every save.
                ProjectSyncBase.IsoSettings[ApplicationStringsResources.PrivateProjects] += "@" + keyName;
            }
            else
            {
                if (!string.IsNullOrEmpty(keyName))
                {
                    ProjectSyncBase.IsoSettings.Add(ApplicationStringsResources.PrivateProjects, keyName);
                }
            }

            try
            {
                // An exception while persisting the settings is swallowed here, so the project
                // file already written stays on disk even if its index entry is not kept.
                ProjectSyncBase.IsoSettings.Save();
            }
            catch (Exception)
            {
            }
        }

        private static void SaveProjectToSetting(string projectName)
        {
            // This uses the same entry format as the parameterless overload, except that the name
            // field is projectName. The time field is DateTime.Now converted with the current
            // culture, so its text depends on the user's locale.
            string keyName = StaticInformation.UserInformation.CurrentUserModel.UserId + UnexpectedSave.ProjectSettingSeparator + ProjectInfo.ProjectID.ToString(CultureInfo.InvariantCulture)
                             + UnexpectedSave.ProjectSettingSeparator + projectName + UnexpectedSave.ProjectSettingSeparator + DateTime.Now;
            if (ProjectSyncBase.IsoSettings.Contains(ApplicationStringsResources.PrivateProjects))
            {
                ProjectSyncBase.IsoSettings[ApplicationStringsResources.PrivateProjects] += "@" + keyName;
            }
            else
            {
                if (!string.IsNullOrEmpty(keyName))
                {
                    ProjectSyncBase.IsoSettings.Add(ApplicationStringsResources.PrivateProjects, keyName);
                }
            }

            try
            {
                ProjectSyncBase.IsoSettings.Save();
            }
            catch (Exception)
            {
            }
        }
    }
}
