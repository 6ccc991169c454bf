/*
 * Brings a project into the editor from a template, a file chosen by the user, a stream, the
 * previous session, a database id, a serialized byte array or raw project data. Each load path
 * ends in a method that first moves the current project information into
 * oldLoadedProjectInformation and installs a fresh ProjectInfoModel. It then asks
 * FinishProjectSessionStart whether the load may go ahead. That method may ask the user to
 * confirm, may create a new project instead, or closes the previous session and returns true. Only
 * after true is the load handed to a new LoadProjectServiceLoadExtensions object, or, for byte
 * arrays, done here.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Controls;
using Common;
using Common.Assets.Resources;
using Common.IServices;
using Common.MessageAggregator;
using Common.Models;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.Helpers;
using TeldeRex.ObjectModel;
using TeldeRex.Resources;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.RIA.Services.Web.Enum;
using TeldeRex.ViewModel;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using NLog;
using ProjectEnums = TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.Services
{
    /// <summary>
    ///     service for loading templates and projects
    /// </summary>
    public class LoadProjectService : ILoadProjectService
    {
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Information for the project being loaded or currently open. It is replaced by a new
        /// instance at the start of every load and put back from oldLoadedProjectInformation when a
        /// load is refused.
        /// </summary>
        private ProjectInfoModel loadingProjectInformation;

        /// <summary>
        /// Information of the project that was open when the current load began.
        /// FinishPreviousProjectSession checks its IsLoaded flag to decide whether a session has to
        /// be closed.
        /// </summary>
        private ProjectInfoModel oldLoadedProjectInformation;

        public LoadProjectService()
        {
            // Starts non-null so the first load also has an instance to move into
            // oldLoadedProjectInformation.
            loadingProjectInformation = new ProjectInfoModel();
        }

        /// <summary>
        /// The information about project that loeaded.
        /// </summary>
        public ProjectInfoModel LoadedProjectInformation
        {
            // While a load is running this returns the fresh instance for the incoming project,
            // not the information of the project still shown.
            get { return loadingProjectInformation; }
        }
        /// <summary>
        /// Gets template by it's name
        /// </summary>
        /// <param name="projectName">Template name</param>
        /// <param name="loadProjectCallback">Callback for checking load status success or not</param>
        public async void LoadTemplate(string projectName, Action<LoadedProjectResultModel> loadProjectCallback)
        {
            // The loader is shown before the session check, so the refusal branch below has to
            // close it again.
            ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
            this.oldLoadedProjectInformation = loadingProjectInformation;
            loadingProjectInformation = new ProjectInfoModel();
            // None is neither FromFileSystem nor NewProject, so FinishProjectSessionStart closes
            // the previous session without asking and returns true.
            var result = await FinishProjectSessionStart(CurrentLoadProjectType.None);
            if (!result)
            {
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                return;
            }
            // The load is started by constructing this object; no reference to it is kept.
            new LoadProjectServiceLoadExtensions.LoadTemplate(projectName, loadProjectCallback);
        }
        /// <summary>
        /// loads project fromm local file system
        /// </summary>
        public void LoadProjectFromFileSystem()
        {

            try
            {
                var openFileDialog = new OpenFileDialog()
                                         {
                                             Filter =
                                                 global::Common.Assets.Resources.ApplicationStringsResources
                                                 .OpenFileDialogFilter,
                                             Multiselect = false,
                                             FilterIndex = 1
                                         };

                var result = openFileDialog.ShowDialog();
                // ShowDialog returns a nullable bool; both null and false mean no file was chosen.
                if (result != null && (bool)result)
                {
                    // The stream opened on the chosen file is handed to LoadProjectFromStream
                    // together with the file's name.
                    LoadProjectFromStream(openFileDialog.File.Name, openFileDialog.File.OpenRead());
                }
            }
            catch (Exception e)
            {
                // Errors from the dialog or from opening the file are logged with type, message
                // and stack trace rather than rethrown.
                logger.Error(e.GetType() +
                             global::Common.Services.LoadProjectFromFileSystemModel.message + e.Message + global::Common.StaticInformation.ApplicationConstants.StackTrace + e.StackTrace);
            }
        }
        /// <summary>
        /// loads project from stream
        /// </summary>
        /// <param name="fileName">project file name</param>
        /// <param name="filestream">project stream</param>
        public async void LoadProjectFromStream(string fileName, System.IO.Stream filestream)
        {
            // No loader is shown on this path, but it is still closed when the load is refused.
            this.oldLoadedProjectInformation = loadingProjectInformation;
            loadingProjectInformation = new ProjectInfoModel();
            // FromFileSystem always leads to the close-project confirmation. Answering No restores
            // the old information and returns false.
            var result = await FinishProjectSessionStart(CurrentLoadProjectType.FromFileSystem);
            if (!result)
            {
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                return;
            }
            new LoadProjectServiceLoadExtensions.LoadFromFileSystem(fileName, filestream);
        }
        /// <summary>
        /// Loads Prevouse session.
        /// </summary>
        public async void LoadPreviouseSession()
        {
            ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
            this.oldLoadedProjectInformation = loadingProjectInformation;
            loadingProjectInformation = new ProjectInfoModel();
            // The previous session is checked as Template, which passes straight through without a
            // confirmation.
            var result = await FinishProjectSessionStart(CurrentLoadProjectType.Template);
            if (!result)
            {
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                return;
            }
            new LoadProjectServiceLoadExtensions.LoadPrevouseSession(null);
        }
        /// <summary>
        /// Loads project by it's id
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="startCollaboration">if true opens main page and starts collaboration</param>
        /// <param name="loadProjectCallback">The callback that checks load status</param>
        public async void LoadProjectFromDataBase(int projectId, bool startProject, bool startCollaboration, Action<LoadedProjectResultModel> loadProjectCallback)
        {
            ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
            this.oldLoadedProjectInformation = loadingProjectInformation;
            loadingProjectInformation = new ProjectInfoModel();
            // DataBaseProject passes without a confirmation, closing the open session first.
            var result = await FinishProjectSessionStart(CurrentLoadProjectType.DataBaseProject);
            if (!result)
            {
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                return;
            }
            new LoadProjectServiceLoadExtensions.LoadFromDataBase(projectId, startCollaboration, loadProjectCallback);
        }
        /// <summary>
        /// Loads project from binray array
        /// </summary>
        /// <param name="project">Instance of project model loaded from web service</param>
        /// <param name="data">The serilized project binary array</param>
        /// <param name="startProject">if true opens main page</param>
        /// <param name="startCollaboration">if true opens main page and starts collaboration</param>
        public async Task<bool> LoadProjectFromBinaryArray(ProjectModel project, byte[] data, bool startProject, bool startCollaboration)
        {
            try
            {
                this.oldLoadedProjectInformation = loadingProjectInformation;
                loadingProjectInformation = new ProjectInfoModel();
                // The result is not checked. For DataBaseProject, FinishProjectSessionStart takes
                // neither the confirmation nor the NewProject branch, so it returns true after
                // closing the old session.
                await FinishProjectSessionStart(CurrentLoadProjectType.DataBaseProject);
                // Id, name and collaboration flag are stored before deserialization, so
                // LoadedProjectInformation already describes this project while it starts.
                await loadingProjectInformation.SetProjectInformationAsync(project.ProjectID, project.ProjectName, CurrentLoadProjectType.DataBaseProject, ServiceLocator.Current.GetInstance<IUserProjectService>(), ServiceLocator.Current.GetInstance<IProjectSubscriptionService>(),startCollaboration);

                var pr = Serializer.DeSerialize<Project>(data);

                if (startProject)
                {
                    // The editor page is selected and its view model's Initialized task awaited,
                    // so that StartProject runs against an initialized editor.
                    MainPagePageSelector.SelectPage(ProjectEnums.MockupPages.EditorMainPage);
                    await MainPageViewModel.Instance.EditorMainPageViewModel.Initialized;
                }
                var started = await ProjectViewModel.Instance.StartProject(pr);
                // Only a successful start marks the information completed; a failed start leaves
                // it incomplete and returns false.
                if (started)
                    loadingProjectInformation.SetPtojrctInfoCompleted();
                return started;
            }
            catch (Exception e)
            {
                // Any failure, deserialization included, is logged and reported as false rather
                // than thrown.
                LoadProjectService.logger.ErrorException("LoadProjectService:LoadProjectFromDataBase", e);
                return false;
            }
        }
        /// <summary>
        /// Loads empty project
        /// </summary>
        public void LoadEmptyProject()
        {
            // Template type means any open session is closed without a confirmation. Id 0 is
            // passed with the empty project text from resources.
            StartProjectInEdotor(global::Common.Assets.Resources.ApplicationStringsResources.EmptyProject, 0, false, CurrentLoadProjectType.Template);
        }
        /// <summary>
        /// Starts editor by project data. 
        /// </summary>
        /// <param name="projectData">Project XML data</param>
        /// <param name="projectId">Project id </param>
        /// <param name="startCollaboration">if true opens main page and starts collaboration</param>
        /// <param name="currentLoadProjectType">The current load project type</param>
        public async void StartProjectInEdotor(string projectData, int projectId, bool startCollaboration, CurrentLoadProjectType currentLoadProjectType)
        {
            this.oldLoadedProjectInformation = loadingProjectInformation;
            loadingProjectInformation = new ProjectInfoModel();
            // Unlike LoadTemplate, nothing is closed on refusal here, because this method shows no
            // loader.
            var result = await FinishProjectSessionStart(currentLoadProjectType);
            if (!result)
            {
                return;
            }
            // The caller's type is passed on unchanged, so a NewProject request that reaches this
            // line came from an unauthorized user who confirmed the close.
            new LoadProjectServiceLoadExtensions.StartProjectInEditor(projectId, projectData, startCollaboration, currentLoadProjectType);
        }
        /// <summary>
        /// Starts editor by project data.
        /// </summary>
        /// <param name="projectData">Project byte array data</param>
        /// <param name="projectId">Project id </param>
        /// <param name="startCollaboration">if true opens main page and starts collaboration</param>
        /// <param name="currentLoadProjectType">The current load project type</param>
        /// <param name="loadProjectCallback">Callback for loading status</param>
        public async void StartProjectInEdotor(byte[] projectData, int projectId, bool startCollaboration, CurrentLoadProjectType currentLoadProjectType, Action<LoadedProjectResultModel> loadProjectCallback)
        {
            this.oldLoadedProjectInformation = loadingProjectInformation;
            loadingProjectInformation = new ProjectInfoModel();
            // With NewProject from an authorized user this returns false and the byte data is not
            // loaded.
            var result = await FinishProjectSessionStart(currentLoadProjectType);
            if (!result)
            {
                return;
            }
            new LoadProjectServiceLoadExtensions.StartProjectInEditor(projectId, projectData, startCollaboration, currentLoadProjectType, loadProjectCallback);
        }
        /// <summary>
        /// Redirects current projectSession if needed
        /// </summary>
        /// <param name="loadedprojectType">The type of project that has to be loaded</param>
        private async Task<bool> FinishProjectSessionStart(CurrentLoadProjectType loadedprojectType)
        {
            // Two cases need the user's consent: any file-system load, and a new project for a
            // user who is not authorized.
            if (loadedprojectType == CurrentLoadProjectType.FromFileSystem || (!UserInformation.CurrentUserModel.IsAuthorized && loadedprojectType == CurrentLoadProjectType.NewProject))
            {
                var popupService = ServiceLocator.Current.GetInstance<IPopupService>();
              // The dialog is awaited, so the load pauses until the user answers; only OK lets it
              // continue.
              var result =  await popupService.ConfirmationChildWindowShow(MessageFactory.Create(ApplicationMessages.CloseProjectConfirmation, TeldeRexResources.ConfirmationPopupTitle, ButtonPattern.YesNo), this);
                if (result == DialogResult.OK)
                {
                    FinishPreviousProjectSession();
                    return true;
                }
                else
                {
                    // On "No" the information swapped out by the caller is put back, so the open
                    // project stays the loaded one, and the load is refused.
                    loadingProjectInformation = oldLoadedProjectInformation;
                    return false;
                }
            }
            else
            {
                // An authorized user asking for a new project never continues with the caller's
                // load. The old information is restored, the user's project count is validated,
                // and if allowed a new project is created through IUserProjectService.
                if (UserInformation.CurrentUserModel.IsAuthorized && loadedprojectType == CurrentLoadProjectType.NewProject)
                {
                    this.loadingProjectInformation = oldLoadedProjectInformation;
                    var paymentValidator = ServiceLocator.Current.GetInstance<IPaymentValidator>();
                    var validationResult = await paymentValidator.ValidateProjectCount(UserInformation.CurrentUserModel.UserId);
                    if (!validationResult)
                    {
                        // A failed count check shows the ProjectCountIsNotEnough message and
                        // refuses the load.
                        ServiceLocator.Current.GetInstance<IPopupService>().ShowValidationmessage(PaymentValidationResult.ProjectCountIsNotEnough);
                        return false;
                    }
                    await
                    ServiceLocator.Current.GetInstance<IUserProjectService>().CreateNewProject(
                        UserInformation.CurrentUserModel.UserId, null, true);
                    // False stops the caller, since the new project is created by the call above
                    // rather than by the caller's load object.
                    return false;
                }
                // All other types, such as None, Template and DataBaseProject, close the old
                // session and proceed.
                FinishPreviousProjectSession();
                return true;
            }
        }
        private void FinishPreviousProjectSession()
        {
            // The check keeps the collaboration, auto-save and cleanup steps from running when the
            // previous project was not marked as loaded.
            if (oldLoadedProjectInformation != null && oldLoadedProjectInformation.IsLoaded)
            {
                FinishCurrentUserProjectSessionStart();
            }
        }
        /// <summary>
        /// Also public, so a session can be ended outside a load. A running collaboration is
        /// finished; otherwise auto-save is stopped. In both cases the project information is then
        /// cleaned.
        /// </summary>
        public void FinishCurrentUserProjectSessionStart()
        {
            if (CollaborationCommon.CollaborationStarted)
                CollaborationCommon.FinishColaboration();
            else
            {
                // The auto-save service may be absent, so it is only stopped when one exists.
                if (ProjectViewModel.Instance.AutoSaveService != null)
                {
                    ProjectViewModel.Instance.AutoSaveService.StopAutoSave();
                }
            }
            // Runs after the collaboration or auto-save step, so cleanup happens once those have
            // been stopped.
            SwitchActionCtrlZ();

        }
        private void SwitchActionCtrlZ()
        {
            try
            {
                // Clears the project view model's information first; a logout that was pending is
                // completed only after that.
                ProjectViewModel.Instance.CleanProjectInformation();

                if (UserInformation.IsUserLogOuted)
                {
                    UserInformation.LogOutCompleted();
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a cleanup error does not stop the load
                // that called for it.
                logger.Error(e.GetType() +
                             global::Common.Assets.Resources.ApplicationMessagesResource.GeneralError + e.Message + global::Common.StaticInformation.ApplicationConstants.StackTrace + e.StackTrace);
            }
        }
    }
}
