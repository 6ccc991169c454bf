/*
 * Turns a selection in a presentation toolbar into an editor action. SelectionChangedCommand hands
 * the selected ResourceItem to SelectionChanged, which picks the action by comparing the item's
 * ImageUrl with fixed icon paths. Most actions work on the shared ProjectViewModel.Instance
 * singleton: switching the main screen mode, toggling link icons, exporting a PNG, or setting the
 * feedback mode of the selected item. Before opening the share popup, presentation sharing checks
 * whether the loaded project is private and what role the user has. Reload clears the project
 * template and then restores the previous session.
 */
namespace TeldeRex.ViewModel.EditorViewModel
{
    using System.Runtime.CompilerServices;
    using global::Common;
    using global::Common.Assets.Resources;
    using global::Common.Constants;
    using global::Common.IServices;
    using global::Common.StaticInformation;
    using static CommonWebService.ServiceFactory;
    using FileUploader.Helpers;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.ServiceLocation;
    using Misc;
    using TeldeRex.ObjectModel;
    using NLog;

    public class PresentationToolsViewModel
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Backing field, filled on first read of SelectionChangedCommand.
        /// </summary>
        private DelegateCommand<object> selectionChangedCommand;

        private readonly IPopupService popupService;

        /// <summary>
        /// Resolved from the service locator on every read, so each use of LoadedProjectInformation
        /// below does a new lookup.
        /// </summary>
        private ILoadProjectService LoadProjectService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ILoadProjectService>();
            }
        }

        public ModeViewModel ViewMode
        {
            get
            {
                return ProjectViewModel.Instance.ViewMode;
            }
        }

        public DelegateCommand<object> SelectionChangedCommand
        {
            get
            {
                // Builds the command on first access; every later read returns that same instance.
                return this.selectionChangedCommand ?? (this.selectionChangedCommand = new DelegateCommand<object>(this.SelectionChanged));
            }
        }

        /// <summary>
        /// A null argument, or one that is not a ResourceItem, does nothing because the cast yields
        /// null. Matching is an exact string comparison on ImageUrl, so a path differing in any
        /// character reaches default and is ignored.
        /// </summary>
        private void SelectionChanged(object it)
        {
            ResourceItem item = it as ResourceItem;
            if (item != null)
            {
                switch (item.ImageUrl)
                {
                    case "/Source/TeldeRex;component/Assets/Icons/Presentation/edit.png":
                        this.LoadEdit();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/Presentation/link_add.png":
                        this.LoadLinks();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/Presentation/prezentation.png":
                        this.LoadPresentation();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/Presentation/png.png":
                        this.ExportScreen();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/CommentIcon.png":
                        this.Comment();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/LinkIcon.png":
                        this.Link();
                        break;
                    // Dispatch follows the path, not the method names. This path runs PanLock
                    // (feedback mode None), the next runs Clean (HotSpot), and the one after runs
                    // None (ModeLockView).
                    case "/Source/TeldeRex;component/Assets/Icons/Clean.png":
                        this.PanLock();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/HotSpotIcon.png":
                        this.Clean();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/ModeLockViewIcon.png":
                        this.None();
                        break;
                    case "/Source/TeldeRex;component/Assets/Icons/Rfresh.png":
                        this.ReloadProject();
                        break;
                    default:
                        break;
                }
            }
        }

        private void LoadEdit()
        {
            this.SwitchMode();
        }

        private void SwitchMode()
        {
            ProjectViewModel.Instance.Model.MainScreen.SwitchMode();
        }

        private void LoadLinks()
        {
            ProjectViewModel.Instance.UpdateLinkIconsVisibility();
        }

        private void LoadPresentation()
        {
            // For a private project, only the owner gets the share popup and anyone else sees a
            // notification. The return keeps that branch from also reaching the public-project
            // call below.
            if (this.LoadProjectService.LoadedProjectInformation.IsPrivate)
            {
                if (this.LoadProjectService.LoadedProjectInformation.CurrentUserRoleId == UserRoleConstants.PROJECT_OWNER_ID)
                {
                    this.ShowSaveWindow();
                }
                else
                {
                    this.popupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowPrivateProjectShare, DialogMessageResources.SaveInWebDialogTitle);
                }

                return;
            }

            this.ShowSaveWindow();
        }

        private async void ShowSaveWindow()
        {
            // This method is async void, so LoadPresentation may return before the popup closes.
            DialogResult result = await popupService.ShowShareMockupPopup();
        }

        private void ExportScreen()
        {
            ProjectViewModel.Instance.ExportScreenToPng();
        }

        private void Comment()
        {
            // Master projects leave the feedback mode unchanged. Link, Clean and None use the same
            // guard.
            if (ProjectInfo.CurrentLoadProjectType == CurrentLoadProjectType.Master)
            {
                return;
            }

            ProjectViewModel.Instance.Model.SelectedItem.FeedBackInstance.Mode = FeedBackModes.Comment;
        }

        private void Link()
        {
            if (ProjectInfo.CurrentLoadProjectType == CurrentLoadProjectType.Master)
            {
                return;
            }

            ProjectViewModel.Instance.Model.SelectedItem.FeedBackInstance.Mode = FeedBackModes.Link;
        }

        private void PanLock()
        {
            // Unlike the other feedback-mode setters, this has no Master guard, so it resets the
            // mode to None for any project type.
            ProjectViewModel.Instance.Model.SelectedItem.FeedBackInstance.Mode = FeedBackModes.None;
        }

        private void Clean()
        {
            if (ProjectInfo.CurrentLoadProjectType == CurrentLoadProjectType.Master)
            {
                return;
            }

            ProjectViewModel.Instance.Model.SelectedItem.FeedBackInstance.Mode = FeedBackModes.HotSpot;
        }

        private void None()
        {
            if (ProjectInfo.CurrentLoadProjectType == CurrentLoadProjectType.Master)
            {
                return;
            }

            ProjectViewModel.Instance.Model.SelectedItem.FeedBackInstance.Mode = FeedBackModes.ModeLockView;
        }

        private void ReloadProject()
        {
            // RefreshProject shares only when this template is non-empty, so after a reload that
            // branch is skipped until the template is set again.
            InicializeParameters.ProjectTemplate = null;
            ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadPreviouseSession();
        }

        /// <summary>
        /// Refreshes the project and then saves it, but does neither for Master. Private projects
        /// go through SaveInWebService. Others are uploaded as serialized bytes, and only when a
        /// template is set.
        /// </summary>
        private void RefreshProject()
        {
            if (ProjectInfo.CurrentLoadProjectType == CurrentLoadProjectType.Master)
            {
                return;
            }

            ProjectViewModel.Instance.RefreshProject();

            if (ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation.IsPrivate)
            {
                // The handler is attached before Save so it is in place when completion is raised.
                // It detaches itself, so each private refresh holds one subscription for one save.
                TeldeRex.ViewModel.SaveProject.SaveInWebService.SaveInWebComplete += this.SaveInWebService_ConfirmationSaveComplete;
                TeldeRex.ViewModel.SaveProject.SaveInWebService.Save(ProjectViewModel.Instance.Project);
                return;
            }

            if (!string.IsNullOrEmpty(InicializeParameters.ProjectTemplate))
            {
                var data = Serializer.ToBytes(ProjectViewModel.Instance.Project);
                // The upload result comes back through SharingProject_UploadComplete, which shows
                // its status.
                ProjectSharingFactory.ShareProject(InicializeParameters.ProjectTemplate, data, this, this.SharingProject_UploadComplete);
            }
        }

        private void SaveInWebService_ConfirmationSaveComplete(object sender, ConfirmationSaveCompleteStatus status)
        {
            // Detaching here keeps repeated refreshes from stacking handlers on the static event.
            TeldeRex.ViewModel.SaveProject.SaveInWebService.SaveInWebComplete -= this.SaveInWebService_ConfirmationSaveComplete;
        }

        private void SharingProject_UploadComplete(UploadCompleteEventArgs args)
        {
            // Shows the upload status from args in a notification. The popup service is resolved
            // again here instead of using the field.
            ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(args.Status, DialogMessageResources.NotificationChildWindowTitle);
        }

        public PresentationToolsViewModel()
        {
            // Resolved once and kept for LoadPresentation and ShowSaveWindow.
            this.popupService = ServiceLocator.Current.GetInstance<IPopupService>(); 
        }
    }
}
