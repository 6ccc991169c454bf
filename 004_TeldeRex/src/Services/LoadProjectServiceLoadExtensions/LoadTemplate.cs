/*
 * Loads a shared template by name and reports the outcome through the callback held by the base
 * class. The constructor starts LoadProject. LoadProject fetches public project data from
 * IUserProjectService, deserializes it into a Project, marks the load public or private from its
 * private user list, then requests the image files. OnGetImageFilesLoad finishes the chain.
 * OnLoadProjectFromFileFactoryCompleted applies the same classification to a project delivered as
 * a string in GetProjectCompletedEventArgs. Every failure path logs and calls LoadComplete with
 * false and an exception, and the successful paths call LoadComplete with true.
 */
using System;
using System.Linq;
using System.Windows;
using CommonWebService.ProjectSharingService;
using static CommonWebService.ServiceFactory;
using TeldeRex.ObjectModel;
using GetProjectCompletedEventArgs = CommonWebService.ProjectSharingService.GetProjectCompletedEventArgs;
using Microsoft.Practices.ServiceLocation;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.Helpers.Extensions;
using Common.IServices;
using Common.Models;
using Common.StaticInformation;
using TeldeRex.LocalControls.Popups;

namespace TeldeRex.Services.LoadProjectServiceLoadExtensions
{
    public class LoadTemplate : LoadProjectServiceLoadExtensionsBase
    {
        /// <summary>
        /// IsRecoveryProject returns true for project names that parse as a whole number below this
        /// value.
        /// </summary>
        private const long RecoveryProjectIdLimit = 43179L;

        /// <summary>
        /// The name and callback are stored before loading starts, so they are in place when any
        /// path reaches LoadComplete. Because LoadProject is async void, the constructor returns at
        /// the first await, and the result arrives only through the callback.
        /// </summary>
        public LoadTemplate(string projectname, Action<LoadedProjectResultModel> callback)
        {
            ProjectName = projectname;
            LoadProjectCallback = callback;
            LoadProject();
        }

        private async void LoadProject()
        {
            Logger.Info("### Start loading template - " + ProjectName);
            // A null or empty name skips the lookup entirely and fails with ArgumentNullException.
            if (!string.IsNullOrEmpty(ProjectName))
            {
                var project = await ServiceLocator.Current.GetInstance<IUserProjectService>().GetPublicProjectData(ProjectName);
                // A failed request and a successful one with no result both end in
                // ArgumentNullException.
                if (project.Successful && project.Result != null)
                {
                    var projectData = project.Result.ProjectData.DeSerialize<Project>();
                    SetProjectData(projectData);
                    // ProjectData is read back after SetProjectData, so a payload that yields no
                    // project is caught here, before its PrivateUserList is read.
                    if (ProjectData != null)
                    {
                        // A null or empty private user list marks the load as public; any entry
                        // makes it private.
                        if (ProjectData.PrivateUserList == null || !ProjectData.PrivateUserList.Any())
                        {
                            CurrentLoadProjectType = CurrentLoadProjectType.IsPublickLoad;
                        }
                        else
                        {
                            CurrentLoadProjectType = CurrentLoadProjectType.IsPrivateLoad;
                        }

                        // Control continues in OnGetImageFilesLoad once the image files request
                        // completes; this method does nothing more.
                        ProjectSharingFactory.GetImageFiles(ProjectInfo.ProjectName, this, OnGetImageFilesLoad);
                    }
                    else
                    {
                        Logger.Error("Project data from DB is empty");
                        LoadComplete(false, new ArgumentException());
                    }
                }
                else
                {
                    LoadComplete(false, new ArgumentNullException());
                }
            }
            else
            {
                Logger.Error("Project name from DB is empty");
                LoadComplete(false, new ArgumentNullException());
            }
        }

