/*
 * Holds one open project's id, name, timestamps, owner, team counts and the current user's role,
 * and copies most of these values into ProjectInfo as it sets them. Each SetProjectInformation
 * overload first picks the load type, then stores the id, name and type. For database, Subversion
 * and sync loads, the service-taking overloads fetch the project and its subscriptions, then fill
 * the roles and counts from them. The callback overload then marks the model loaded and runs the
 * stored callback, while the Task overload leaves that to its caller. Setting IsLoaded to false,
 * or calling Dispose, resets most fields so the model can be reused.
 */
using Common.baseModel;
using Common.Constants;
using Common.IServices;
using Common.Services;
using TeldeRex.RIA.Services.Web.DTO;

using System;
using System.Linq;
using System.Threading.Tasks;

namespace Common.Models
{
    public class ProjectInfoModel : BaseModel, IDisposable
    {
        /// <summary>
        /// Role name that SetProjectInfo writes into CurrentUserRole when the current user's id
        /// matches the project's owner id.
        /// </summary>
        private const string RoleOwner = "Owner";

        /// <summary>
        /// Stored by the callback overload of SetProjectInformation and run by
        /// SetPtojrctInfoCompleted. It is not cleared after it runs, so each further completion
        /// call runs it again until Dispose sets it to null.
        /// </summary>
        private Action callbackOnLoadSuccess;

        private bool _isLoaded;
        /// <summary>
        /// The collaboration flag the caller asked for. SetSubscriptionInfo turns it into
        /// StartCalloboration only when the team has user entries, so the two fields can differ.
        /// </summary>
        private bool startCollaboration;

        private DateTime? _projectCreated;
        private DateTime? _projectLastChanged;

        private int _projectId;
        private string _projectName;
        private Guid _userOwnerID;

        private string _currentUserTeamRoleName;
        private int _currentUserTeamRoleId;

        /// <summary>
        /// Drives IsReadOnly and IsPrivate, and decides whether a load fetches data from the
        /// services.
        /// </summary>
        private CurrentLoadProjectType _currentLoadProjectType;

        private int _countUsersInTeam;
        private int _countReviewersInTeam;
        private bool _startCalloboration;
        private int _maxScreensCount;

        public ProjectInfoModel()
        {
            // Reads the limit from the current user model, so that model must be set before this
            // constructor runs. Dispose later sets the limit to 1 rather than reading it again.
            MaxSxreensCount = StaticInformation.UserInformation.CurrentUserModel.MaxScreensInProject;
        }

        public bool IsLoaded
        {
            get
            {
                return _isLoaded;
            }
            set
            {
                // Only a real change does anything, so assigning the same value raises no
                // PropertyChanged.
                if (value != _isLoaded)
                {
                    // The field is set before Dispose runs. Dispose sets IsLoaded to false again,
                    // but the field already holds false, so that nested call stops at the equality
                    // check instead of recursing.
                    _isLoaded = value;

                    if (!value)
                        Dispose();

                    OnPropertyChanged("IsLoaded");
                }
            }
        }

        public DateTime? Created
        {
            get
            {
                return _projectCreated;
            }
            set
            {
                _projectCreated = value;
            }
        }

        public DateTime? LastChanged
        {
            get
            {
                return _projectLastChanged;
            }
            set
            {
                _projectLastChanged = value;
            }
        }

        public int ProjectID
        {
            get
            {
                return _projectId;
            }
            set
            {
                _projectId = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return _projectName;
            }
            set
            {
                _projectName = value;
            }
        }

        public Guid UserOwnerID
        {
            get
            {
                return _userOwnerID;
            }
            set
            {
                _userOwnerID = value;
            }
        }

        public string CurrentUserRole
        {
            get
            {
                return _currentUserTeamRoleName;
            }
            set
            {
                _currentUserTeamRoleName = value;
            }
        }

        public int CurrentUserRoleId
        {
            get
            {
                return _currentUserTeamRoleId;
            }
            set
            {
                _currentUserTeamRoleId = value;
            }
        }

        public CurrentLoadProjectType CurrentLoadProjectType
        {
            get
            {
                return _currentLoadProjectType;
            }
            set
            {
                _currentLoadProjectType = value;
            }
        }

        public int CountUsersInTeam
        {
            get { return _countUsersInTeam; }
            set { _countUsersInTeam = value; }
        }

        public int CountReviewersInTeam
        {
            get { return _countReviewersInTeam; }
            set { _countReviewersInTeam = value; }
        }

        public bool IsReadOnly
        {
            get
            {
                // True for a reviewer only when the project was loaded from the database, and true
                // for every private or public template regardless of role. For example, a reviewer
                // on a Subversion load gets false here, even though SetSubscriptionInfo sets
                // ProjectInfo.IsReadOnly to true.
                if (this.CurrentLoadProjectType == CurrentLoadProjectType.LoadFromDataBaseProject)
                {
                    if (CurrentUserRoleId == UserRoleConstants.REVIEWER_ID)
                        return true;
                }

                if (this.CurrentLoadProjectType == CurrentLoadProjectType.LoadTemplatePrivate ||
                    this.CurrentLoadProjectType == CurrentLoadProjectType.LoadTemplatePublic)
                {
                    return true;
                }
                return false;
            }
        }

