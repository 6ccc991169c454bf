/*
 * Parses a launch parameter string into private-session entries and keeps those that belong to the
 * current user and still have a project directory in isolated storage. If any remain, it shows a
 * ProjectSyncView listing them. A static flag allows only one such dialog at a time, and the
 * dialog's Closed event resets it. On any failure the stored PrivateProjects setting is removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TeldeRex.Models.ProjectSync
{
    using System.IO;
    using System.IO.IsolatedStorage;
    using global::Common.Assets.Resources;
    using global::Common.StaticInformation;

    using TeldeRex.ViewModel.EditorViewModel;
    using TeldeRex.ViewModel.ProjectSyncViewModel;

    using TeldeRex.View.EditorView;

    public static class PrivateLaunch
    {
        private const string PrivateProjectPath = "privateProjects";

        /// <summary>
        /// Set just before the dialog is shown and cleared by DialogClosed. While it is true,
        /// further Load calls do nothing.
        /// </summary>
        private static bool IsDialogOpend;
        public static void Load(string parameters)
        {
            try
            {
                if (IsDialogOpend == false)
                {
                    var model = PrivateLaunch.GetPrivateLaunchModelFromString(parameters);
                    // If parsing failed, model is null and this call throws into the catch below.
                    if (model.Count(a => a.UserId == UserInformation.CurrentUserModel.UserId) > 0)
                    {
                        var items = new ObservableCollection<PrivateSession>();
                        foreach (var item in model.Where(a => a.UserId == UserInformation.CurrentUserModel.UserId))
                        {
                            var projectDataPath = PrivateLaunch.GetProjectDataPath(item.ProjectId);
                            if (projectDataPath != null)
                            {
                                items.Add(item);
                            }
                        }

                        // No dialog is shown when every matching entry lacks its project
                        // directory.
                        if (items.Count > 0)
                        {
                            var viewModel = new ProjectSyncViewModel();
                            viewModel.ProjectList = items;

                            var dialog = new ProjectSyncView();
                            dialog.DataContext = viewModel;
                            dialog.Closed += PrivateLaunch.DialogClosed;

                            IsDialogOpend = true;
                            dialog.Show();
                        }
                    }
                }
            }
            catch (Exception)
            {
                var iso = ProjectSyncBase.IsoSettings;
                if (iso.Contains(ApplicationStringsResources.PrivateProjects))
                {
                    iso.Remove(ApplicationStringsResources.PrivateProjects);
                }
            }
        }

        /// <summary>
        /// Returns the session's project directory path for the current user, or null if any level
        /// of it is missing.
        /// </summary>
        private static string GetProjectDataPath(string projectId)
        {
            try
            {
                var st = ProjectSyncBase.IsoStore;
                // Expected layout: privateProjects/{userId}/{projectId} as a directory, as
                // UnexpectedSave writes it.
                if (st.DirectoryExists(PrivateLaunch.PrivateProjectPath))
                {
                    var projectDirectoryPath = Path.Combine(PrivateLaunch.PrivateProjectPath, UserInformation.CurrentUserModel.UserId.ToString());

                    if (st.DirectoryExists(projectDirectoryPath))
                    {
                        var projectfilePath = Path.Combine(projectDirectoryPath, projectId);
                        if (st.DirectoryExists(projectfilePath))
                        {
                            return projectfilePath;
                        }
                    }
                }
            }
            catch (Exception)
            {
                var iso = ProjectSyncBase.IsoSettings;
                if (iso.Contains(ApplicationStringsResources.PrivateProjects))
                {
                    iso.Remove(ApplicationStringsResources.PrivateProjects);
                }

                // The settings entry is removed here and again by Load's catch, because the
                // rethrow lands there.
                throw;
            }

            return null;
        }

        private static void DialogClosed(object sender, bool e)
        {
            IsDialogOpend = false;
        }

        /// <summary>
        /// Entries are separated by '@' and fields by '*'. For example, "guid*42*Shop*created@x*y"
        /// yields one item, because the second entry has only two fields and is skipped. Returns
        /// null if any Guid or date field fails to parse.
        /// </summary>
        private static ObservableCollection<PrivateSession> GetPrivateLaunchModelFromString(string parameters)
        {
            try
            {
                var divider1 = new[] { '@' };
                var divider2 = new[] { '*' };

                var parametersArray = parameters.Split(divider1);
                var result = new ObservableCollection<PrivateSession>();

                foreach (var parameterPartArray in parametersArray)
                {
                    var parameterArray = parameterPartArray.Split(divider2);

                    if (parameterArray.Length == 4)
                    {
                        // Field order is user id, project id, project name, creation date.
                        // Convert.ToDateTime parses using the current culture.
                        var item = new PrivateSession { UserId = new Guid(parameterArray[0]), ProjectId = parameterArray[1], ProjectName = parameterArray[2], CreatedDate = Convert.ToDateTime(parameterArray[3]) };
                        result.Add(item);
                    }
                }

                return result;
            }
            catch (Exception)
            {
                var iso = ProjectSyncBase.IsoSettings;
                if (iso.Contains(ApplicationStringsResources.PrivateProjects))
                {
                    iso.Remove(ApplicationStringsResources.PrivateProjects);
                }
            }

            return null;
        }
    }
}