        /// <summary>
        /// Takes the same path as LoadProject, but the project arrives as a serialized string. A
        /// transport error is logged with its type, message and trace, and passed to LoadComplete
        /// unchanged.
        /// </summary>
        private void OnLoadProjectFromFileFactoryCompleted(GetProjectCompletedEventArgs args)
        {
            if (args.Error == null)
            {
                // An empty result string fails before SetProjectData is called.
                if (string.IsNullOrEmpty(args.Result))
                {
                    LoadComplete(false, new ArgumentNullException());
                    return;
                }

                SetProjectData(args.Result);
                if (ProjectData != null)
                {
                    if (ProjectData.PrivateUserList == null || !ProjectData.PrivateUserList.Any())
                    {
                        CurrentLoadProjectType = CurrentLoadProjectType.IsPublickLoad;
                    }
                    else
                    {
                        CurrentLoadProjectType = CurrentLoadProjectType.IsPrivateLoad;
                    }

                    ProjectSharingFactory.GetImageFiles(ProjectInfo.ProjectName, this, OnGetImageFilesLoad);
                }
                else
                {
                    Logger.Error("Project data from DB is empty");
                    LoadComplete(false, new ArgumentException());
                }
            }
            else
            {
                Logger.Error("Error in load protocol: type:{0} message:{1} - trace:{2}", args.Error.GetType(),
                             args.Error.Message, args.Error.StackTrace);
                LoadComplete(false, args.Error);
            }
        }

        /// <summary>
        /// Final step of the load: decides whether the current user may open the template, may show
        /// the recovery popup, and calls LoadComplete. Any exception thrown here is logged and
        /// reported as a failed load instead of escaping the callback.
        /// </summary>
        private void OnGetImageFilesLoad(GetImageFilesCompletedEventArgs args)
        {
            try
            {
                if (args.Error == null)
                {
                    // Public template: anyone may open it.
                    if (ProjectData.PrivateUserList == null ||
                        (ProjectData.PrivateUserList != null && ProjectData.PrivateUserList.Count == 0))
                    {
                        if (IsRecoveryProject())
                        {
                            var recoverPopup = new RecoveryProjectPopup();
                            recoverPopup.Show();
                        }
                        LoadComplete(true, null);
                    }
                    else
                    {
                        // Private template: the loader is closed before any permission notice or
                        // sign-in window can appear.
                        ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                        // All returns true when no list entry equals the user's email, so this
                        // branch means a signed-in user who is not listed. It shows the permission
                        // notice and does not call LoadComplete.
                        if (UserInformation.CurrentUserModel.IsAuthorized && ProjectData.PrivateUserList != null &&
                       ProjectData.PrivateUserList.All(x => x != UserInformation.CurrentUserModel.Email))
                        {
                           ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(DialogMessageResources.NotificationChildWindowLoadProjectUserPermission, DialogMessageResources.NotificationChildWindowTitle);  
                        }
                        else if (!UserInformation.CurrentUserModel.IsAuthorized)
                        {

                            // Anonymous user: the continuation is registered before the sign-in
                            // window is published and runs once UserInformation.UserLoaded
                            // completes. It is dispatched to the UI thread because it shows
                            // popups. It repeats the email check against the now-loaded user; a
                            // listed user completes the load, otherwise the notice is shown.
                            UserInformation.UserLoaded.ContinueWith(task => ControlExtension.InvokeOrExecute(Deployment.Current.Dispatcher, () =>
                            {
                                if (ProjectData.PrivateUserList != null && ProjectData.PrivateUserList.All(x => x != UserInformation.CurrentUserModel.Email))
                                {
                                    ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                                    ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(DialogMessageResources.NotificationChildWindowLoadProjectUserPermission, DialogMessageResources.NotificationChildWindowTitle);  
                                }
                                else
                                {
                                    LoadComplete(true, null);
                                }
                            }));
                            Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(DialogMessageResources.OpenPrivateShareProject);
                      
                        }
                        else
                        {
                            // Signed-in user who is on the list: same as the public path,
                            // including the recovery popup.
                            if (IsRecoveryProject())
                            {
                                var recoverPopup = new RecoveryProjectPopup();
                                recoverPopup.Show();
                            }
                            LoadComplete(true, null);
                        }
                    }
                   
                }
                else
                {

                    Logger.Error("Error in get images protocol: type:{0} message:{1} - trace:{2}", args.Error.GetType(), args.Error.Message, args.Error.StackTrace);
                    LoadComplete(false, args.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error while GetImageFilesIsCompleted: type:{0} message:{1} - trace:{2}", ex.GetType(), ex.Message, ex.StackTrace);
                LoadComplete(false, ex);
            }
        }

        /// <summary>
        /// For example, "12345" parses below the limit and returns true, "43179" returns false, and
        /// a non-numeric name fails TryParse and returns false.
        /// </summary>
        private bool IsRecoveryProject()
        {
            long minDate;
            return (long.TryParse(this.ProjectName, out minDate) && (minDate < RecoveryProjectIdLimit));
        }
    }
}
