/*
 * Lets the user settle project copies kept in isolated storage under privateProjects/{user
 * ID}/{project ID}/project.mbp, each also listed in one application setting string. For the
 * selected copy the user can store it on the server as a collaboration session, write it over the
 * server project, open it in the editor to save as a new project, merge chosen screens into the
 * server project, or just delete it. Each action, once done, deletes the copy's folder, rewrites
 * the setting without its entry, drops it from ProjectList and closes the view passed as command
 * parameter when the list is empty; this runs through CompleteSync or through the same three
 * calls. IsProjectMode switches between the project list and the merge screen list.
 */
namespace TeldeRex.ViewModel.ProjectSyncViewModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Linq;
    using System.Windows;

    using global::Common;
    using global::Common.IServices;
    using global::Common.Models;
    using global::Common.StaticInformation;

    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.ServiceLocation;

    using TeldeRex.LocalControls;
    using TeldeRex.Models.ProjectSync;
    using TeldeRex.ObjectModel;
    using TeldeRex.ObjectModel.Base;
    using TeldeRex.RIA.Services.Web;
    using TeldeRex.RIA.Services.Web.DTO;
    using TeldeRex.View.EditorView;
    using TeldeRex.ViewModel.EditorViewModel;

    using NLog;
    
    public class ProjectSyncViewModel : Model
    {
        #region Fields

        /// <summary>
        /// Root folder in isolated storage; under it each user has a folder named by user ID, and
        /// each project copy has a folder named by project ID.
        /// </summary>
        private const string FolderName = "privateProjects";

        /// <summary>
        /// File name of the serialized project inside each project folder.
        /// </summary>
        private const string ProjectName = "project.mbp";

        /// <summary>
        /// Key of the application setting that lists the stored copies as one string: entries
        /// joined by '@', fields in the order user ID, project ID, project name, created date.
        /// </summary>
        private static readonly string UserStore = global::Common.Assets.Resources.ApplicationStringsResources.PrivateProjects;

        /// <summary>
        /// Field separator used when writing entries; RemoveFromList splits on a literal '*', so
        /// the two must change together.
        /// </summary>
        private const string Separator = "*";
        
        private DelegateCommand<object> _saveSubversion;

        private DelegateCommand<object> _saveHead;

        private DelegateCommand<object> _saveNewProject;

        private DelegateCommand<object> _deleteProject;

        private DelegateCommand<object> _mergeProject;

        private DelegateCommand<object> _cancelMergeProject;

        private DelegateCommand<object> _saveMergeProject;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Domain context, fetched from IDomainContextService the first time a subversion save or a
        /// merge needs it.
        /// </summary>
        private TeldeRexDomainContext _context;

        private PrivateSession _selectedProject;

        private ObservableCollection<PrivateSession> _projectList;

        private TeldeRex.ObjectModel.Project _project;

        /// <summary>
        /// True while the project list is shown; MergeProjectExecute flips it to show the screen
        /// list, and cancelling or saving the merge sets it back to true.
        /// </summary>
        private bool _isProjectMode;

        /// <summary>
        /// One entry per screen of UnSavedProject while merging; IsSelected marks which screens
        /// SaveMergedScreens copies.
        /// </summary>
        private ObservableCollection<ProjectMergeModel> _screenList;
        
        private readonly IUserProjectService _service;

        private readonly IProjectSubscriptionService _projectService;

        #endregion

        /// <summary>
        /// Resolves both services through ServiceLocator, so the locator must be set up before this
        /// view model is created.
        /// </summary>
        public ProjectSyncViewModel ()
        {
            this._projectList = new ObservableCollection<PrivateSession>();

            this._isProjectMode = true;

            this._screenList = new ObservableCollection<ProjectMergeModel>();
            
            this._service = ServiceLocator.Current.GetInstance<IUserProjectService>();

            this._projectService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();
        }
        
        #region Public properties

        public ObservableCollection<ProjectMergeModel> ScreenList
        {
            get
            {
                return this._screenList;
            }
            set
            {
                if (this._screenList != value)
                {
                    this._screenList = value;
                    this.OnPropertyChanged("ScreenList");
                }
            }
        }

        public TeldeRex.ObjectModel.Project UnSavedProject
        {
            get
            {
                return this._project;
            }
            set
            {
                if (this._project != value)
                {
                    this._project = value;
                    this.OnPropertyChanged("UnSavedProject");
                }
            }
        }

        public bool IsProjectMode
        {
            get
            {
                return this._isProjectMode;
            }
            set
            {
                if (this._isProjectMode != value)
                {
                    this._isProjectMode = value;
                    this.OnPropertyChanged("IsProjectMode");
                }
            }
        }

        public PrivateSession SelectedProject
        {
            get
            {
                return this._selectedProject;
            }
            set
            {
                if (this._selectedProject != value)
                {
                    this._selectedProject = value;
                    this.OnPropertyChanged("SelectedProject");
                }
            }
        }

        public ObservableCollection<PrivateSession> ProjectList
        {
            get
            {
                return this._projectList;
            }
            set
            {
                if (this._projectList != value)
                {
                    this._projectList = value;
                    this.OnPropertyChanged("ProjectList");
                }
            }
        }
        #endregion

        #region Delete project

        /// <summary>
        /// Commands are created on first read and kept. Their can-execute methods all return true,
        /// so each execute method checks for a selection itself.
        /// </summary>
        public DelegateCommand<object> DeleteProject
        {
            get
            {
                return this._deleteProject ?? (this._deleteProject = new DelegateCommand<object>(
                        this.DeleteProjectExecute, this.CanDeleteProject));
            }
        }

        public bool CanDeleteProject(object param)
        {
            return true;
        }

        /// <summary>
        /// Discards the selected local copy without sending anything to the server.
        /// </summary>
        public void DeleteProjectExecute(object param)
        {
            if (this._selectedProject != null)
            {
                this.DeleteCurrentProject();
                this.RemoveFromStore();
                this.CloseWindowIfListEmpty(param);
            }
        }
        #endregion

        #region Save subversion

        public DelegateCommand<object> SaveSubversion
        {
            get
            {
                return this._saveSubversion ?? (this._saveSubversion = new DelegateCommand<object>(
                        this.SaveSubversionExecute, this.CanSaveSubversion));
            }
        }

        public bool CanSaveSubversion(object param)
        {
            return true;
        }

        /// <summary>
        /// Stores the local copy on the server as a new collaboration session for its project,
        /// leaving the project's current data unchanged.
        /// </summary>
        public void SaveSubversionExecute(object param)
        {
            if (this._selectedProject != null)
            {
                if (this._selectedProject != null)
                {
                    if (this._context == null)
                    {
                        this._context = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
                    }

                    var path = Path.Combine(this.GetProjectPath(this._selectedProject.ProjectId), ProjectName);

                    byte[] contentBytes = this.GetBytes(path);

                    // Time takes the copy's creation date rather than the moment of saving; Order
                    // is always 0 here.
                    var client = new CollaborationSession
                    {
                        ProjectID = Convert.ToInt32(this._selectedProject.ProjectId)
                        , ProjectData = contentBytes
                        , Time = this._selectedProject.CreatedDate
                        , Order = 0
                    };

                    this._context.CollaborationSessions.Add(client);

                    // The selection is captured because SubmitChanges completes later, when
                    // SelectedProject may point elsewhere; CompleteSync removes this captured
                    // copy.
                    var project = this._selectedProject;

                    ServiceLocator.Current.GetInstance<IDomainContextService>().SubmitChanges(
                        this, operation =>
                            {
                                // On error the callback does nothing, so the local copy and its
                                // list entry stay and the action can be repeated.
                                if (!operation.HasError)
                                {
                                    this.CompleteSync(param, project);
                                }
                            });
                }
            }
        }
        #endregion

        #region Save head

        public DelegateCommand<object> SaveHead
        {
            get
            {
                return this._saveHead ?? (this._saveHead = new DelegateCommand<object>(
                        this.SaveHeadExecute, this.CanSaveHead));
            }
        }

        public bool CanSaveHead(object param)
        {
            return true;
        }

        public async void SaveHeadExecute(object param)
        {
            // The local copy becomes the project's current data on the server; when that project is
            // the one open, it is loaded again from the server; then the copy is dropped as the
            // other choices drop it.
            if (this._selectedProject != null)
            {
                var path = Path.Combine(this.GetProjectPath(this._selectedProject.ProjectId), ProjectName);
                var projectId = Convert.ToInt32(this._selectedProject.ProjectId);
                // Captured before the await, since the selection may change while the save runs;
                // CompleteSync uses this value.
                var project = this._selectedProject;

                await this._service.SaveToDB(projectId, this.GetBytes(path), null);

                // The editor reloads from the server only when the overwritten project is the one
                // currently open, per ProjectInfo.ProjectID.
                if (ProjectInfo.ProjectID == projectId)
                {
                    ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadProjectFromDataBase(projectId, true, true, null);
                }

                this.CompleteSync(param, project);
            }
        }
        #endregion

        #region Save as new project

        public DelegateCommand<object> SaveNewProject
        {
            get
            {
                return this._saveNewProject ?? (this._saveNewProject = new DelegateCommand<object>(
                        this.SaveNewProjectExecute, this.CanSaveNewProject));
            }
        }

        public bool CanSaveNewProject(object param)
        {
            return true;
        }

        /// <summary>
        /// Opens the local copy in the editor as a ProjectSync load, and once it is loaded shows
        /// AddProjectToDataBase bound to ProjectViewModel.Instance.
        /// </summary>
        public void SaveNewProjectExecute(object param)
        {
            if (this._selectedProject != null)
            {
                var path = Path.Combine(this.GetProjectPath(this._selectedProject.ProjectId), ProjectName);

                var contentBytes = this.GetBytes(path);

                ServiceLocator.Current.GetInstance<ILoadProjectService>().StartProjectInEdotor(
                    contentBytes,
                    Convert.ToInt32(this._selectedProject.ProjectId),
                    false,
                    CurrentLoadProjectType.ProjectSync,
                    model =>
                        {
                            var win = new AddProjectToDataBase(false)
                            {
                                DataContext = ProjectViewModel.Instance
                            };
                            win.Closing += (sender, e) =>
                                {
                                    // The copy is deleted only when the window closes with true;
                                    // closing with false leaves it in the list.
                                    if (e)
                                    {
                                        this.DeleteCurrentProject();
                                        this.RemoveFromStore();
                                        this.CloseWindowIfListEmpty(param);
                                    }
                                };
                            win.Show();
                        });
            }
        }
        #endregion

        #region Merge project 
        
        public DelegateCommand<object> MergeProject
        {
            get
            {
                return this._mergeProject ?? (this._mergeProject = new DelegateCommand<object>(
                        this.MergeProjectExecute, this.CanMergeProject));
            }
        }

        public bool CanMergeProject(object param)
        {
            return true;
        }

        /// <summary>
        /// Reads and deserializes the local copy into UnSavedProject and lists all of its screens,
        /// each preselected, for the user to pick from.
        /// </summary>
        public void MergeProjectExecute(object param)
        {
            if (this._selectedProject != null)
            {
                if (this._context == null)
                {
                    this._context = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
                }

                var path = Path.Combine(this.GetProjectPath(this._selectedProject.ProjectId), ProjectName);

                var contentBytes = this.GetBytes(path);

                // The flag is toggled, not set: from true it becomes false and the screen list
                // shows, but a second call while false would switch back.
                this.IsProjectMode = !this.IsProjectMode;

                this.UnSavedProject = Serializer.DeSerialize<TeldeRex.ObjectModel.Project>(contentBytes);

                // Entries from an earlier merge are cleared so the list holds only this copy's
                // screens.
                this.ScreenList.Clear();

                // Reads the field that the UnSavedProject setter has just assigned.
                foreach (var screen in this._project.Screens)
                {
                    var model = new ProjectMergeModel
                                    {
                                        IsSelected = true
                                        , Screen = screen
                                    };
                    this.ScreenList.Add(model);
                }
            }
        }
        #endregion

        #region CancelMergeProject

        public DelegateCommand<object> CancelMergeProject
        {
            get
            {
                return this._cancelMergeProject ?? (this._cancelMergeProject = new DelegateCommand<object>(
                        this.CancelMergeProjectExecute, this.CanCancelMergeProject));
            }
        }

        public bool CanCancelMergeProject(object param)
        {
            return true;
        }

        /// <summary>
        /// Only switches back to the list; ScreenList and UnSavedProject keep their values until
        /// the next merge fills them again.
        /// </summary>
        public void CancelMergeProjectExecute(object param)
        {
            this.IsProjectMode = true;
        }
        #endregion

        #region Save mergeProject

        public DelegateCommand<object> SaveMergeProject
        {
            get
            {
                return this._saveMergeProject ?? (this._saveMergeProject = new DelegateCommand<object>(
                        this.SaveMergeProjectExecute, this.CanSaveMergeProject));
            }
        }

        public bool CanSaveMergeProject(object param)
        {
            return true;
        }

        /// <summary>
        /// Does nothing unless at least one screen is selected. Otherwise it loads the project's
        /// server version into the editor and, in the load callback, appends the chosen screens and
        /// saves the result back.
        /// </summary>
        public async void SaveMergeProjectExecute(object param)
        {
            if (this.ScreenList.Count(c => c.IsSelected) > 0)
            {
                this.IsProjectMode = true;

                var path = Path.Combine(this.GetProjectPath(this._selectedProject.ProjectId), ProjectName);

                this.GetBytes(path);

                // projectId and project are captured so the callback works on this copy even if
                // the selection changes during the load.
                var projectId = Convert.ToInt32(this.SelectedProject.ProjectId);

                var project = this._selectedProject;

                ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadProjectFromDataBase(
                    projectId, 
                    true, 
                    true, 
                    model => this.SaveMergedScreens(param, projectId, project));
            }
        }

        /// <summary>
        /// Each selected screen is wrapped in a new ScreenViewModel with a fresh GUID as ID instead
        /// of the one from the local file. Its name is suffixed, so "Login" becomes
        /// "Login_(Merged)_" followed by the current user's name. The screens are added to
        /// ProjectViewModel.Instance's model, the project is refreshed and serialized, the bytes
        /// replace the server data, and then the local copy is removed.
        /// </summary>
        private async void SaveMergedScreens(object param, int projectId, PrivateSession project)
        {
            foreach (var screen in
                this.ScreenList.Where(c => c.IsSelected))
            {
                var screenModel = new ScreenViewModel((Screen)screen.Screen)
                                      {
                                          ID = Guid.NewGuid().ToString()
                                      };
                screenModel.Name = screenModel.Name + "_(Merged)_" + UserInformation.CurrentUserModel.Name;
                ProjectViewModel.Instance.Model.OnAdd(screenModel, true);
            }

            ProjectViewModel.Instance.RefreshProject();

            var contentBytes = Serializer.ToBytes(ProjectViewModel.Instance.Project);

            await this._service.SaveToDB(
                projectId, 
                contentBytes,
                null);

            this.CompleteSync(param, project);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Points _selectedProject at the captured project, because DeleteCurrentProject and
        /// RemoveFromStore read that field. Afterwards the earlier selection is put back, unless it
        /// was the removed copy itself; in that case the field keeps the removed entry. The field
        /// is set directly, so no SelectedProject change notification is raised.
        /// </summary>
        private void CompleteSync(object param, PrivateSession project)
        {
            var current = this._selectedProject;
            this._selectedProject = project;
            this.DeleteCurrentProject();
            this.RemoveFromStore();
            this.CloseWindowIfListEmpty(param);
            if (current != project)
            {
                this._selectedProject = current;
            }
        }

        /// <summary>
        /// Reads the whole file from the application's user store; FileMode.Open throws when the
        /// file does not exist.
        /// </summary>
        private byte[] GetBytes(string path)
        {
            byte[] result;

            var isoStore = IsolatedStorageFile.GetUserStoreForApplication();

            using (var stream = new IsolatedStorageFileStream(path, FileMode.Open, isoStore))
            {
                result = stream.GetAllBytes();
            }

            return result;
        }

        /// <summary>
        /// Builds privateProjects/{current user ID}/{projectName}, checking that each level exists,
        /// and returns null as soon as one folder is missing. Every call here passes a project ID.
        /// </summary>
        private string GetProjectPath(string projectName)
        {
            var isoStore = ProjectSyncBase.IsoStore;

            if (isoStore.DirectoryExists(FolderName))
            {
                var path = Path.Combine(FolderName, UserInformation.CurrentUserModel.UserId.ToString());

                if (isoStore.DirectoryExists(path))
                {
                    path = Path.Combine(path, projectName);

                    if (isoStore.DirectoryExists(path))
                    {
                        return path;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes project.mbp before its folder, because IsolatedStorageFile.DeleteDirectory
        /// removes only empty directories; when the path is null the folder is already gone and
        /// nothing happens.
        /// </summary>
        private void DeleteCurrentProject()
        {
            var path = this.GetProjectPath(this._selectedProject.ProjectId);

            if (path != null)
            {
                var isoStore = ProjectSyncBase.IsoStore;

                if (isoStore.DirectoryExists(path))
                {
                    var projectPath = Path.Combine(path, ProjectName);

                    if (isoStore.FileExists(projectPath))
                    {
                        isoStore.DeleteFile(projectPath);
                    }

                    isoStore.DeleteDirectory(path);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list of stored copies from the setting, drops the first entry matching both
        /// user ID and project ID of the selection, removes the selection from ProjectList, and
        /// writes the rest back. Example: with G standing for the user GUID,
        /// "G*5*One*d1@G*7*Two*d2" with project 7 selected becomes "G*5*One*d1".
        /// </summary>
        private void RemoveFromStore()
        {
            var tempStore = RemoveFromList();

            if (tempStore.Count(c => c.UserId == this._selectedProject.UserId && c.ProjectId == this._selectedProject.ProjectId) > 0)
            {
                tempStore.Remove(tempStore.First(c => c.UserId == this._selectedProject.UserId && c.ProjectId == this._selectedProject.ProjectId));
            }

            // ProjectList removal goes by reference, so the selection must be the instance held in
            // ProjectList.
            this._projectList.Remove(this._selectedProject);

            if (ProjectSyncBase.IsoSettings.Contains(UserStore))
            {
                // The setting is emptied first and then appended to: the first entry goes in
                // without '@', and each later one is prefixed with it.
                ProjectSyncBase.IsoSettings[UserStore] = string.Empty;

                foreach (var model in tempStore)
                {
                    var projectItem = model.UserId + Separator + model.ProjectId + Separator
                                      + model.ProjectName + Separator + model.CreatedDate;

                    if (ProjectSyncBase.IsoSettings[UserStore].Equals(string.Empty))
                    {
                        ProjectSyncBase.IsoSettings[UserStore] += projectItem;
                    }
                    else
                    {
                        ProjectSyncBase.IsoSettings[UserStore] += "@" + projectItem;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the setting into PrivateSession items, splitting entries on '@' and fields on
        /// '*'. Empty entries, such as the single one an empty string yields, are skipped. Each
        /// entry needs four fields with a valid GUID and date, or parsing throws. Returns null when
        /// the setting key is absent.
        /// </summary>
        private static ObservableCollection<PrivateSession> RemoveFromList()
        {
            var isoStore = IsolatedStorageSettings.ApplicationSettings;

            if (isoStore.Contains(UserStore))
            {
                var val = isoStore[UserStore];

                var res = ((string)val).Split('@');

                var projectStore = new ObservableCollection<PrivateSession>();

                foreach (var item in res)
                {
                    if (item != string.Empty)
                    {
                        var tempString = item.Split('*');

                        var projectItem = new PrivateSession
                            {
                                UserId = new Guid(tempString[0])
                                , ProjectId = tempString[1]
                                , ProjectName = tempString[2]
                                , CreatedDate = Convert.ToDateTime(tempString[3])
                            };
                        projectStore.Add(projectItem);
                    }
                }

                return projectStore;
            }

            return null;
        }

        /// <summary>
        /// Once ProjectList is empty, deletes the user's folder under privateProjects and closes
        /// the view given as command parameter. The cast throws for a parameter that is not a
        /// ProjectSyncView; a null parameter skips the close.
        /// </summary>
        private void CloseWindowIfListEmpty(object param)
        {
            if (this._projectList.Count == 0)
            {
                var win = (ProjectSyncView)param;

                // Removing user folder

                var path = Path.Combine(FolderName, UserInformation.CurrentUserModel.UserId.ToString());

                var isoStore = ProjectSyncBase.IsoStore;

                if (isoStore.DirectoryExists(path))
                {
                    // DeleteDirectory succeeds here only if nothing is left inside the user's
                    // folder.
                    isoStore.DeleteDirectory(path);
                }

                if (win != null)
                {
                    win.Close();
                }
            }
        }

        #endregion
    }
}
