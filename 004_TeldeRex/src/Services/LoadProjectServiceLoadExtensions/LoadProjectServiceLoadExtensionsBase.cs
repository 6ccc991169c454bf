/*
 * Shared base for the loaders. A subclass fills the protected fields, calls SetProjectData, then
 * calls LoadComplete. On success, LoadComplete passes the details to the loaded-project
 * information model, whose callback starts the project in ProjectViewModel. On failure, or when
 * starting fails, the loader screen is closed, a warning is shown, the callback gets a false
 * result, and the previous session is reloaded unless it was the source. After a successful start,
 * ClearPreviousData resets the fields.
 */
using System;
using Common;
using Common.IServices;
using Common.Models;
using TeldeRex.ObjectModel;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using NLog;

namespace TeldeRex.Services.LoadProjectServiceLoadExtensions
{
    public class LoadProjectServiceLoadExtensionsBase
    {
        #region Properties

        /// <summary>
        /// Static, so every loader type shares this one logger.
        /// </summary>
        protected static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Resolved in the constructor, so ILoadProjectService must be registered before any loader
        /// is built.
        /// </summary>
        protected ProjectInfoModel LoadedProjectInfoModel;
        protected int ProjectId;
        protected Action<LoadedProjectResultModel> LoadProjectCallback;
        /// <summary>
        /// The setter is private, so subclasses can set it only through SetProjectData, which
        /// rejects null.
        /// </summary>
        protected Project ProjectData { get; private set; }

        protected string ProjectName;
        protected CurrentLoadProjectType CurrentLoadProjectType;
        protected bool StartColaboration;
        #endregion

        #region Ctor

        public LoadProjectServiceLoadExtensionsBase()
        {
            LoadedProjectInfoModel = ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation;
        }


        #endregion

        #region SetProjectData

        /// <summary>
        /// Both the string and byte[] overloads deserialize and then go through the Project
        /// overload, so a null deserialization result throws there.
        /// </summary>
        protected void SetProjectData(string project)
        {
            SetProjectData(Serializer.DeSerialize<Project>(project));
        }

        protected void SetProjectData(byte[] project)
        {
            SetProjectData(Serializer.DeSerialize<Project>(project));
        }

        protected void SetProjectData(Project project)
        {
            if (project != null)
            {
                ProjectData = project;
                return;
            }

            throw new ArgumentNullException("Cannot set project data!");
        }
        #endregion

        #region LoadComplete Method
        /// <summary>
        /// On success, starting is deferred: SetProjectInformation receives a callback that calls
        /// StartLoadedProject, and when that callback runs depends on that model. On failure,
        /// StartLoadedProject runs directly.
        /// </summary>
        protected void LoadComplete(bool isSuccessful, Exception error)
        {
            if (isSuccessful)
            {
                LoadedProjectInfoModel.SetProjectInformation(ProjectId, ProjectName, CurrentLoadProjectType,
                    ServiceLocator.Current.GetInstance<IUserProjectService>(),
                    ServiceLocator.Current.GetInstance<IProjectSubscriptionService>(),
                    StartColaboration, () => StartLoadedProject(true, null));
                return;
            }
            ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader();
            StartLoadedProject(false, error);
        }

        /// <summary>
        /// Callers cannot await this method, so the outcome reaches them only through
        /// LoadProjectCallback.
        /// </summary>
        private async void StartLoadedProject(bool isSuccessful, Exception error)
        {
            ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader();
            if (!isSuccessful)
            {
                LoadFailed();
                if (LoadProjectCallback != null)
                {
                    LoadProjectCallback(new LoadedProjectResultModel(false, error,true));
                }
                return;
            }

            // ProjectData is the value most recently passed to SetProjectData.
            var startProject = await ProjectViewModel.Instance.StartProject(ProjectData);
            if (startProject)
            {
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader();
                if (LoadProjectCallback != null)
                {
                    LoadProjectCallback(new LoadedProjectResultModel(true, error,true));  
                }
                // Runs after the callback and only after a successful start. A failed start leaves
                // the fields unchanged.
                ClearPreviousData();
            }
            else
            {
                LoadFailed();

                if (LoadProjectCallback != null)
                {
                    LoadProjectCallback(new LoadedProjectResultModel(false, error,true));
                }
            }
        }
        private void LoadFailed()
        {
            ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader();
            ServiceLocator.Current.GetInstance<IPopupService>().
                ShowNotificationWindow("WARNING", "Unable to open subscribed project");
            // Every failure path ends by reloading the previous session, except a failure while
            // loading that session itself.
            if (CurrentLoadProjectType != CurrentLoadProjectType.PreviouseSesstion)
            {
                ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadPreviouseSession();
            }
        }
        private void ClearPreviousData()
        {
            ProjectId = 0;
            LoadProjectCallback = null;
            ProjectData = null;
            // Resetting the type to PreviouseSesstion means a later LoadFailed on this instance
            // does not reload the previous session.
            CurrentLoadProjectType =CurrentLoadProjectType.PreviouseSesstion; 
            ProjectName = string.Empty;
            StartColaboration = false;
        }
        #endregion
    }
}
