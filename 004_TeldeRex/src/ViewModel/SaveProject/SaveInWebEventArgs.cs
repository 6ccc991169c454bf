/*
 * Carries a save outcome status and starts the flow for saving a project to the web.
 * SaveInWebService.Save checks the project's owner against the current user, then opens an
 * AddProjectToDataBase window bound to ProjectViewModel.Instance. The window's completion status
 * is passed on to subscribers of the static SaveInWebComplete event, which stay attached across
 * saves until they remove themselves.
 */
using Common;
using System;
using System.Windows;
using TeldeRex.ObjectModel;
using StaticInformation = Common.StaticInformation.UserInformation;
using TeldeRex.LocalControls;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using Common.Assets.Resources;
using Common.IServices;

namespace TeldeRex.ViewModel.SaveProject
{
    public class SaveInWebEventArgs : EventArgs
    {
        public SaveInWebEventArgs(ConfirmationSaveCompleteStatus status)
        {
            CompleteStatus = status;
        }

        /// <summary>
        /// The private setter fixes the status at construction.
        /// </summary>
        public ConfirmationSaveCompleteStatus CompleteStatus { get; private set; }
    }
    public static class SaveInWebService
    {

        public static event SaveInWebComplete SaveInWebComplete;

        /// <summary>
        /// Raised with a null sender when the owner check fails. Copying the delegate to a local
        /// keeps an unsubscribe between the null check and the call from causing a null invocation.
        /// </summary>
        private static void OnSaveInWebComplete(ConfirmationSaveCompleteStatus e)
        {
            var handler = SaveInWebComplete;
            if (handler != null) 
                handler(null, e);
        }

        public static void Save(Project project)
        {
            // Read up front for its IsPrivate flag, which is passed to the window.
            var projectModel = ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation;
            if (project.OwnerId != null)
            {
                // OwnerId is a string, so the user ID is compared in its ToString form. A null
                // OwnerId skips this check.
                if (project.OwnerId != global::Common.StaticInformation.UserInformation.CurrentUserModel.UserId.ToString())
                {
                    ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(DialogMessageResources.NotificationChildWindowPrivateProjectSaveAsLimitation, DialogMessageResources.NotificationChildWindowTitle);
                    OnSaveInWebComplete(ConfirmationSaveCompleteStatus.NoSuccessSave);
                }
            }
            // Returns only when the project belongs to another user and does not allow web save.
            // With AllowWebSave set, the window still opens after the NoSuccessSave notice above.
            if (global::Common.StaticInformation.UserInformation.CurrentUserModel.UserId.ToString() != project.OwnerId && project.OwnerId != null && !project.AllowWebSave) return;
            var childWindow = new AddProjectToDataBase(projectModel.IsPrivate) { DataContext = ProjectViewModel.Instance };
            // Each call subscribes to a new window instance, so one completion comes from each
            // window shown.
            childWindow.SaveProjectToDataBaseComplete += SaveSaveFileCompleteStatus;
            childWindow.Show();
        }

        /// <summary>
        /// Passes the window's sender and status to subscribers unchanged.
        /// </summary>
        private static void SaveSaveFileCompleteStatus(object sender, ConfirmationSaveCompleteStatus e)
        {
            var handler = SaveInWebComplete;
            if (handler != null) 
                handler(sender, e);
        }

    }
}