        public bool StartCalloboration
        {
            get { return _startCalloboration; }
            set { _startCalloboration = value; }
        }

        public bool IsPrivate
        {
            get
            {
                // True for exactly the three load types that SetProjectInformation fetches from
                // the services.
                if (this.CurrentLoadProjectType == CurrentLoadProjectType.LoadFromDataBaseProject ||
                        this.CurrentLoadProjectType == CurrentLoadProjectType.LoadSubversion ||
                        this.CurrentLoadProjectType == CurrentLoadProjectType.LoadSyncProject)
                {
                    return true;
                }
                return false;
            }
        }

        public int MaxSxreensCount
        {
            get { return _maxScreensCount; }
            set { _maxScreensCount = value; }
        }

        /// <summary>
        /// Returns as soon as the fetch has started, so for the three server-backed types the
        /// callback runs later, after both requests. For every other type it runs before this
        /// method returns.
        /// </summary>
        public void SetProjectInformation(int projectId, string projectIdStr, CurrentLoadProjectType type,
                                            IUserProjectService userProjectService,
                                            IProjectSubscriptionService projectSubscriptionService,
                                            bool startCollaboration,
                                            Action callback)
        {

            var typeToLoad = type;
            // An unauthorized user asking for a new project is switched to LoadPreviousSession,
            // and that switched type is what gets stored and checked below.
            if (type == CurrentLoadProjectType.CreateNewProject && !StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
            {
                typeToLoad = CurrentLoadProjectType.LoadPreviousSession;
            }

            // Stored before loading starts so the completion step can find it.
            callbackOnLoadSuccess = callback;
            ProjectID = projectId;
            ProjectInfo.ProjectID = projectId;
            ProjectName = projectIdStr;
            ProjectInfo.ProjectName = projectIdStr;
            this.CurrentLoadProjectType = typeToLoad;
            ProjectInfo.CurrentLoadProjectType = typeToLoad;
            this.startCollaboration = startCollaboration;

            if (typeToLoad == CurrentLoadProjectType.LoadFromDataBaseProject ||
                typeToLoad == CurrentLoadProjectType.LoadSubversion ||
                typeToLoad == CurrentLoadProjectType.LoadSyncProject)
            {
                SetProjectInformationInternal(userProjectService, projectSubscriptionService);
            }
            else
            {
                SetPtojrctInfoCompleted();
            }
        }

        /// <summary>
        /// Stores the id, name and type without fetching anything, without setting IsLoaded and
        /// without running or changing the stored callback.
        /// </summary>
        public void SetProjectInformation(int projectId, string projectIdStr, CurrentLoadProjectType type, bool startCollaboration)
        {
            var typeToLoad = type;
            if (type == CurrentLoadProjectType.CreateNewProject && !StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
            {
                typeToLoad = CurrentLoadProjectType.LoadPreviousSession;
            }

            ProjectID = projectId;
            ProjectInfo.ProjectID = projectId;
            ProjectName = projectIdStr;
            ProjectInfo.ProjectName = projectIdStr;
            this.CurrentLoadProjectType = typeToLoad;
            ProjectInfo.CurrentLoadProjectType = typeToLoad;
            this.startCollaboration = startCollaboration;
        }

        /// <summary>
        /// The two requests run one after the other, and the callback fires only after both finish
        /// or one of them fails.
        /// Because the method returns void, callers cannot await it or catch what it throws.
        /// </summary>
        private async void SetProjectInformationInternal(IUserProjectService userProjectService,
                                                        IProjectSubscriptionService projectSubscriptionService)
        {
            // Any exception from either request or from the setters is swallowed, so the model is
            // still marked loaded and the callback still runs. The data may then be only partly
            // applied, for example subscription info set but project info not.
            try
            {
            var projectResultRequest = await userProjectService.GetProject(ProjectID);
            var subscriptionResult = await projectSubscriptionService.GetSubscriptionsByProject(ProjectID);

            // Subscriptions are applied before the project so that, when the current user owns the
            // project, SetProjectInfo's Owner role overwrites the team role read from the
            // subscription.
            SetSubscriptionInfo(subscriptionResult);

            SetProjectInfo(projectResultRequest);
            }
            catch (Exception)
            {
            }

            SetPtojrctInfoCompleted();
        }

        /// <summary>
        /// If the result carries no subscription, the role, the counts and StartCalloboration keep
        /// their earlier values.
        /// </summary>
        private void SetSubscriptionInfo(RequestResult<SubscriptionDTO> result)
        {
            var subscription = result.Result;
            if (subscription == null) return;
           
            // The first team entry whose user id matches the current user supplies the role. If
            // none matches, the role fields are left unchanged.
            var userRole = subscription.TeamUsers.FirstOrDefault(e => e.UserId == StaticInformation.UserInformation.CurrentUserModel.UserId);
            if (userRole != null)
            {
                CurrentUserRole = userRole.UserRole;
                CurrentUserRoleId = userRole.UserRoleId;
                ProjectInfo.CurrentUserRole = CurrentUserRole;
            }
            // This check runs even when no team entry matched, so it tests whatever role id the
            // model already held.
            if (CurrentUserRoleId == UserRoleConstants.REVIEWER_ID)
            {
                ProjectInfo.IsReadOnly = true;
            }

            // Counts team entries by role id, 3 for users and 4 for reviewers. For example,
            // entries with role ids 3, 3 and 4 give CountUsersInTeam 2 and CountReviewersInTeam 1.
            var countUsersInTeam = subscription.TeamUsers.Where(e => e.UserRoleId == 3).ToList();
            var countReviewersInTeam = subscription.TeamUsers.Where(e => e.UserRoleId == 4).ToList();

            ProjectInfo.CountUsersInTeam = countUsersInTeam.Count();
            CountUsersInTeam = countUsersInTeam.Count();

            // With collaboration requested but a team whose entries all have role id 4,
            // CountUsersInTeam is 0 and StartCalloboration becomes false.
            StartCalloboration = startCollaboration && CountUsersInTeam > 0;

            ProjectInfo.CountReviewersInTeam = countReviewersInTeam.Count;
            CountReviewersInTeam = countReviewersInTeam.Count;
        }

        /// <summary>
        /// Replaces the caller's name with the server's name. A null result leaves everything as
        /// the caller set it.
        /// </summary>
        private void SetProjectInfo(RequestResult<ProjectItemDTO> result)
        {
            var proj = result.Result;
            if (proj == null) return;

            Created = proj.Created;
            ProjectInfo.LastChanged = proj.LastChanged;
            LastChanged = proj.LastChanged;
            ProjectInfo.UserID = proj.OwnerId;
            UserOwnerID = proj.OwnerId;
            ProjectInfo.ProjectName = proj.Name;
            ProjectName = proj.Name;
            // Ownership takes precedence over any team role read earlier, and the role id becomes
            // PROJECT_OWNER_ID.
            if (StaticInformation.UserInformation.CurrentUserModel.UserId == UserOwnerID)
            {
                ProjectInfo.CurrentUserRole = RoleOwner;
                CurrentUserRole = RoleOwner;
                CurrentUserRoleId = UserRoleConstants.PROJECT_OWNER_ID;
            }
        }

        /// <summary>
        /// Public so a caller can complete a load itself. IsLoaded raises PropertyChanged only if
        /// it was false, while the callback runs on every call.
        /// </summary>
        public void SetPtojrctInfoCompleted()
        {
            IsLoaded = true;

            if (callbackOnLoadSuccess != null)
                callbackOnLoadSuccess();
        }

        /// <summary>
        /// Follows the same steps as the callback overload but is awaited. It neither sets IsLoaded
        /// nor runs the stored callback, and exceptions from the services reach the caller instead
        /// of being swallowed. It returns true whenever it completes.
        /// </summary>
        public async Task<bool> SetProjectInformationAsync(int projectId, string projectIdStr, CurrentLoadProjectType type,
                                            IUserProjectService userProjectService,
                                            IProjectSubscriptionService projectSubscriptionService,
                                            bool startCollaboration)
        {
            var typeToLoad = type;
            if (type == CurrentLoadProjectType.CreateNewProject && !StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
            {
                typeToLoad = CurrentLoadProjectType.LoadPreviousSession;
            }

            ProjectID = projectId;
            ProjectInfo.ProjectID = projectId;
            ProjectName = projectIdStr;
            ProjectInfo.ProjectName = projectIdStr;
            this.CurrentLoadProjectType = typeToLoad;
            ProjectInfo.CurrentLoadProjectType = typeToLoad;
            this.startCollaboration = startCollaboration;
            if (typeToLoad == CurrentLoadProjectType.LoadFromDataBaseProject ||
                typeToLoad == CurrentLoadProjectType.LoadSubversion ||
                typeToLoad == CurrentLoadProjectType.LoadSyncProject)
            {
                var projectResultRequest = await userProjectService.GetProject(ProjectID);
                var subscriptionResult = await projectSubscriptionService.GetSubscriptionsByProject(ProjectID);

                SetSubscriptionInfo(subscriptionResult);

                SetProjectInfo(projectResultRequest);
            }

            return true;
        }

        /// <summary>
        /// Resets this model for reuse. Values already copied into ProjectInfo are not reset here,
        /// and neither are CurrentUserRoleId and CurrentLoadProjectType.
        /// </summary>
        public void Dispose()
        {
            Created = null;
            LastChanged = null;
            ProjectID = 0;
            ProjectName = string.Empty;
            UserOwnerID = Guid.Empty;
            MaxSxreensCount = 1;
            // Takes the first entry of RoleList as the default role name.
            CurrentUserRole = UserRoleConstants.RoleList[0];
            CountUsersInTeam = 0;
            CountReviewersInTeam = 0;
            StartCalloboration = false;
            // Goes through the property, so listeners get PropertyChanged if the model was loaded.
            // The callback is still set at that moment and is cleared only afterwards.
            IsLoaded = false;
            this.callbackOnLoadSuccess = null;
        }
    }
}
