/*
 * Drives a dashboard that lists the current user's own, archived and team projects, shows an RSS
 * feed, and runs the project actions that the view binds as commands. The constructor stops after
 * creating the data cache when the user is not authorized. Otherwise it resolves the services,
 * subscribes to project-list updates, fills the collections through LoadDashboardPages and starts
 * the RSS download. Commands that change a project ask for confirmation and call a service, and
 * only on a successful result move the same ProjectModel instance between the collections.
 * IsLoading drives the shared loader, and each long operation sets it back to false when it ends.
 */
#region [Imports]

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Browser;
using System.ServiceModel.DomainServices.Client;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml;
using Common;
using Common.Assets.Resources;
using Common.IServices;
using Common.Models;
using Common.MessageAggregator;
using Common.Helpers;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.Controls.MessageAggregator.Services;
using TeldeRex.Controls.MessageAggregator.Service;
using TeldeRex.ObjectModel.ProjectEnums;
using Model = TeldeRex.ObjectModel.Base.Model;
using TeldeRex.ObjectModel.ProjectModels;
using TeldeRex.ViewModel.Base;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.RIA.Services.Web.Enum;
using TeldeRex.Helpers;
#endregion

namespace TeldeRex.ViewModel.DashboardViewModel
{
	public class DashboardViewModel : BaseViewModel
	{
		#region Fields

		/// <summary>
		/// Each command field is created on first read of its property and reused afterwards, so
		/// every property returns one command instance per view model.
		/// </summary>
		private DelegateCommand<object> _overviewSelectedItem;
		private DelegateCommand<object> _unZippingProject;
		private DelegateCommand<object> _removeArchiveProject;
		private DelegateCommand<object> _runProject;
		private DelegateCommand _addNewProject;
		private DelegateCommand<object> _sharePublicLink;
		private DelegateCommand<object> _unSharePublicLink;
		private DelegateCommand<object> _deleteProject;
		private DelegateCommand<object> _archiveProject;

		/// <summary>
		/// Holds raw project bytes by project ID; SelectProject adds the downloaded data here
		/// before loading the project.
		/// </summary>
		private DataCache<int, byte[]> _projectDataCache;
		private IUserProjectService _userProjectService;
		private IProjectSubscriptionService _projectSubscriptionService;
		private IPaymentValidator _paymentService;
		private ILoadProjectService _loadProjectService;

		/// <summary>
		/// Own non-archived projects go here and also into AllProjectList, archived ones into
		/// ArchiveProjectList, and team projects only into AllProjectList.
		/// </summary>
		private ObservableCollection<ProjectModel> _ownersProjectList;
		private ObservableCollection<ProjectModel> _archiveProjectList;
		private ObservableCollection<ProjectModel> _allProjectList;
		private ObservableCollection<ProjectModel> _usersProjectList;
		private ObservableCollection<RSSFeedModel> rssFeedModelsList;
		private bool _isLoading;
		/// <summary>
		/// Handler registered by the latest overview selection, kept so that the next selection can
		/// unsubscribe it.
		/// </summary>
		private EventHandler _selectComplitedHandler;

		#endregion

		#region Events Declarations

		public event EventHandler SelectComplited;

		protected virtual void OnSelectComplited()
		{
			// The delegate is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null invocation.
			var handler = SelectComplited;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		#endregion

		#region Consturctors

		// Default constructor
		public DashboardViewModel()
		{
			// The cache is created before the authorization check. For an unauthorized user every
			// other field, including the collections, stays null.
			_projectDataCache = new DataCache<int, byte[]>();

			if (!UserInformation.CurrentUserModel.IsAuthorized)
			{
				return;
			}

			_userProjectService = ServiceLocator.Current.GetInstance<IUserProjectService>();
			_projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();
			_paymentService = ServiceLocator.Current.GetInstance<IPaymentValidator>();
			_loadProjectService = ServiceLocator.Current.GetInstance<ILoadProjectService>();
			// ProjectWasCreated adds each project from this event to the owner and overview lists.
			UserInformation.UpdateProjectListEvent += ProjectWasCreated;

			_ownersProjectList = new ObservableCollection<ProjectModel>();
			_allProjectList = new ObservableCollection<ProjectModel>();
			_usersProjectList = new ObservableCollection<ProjectModel>();
			_archiveProjectList = new ObservableCollection<ProjectModel>();
			rssFeedModelsList = new ObservableCollection<RSSFeedModel>();
			// LoadDashboardPages is async void, so the constructor returns at its first await and
			// the lists fill after construction.
			LoadDashboardPages();

			// Replaces the collection created above through the setter, which also raises
			// RssFeedModelsList change notification.
			RssFeedModelsList = new ObservableCollection<RSSFeedModel>();
			// The download completes in OpenReadCompleted, which adds the feed items to
			// RssFeedModelsList.
			DownloadRSSFeedsData(string.Format(ResourcesPaths.RSSAdressFormat, UrlHelper.BaseUrl));

			Model.Logger.Info(Resources.DashboardLoadPageNotification);
		}


		#endregion

		#region Load dashboard pages

		/// <summary>
		/// Own projects load before team projects. A failure in the team step is logged and does
		/// not stop the sync. The finally closes the loader even when a step throws.
		/// DashboardSynchronizer.Sync runs only if the editor page's Initialized task has already
		/// completed.
		/// </summary>
		private async void LoadDashboardPages()
		{
			try
			{
				LoadersService.ShowTeldeRexLoader(false);
				await LoadProjects();
				try
				{
					await LoadSubscriptionedProjects();
				}
				catch (Exception error)
				{
					Model.Logger.Error(Resources.LoadProjectsException, error.GetType(), error.Message, error.StackTrace);
				}

				if (MainPageViewModel.Instance.EditorMainPageViewModel.Initialized.IsCompleted)
				{
					await DashboardSynchronizer.Sync(this);
				}
			}
			finally
			{
				LoadersService.CloseTeldeRexLoader(false);
			}
		}

		#endregion

		#region Properties

		public ObservableCollection<ProjectModel> OwnersProjectList
		{
			get
			{
				return _ownersProjectList;
			}
			// AllProjectList has no setter, so its change notification is raised here as well when
			// the owner list is replaced.
			set
			{
				_ownersProjectList = value;
				OnPropertyChanged("OwnersProjectList");
				OnPropertyChanged("AllProjectList");
			}
		}

		public ObservableCollection<ProjectModel> ArchiveProjectList
		{
			get
			{
				return _archiveProjectList;
			}
			set
			{
				_archiveProjectList = value;
				OnPropertyChanged("ArchiveProjectList");
			}
		}

		/// <summary>
		/// Read-only; its contents change only through Add and Remove on this same instance.
		/// </summary>
		public ObservableCollection<ProjectModel> AllProjectList
		{
			get
			{
				return _allProjectList;
			}
		}

		public ObservableCollection<ProjectModel> UsersProjectList
		{
			get
			{
				return _usersProjectList;
			}
			set
			{
				_usersProjectList = value;
				OnPropertyChanged("UsersProjectList");
				OnPropertyChanged("AllProjectList");
			}
		}

		public ObservableCollection<RSSFeedModel> RssFeedModelsList
		{
			get { return rssFeedModelsList; }
			set
			{
				rssFeedModelsList = value;
				OnPropertyChanged("RssFeedModelsList");
			}
		}

		public bool IsLoading
		{
			get
			{
				return _isLoading;
			}
			// Only a change of value shows or closes the loader, so setting false twice closes it
			// once. This is why a later IsLoading = false after ProjectWasCreated has no effect.
			set
			{
				if (_isLoading != value)
				{
					if (value)
					{
						LoadersService.ShowTeldeRexLoader(false);
					}
					else
					{
						LoadersService.CloseTeldeRexLoader(false);
					}
					_isLoading = value;
					OnPropertyChanged("IsLoading");
				}
			}
		}

		#endregion

		#region Selection project Commands

		// Select item in overview page
		public DelegateCommand<object> OverviewSelectedItemCommand
		{
			get
			{
				// The can-execute predicate disables the command for a null parameter, and the
				// body ignores parameters that are not a ProjectModel.
				return _overviewSelectedItem ?? (_overviewSelectedItem = new DelegateCommand<object>(a =>
				{
					var projectModel = a as ProjectModel;
					if (projectModel == null)
					{
						return;
					}
					Model.Logger.Info(Resources.GetProjectOverview);
					IsLoading = true;
					// The handler of the previous selection is removed before a new one is added,
					// so each OnSelectComplited call runs only the handler of the latest selection.
					if (_selectComplitedHandler != null)
					{
						SelectComplited -= _selectComplitedHandler;
					}
					_selectComplitedHandler = delegate
					{
						var mainMageModel = MainPageViewModel.Instance.DashboardMainPageViewModel;
						var overviewVm = new OverviewViewModel { Project = projectModel };
						mainMageModel.CurrentPage = new ProjectMainPageViewModel(overviewVm, projectModel);
						IsLoading = false;
					};
					SelectComplited += _selectComplitedHandler;
					// The page switch happens only when ActivateProject raises SelectComplited. If
					// there is no subscription or the call fails, ActivateProject sets IsLoading to false.
					ActivateProject(projectModel);
				}, a => !(a == null)));
			}
		}
		public DelegateCommand AddNewProjectCommand
		{
			get
			{
				// Created without a can-execute predicate, so the command is always enabled.
				return _addNewProject ?? (_addNewProject = new DelegateCommand(InvokeProjectCreate));
			}
		}

		/// <summary>
		/// The project count limit is checked before the loader is shown, so a user at the limit
		/// sees only the validation popup. A created project reaches the lists through
		/// ProjectWasCreated, which also closes the loader.
		/// </summary>
		private async void InvokeProjectCreate()
		{
			try
			{
				Model.Logger.Info(Resources.MainPagePageSelectorLog);
				var isValidItemProjectCount =
					await _paymentService.ValidateProjectCount(UserInformation.CurrentUserModel.UserId);

				if (!isValidItemProjectCount)
				{
					PopupService.ShowValidationmessage(PaymentValidationResult.TryingToCreateMuchMockups);
					return;
				}

				IsLoading = true;
				var result = await _userProjectService.CreateNewProject(UserInformation.CurrentUserModel.UserId, null, false);

				if (result == null || result.Result == null)
				{
					Model.Logger.Error(Resources.MainPageProjectCreateEventHandlerResultNullErrorMessage, UserInformation.CurrentUserModel.UserId);
				}
				else
				{
					ProjectWasCreated(null, new ProjectEventArgs(result.Result));
					UserInformation.IsUpdateProjectList = true;
				}
				// This line is skipped if an exception is thrown; the catch below then closes the
				// loader.
				IsLoading = false;

			}
			catch (Exception error)
			{
				Model.Logger.ErrorException(Resources.ProjectCreateAsyncErrorLogMessage, error);
				IsLoading = false;
			}
		}

		public DelegateCommand<object> RunProjectCommand
		{
			get
			{
				// If the project is not the one currently open (ProjectInfo.ProjectID),
				// SelectProject downloads and loads it. If it is already open, the editor page is
				// selected without reloading. SelectProject catches and logs its own exceptions.
				return _runProject ?? (_runProject = new DelegateCommand<object>(
					async obj =>
						{
							try
							{
								var project = obj as ProjectModel;
								if (project == null)
								{
									return;
								}
								if (ProjectInfo.ProjectID != project.ProjectID)
								{
									SelectProject(project);
								}
								else
								{
									MainPagePageSelector.SelectPage(MockupPages.EditorMockupsPage);
								}
							}
							catch (Exception error)
							{
								Model.Logger.ErrorException(Resources.ReturnButtonPressException, error);
							}
						}, a => !(a == null)));
			}
		}

		public DelegateCommand<object> SharePublicLinkCommand
		{
			get
			{
				// The model gets the link and becomes public only when the call succeeds and
				// returns a non-null link; otherwise it stays as it was.
				return _sharePublicLink ?? (_sharePublicLink = new DelegateCommand<object>(
					async obj =>
					{
						var project = obj as ProjectModel;
						if (project == null)
						{
							return;
						}

						var result = await _projectSubscriptionService.ShareMockup(project.ProjectID);

						if (result.Successful && result.Result != null)
						{
							project.PublicLink = result.Result;
							project.IsPublic = true;
						}
					}));
			}
		}

		public DelegateCommand<object> UnSharePublicLinkCommand
		{
			get
			{
				// The link is cleared only when the service reports success and a true result.
				return _unSharePublicLink ?? (_unSharePublicLink = new DelegateCommand<object>(
					async obj =>
					{
						var project = obj as ProjectModel;
						if (project == null)
						{
							return;
						}

						var result = await _projectSubscriptionService.RetainMockup(project.ProjectID);
						if (result.Successful && result.Result)
						{
							project.IsPublic = false;
							project.PublicLink = string.Empty;
						}
					}));
			}
		}

		public DelegateCommand<object> UnzippingProjectCommand
		{
			get
			{
				return _unZippingProject ?? (_unZippingProject = new DelegateCommand<object>(UnzippingProject,
					a => !(a == null)));
			}
		}

		/// <summary>
		/// The limit check runs before the parameter is checked, so even a non-ProjectModel
		/// parameter can bring up the limit popup. The unzip itself runs only after the user
		/// confirms with Ok.
		/// </summary>
		private async void UnzippingProject(object a)
		{
			try
			{
				var isValidItemPlaceCount = await _paymentService.ValidateProjectCount(UserInformation.CurrentUserModel.UserId);

				if (!isValidItemPlaceCount)
				{
					//error message about project limit
					PopupService.ShowValidationmessage(PaymentValidationResult.TryingToCreateMuchMockups);
					return;
				}

				var project = a as ProjectModel;
				if (project == null)
				{
					return;
				}

				var dialogResult = await
					PopupService.ConfirmationChildWindowShow(MessageFactory.Create(
						DialogMessageResources.ConfirmationWindowUnzipProjectContent,
						DialogMessageResources.ConfirmationWindowUnzipProjectTitle, ButtonPattern.YesCancel), this);

				if (dialogResult == DialogResult.Ok)
				{
					// UnzipProject is async void and is not awaited, so errors from its service
					// call are not caught by the catch below.
					UnzipProject(project);
				}
			}
			catch (Exception error)
			{
				Model.Logger.ErrorException(Resources.UnZipProjectMessageBoxClickException, error);
			}
		}

		public DelegateCommand<object> RemoveArchiveProjectCommand
		{
			get
			{
				return _removeArchiveProject ?? (_removeArchiveProject = new DelegateCommand<object>(Remove,
					a => !(a == null)));
			}
		}

		/// <summary>
		/// Deletes an archived project after confirmation. RemoveArchiveProject takes it only out
		/// of ArchiveProjectList.
		/// </summary>
		private async void Remove(object a)
		{
			try
			{
				var project = a as ProjectModel;
				if (project == null)
				{
					return;
				}

				var dialogResult = await
					PopupService.ConfirmationChildWindowShow(MessageFactory.Create(
						DialogMessageResources.ConfirmationWindowDeleteProjectContent,
						DialogMessageResources.ConfirmationWindowDeleteProjectTitle, ButtonPattern.YesCancel), this);

				if (dialogResult == DialogResult.Ok)
				{
					RemoveArchiveProject(project);
				}
			}
			catch (Exception error)
			{
				Model.Logger.ErrorException(Resources.RemoveProjectMessageBoxClickException, error);
			}
		}

		public DelegateCommand<object> RemoveProjectCommand
		{
			get
			{
				// No can-execute predicate here, so the command stays enabled. A null or
				// non-ProjectModel parameter returns before the dialog.
				return _deleteProject ?? (_deleteProject = new DelegateCommand<object>(RemoveProject));
			}
		}

		private async void RemoveProject(object a)
		{
			try
			{
				var project = a as ProjectModel;
				if (project == null)
				{
					return;
				}

				var dialogResult =
					await
					PopupService.ConfirmationChildWindowShow(MessageFactory.Create(
						DialogMessageResources.ConfirmationWindowDeleteProjectContent,
						DialogMessageResources.ConfirmationWindowDeleteProjectTitle, ButtonPattern.YesCancel), this);
				if (dialogResult == DialogResult.Ok)
				{
					DeleteProject(project);
				}
			}
			catch (Exception error)
			{
				Model.Logger.Error(Resources.DeleteProjectException, error.GetType(), error.Message, error.StackTrace);
			}
		}

		public DelegateCommand<object> ArchiveProjectCommand
		{
			get
			{
				// The AllowArchivation flag is checked before the dialog, so a user without it
				// gets the validation popup and no confirmation.
				return _archiveProject ?? (
					_archiveProject = new DelegateCommand<object>(async a =>
					{
						try
						{
							var project = a as ProjectModel;
							if (project == null)
							{
								return;
							}

							if (!UserInformation.CurrentUserModel.AllowArchivation)
							{
								PopupService.ShowValidationmessage(PaymentValidationResult.NotAllowedArchivation);
								return;
							}

							var result = await PopupService.ConfirmationChildWindowShow(MessageFactory.Create(DialogMessageResources.ConfirmationWindowArchiveNotificationTitle,
								DialogMessageResources.ConfirmationWindowArchiveNotificationContent,
								ButtonPattern.YesCancel), this);

							if (result == DialogResult.Ok)
							{
								ArchiveProject(project);
							}
						}
						catch (Exception exeption)
						{
							Model.Logger.ErrorException(Resources.ExportProjectException, exeption);
						}
					}));
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Serves both the UpdateProjectListEvent and local creation, and ignores the sender.
		/// OwnersProjectList.Last() is the model just added, so both lists hold the same instance.
		/// It also closes the loader.
		/// </summary>
		private void ProjectWasCreated(object sender, ProjectEventArgs e)
		{
			var projectModel = e.ProjectDTO.ToProjectModel();
			OwnersProjectList.Add(projectModel);
			AllProjectList.Add(OwnersProjectList.Last());
			OnPropertyChanged("AllProjectList");
			OnPropertyChanged("OwnersProjectList");

			Model.Logger.Debug(Resources.CreatedProjecttNotificationFormat, projectModel.ProjectID);
			IsLoading = false;
		}

		/// <summary>
		/// On a download error the list is left unchanged. On success the using block disposes the
		/// response stream when parsing ends.
		/// </summary>
		private void OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				Model.Logger.ErrorException(ResourcesPaths.UnableToLoadRSSFeed, e.Error);
				return;
			}

			try
			{
				using (System.IO.Stream stream = e.Result)
				{
					// With XmlResolver null, no external resources are fetched.
					// DtdProcessing.Parse lets a feed that contains a DOCTYPE be read instead of
					// rejected.
					var httpWebRequestSettings = new XmlReaderSettings
													 {
														 XmlResolver = null,
														 DtdProcessing = DtdProcessing.Parse
													 };

					var reader = XmlReader.Create(stream, httpWebRequestSettings);

					reader.MoveToFirstAttribute();
					try
					{
						// When the feed runs out, ReadElementContentAsString throws. The empty
						// catch below uses that to end the loop, keeping every item already added.
						// The first title element is the channel title, so it is skipped once
						// before the loop.
						reader.ReadToFollowing("title");
						while (!reader.EOF)
						{
							reader.ReadToFollowing("title");
							var title = reader.ReadElementContentAsString();
							// After ReadElementContentAsString the reader may already be on the
							// next element. The reader moves forward to the link only when it is
							// not there already, and the description is found the same way. For
							// example, title, link and description in sequence need no extra
							// reads.
							if (!reader.IsStartElement("link"))
								reader.ReadToFollowing("link");
							var tlid = reader.ReadElementContentAsString();
							if (!reader.IsStartElement("description"))
								reader.ReadToFollowing("description");
							var desc = reader.ReadElementContentAsString();
							var rssModel = new RSSFeedModel { Title = title, NavUrl = tlid, Description = desc };
							// Only the text before the first '&' is kept. For example, "New
							// stencils&nbsp;added" becomes "New stencils".
							string[] description = rssModel.Description.Split('&');
							rssModel.Description = description.First();
							RssFeedModelsList.Add(rssModel);
						}
					}
					catch (Exception)
					{
					}

					// Raised after the loop even when it ended early, so the items read so far are
					// shown.
					OnPropertyChanged("RssFeedModelsList");
					
				}
			}
			catch (Exception exception)
			{
				OnPropertyChanged("RssFeedModelsList");
				Model.Logger.Error(ResourcesPaths.UnableToLoadRSS, exception.GetType(), exception.Message, exception.StackTrace);
				return;
			}
		}

		private void DownloadRSSFeedsData(string rssDownloadAdress)
		{
			try
			{
				// Registers the address so that requests to it use the client HTTP stack. The
				// completion handler is attached before OpenReadAsync starts, so the result cannot
				// be missed.
				WebRequest.RegisterPrefix(rssDownloadAdress, WebRequestCreator.ClientHttp);
				var rssWebClient = new WebClient();
				rssWebClient.OpenReadCompleted += OpenReadCompleted;
				rssWebClient.OpenReadAsync(new Uri(rssDownloadAdress));
			}
			catch (Exception e)
			{
				Model.Logger.Error(ResourcesPaths.UnableToLoadRSS, e.GetType(), e.Message, e.StackTrace);
			}
		}

		/// <summary>
		/// Each list is checked before removal, so a model held by only some of the lists is
		/// handled. Afterwards the dashboard page shown by MainPageViewModel is made current again.
		/// </summary>
		private void RemoveProjectFromWorkSpace(ProjectModel projectModel)
		{
			if (AllProjectList.Contains(projectModel))
			{
				AllProjectList.Remove(projectModel);
			}
			if (OwnersProjectList.Contains(projectModel))
			{
				OwnersProjectList.Remove(projectModel);
			}
			if (UsersProjectList.Contains(projectModel))
			{
				UsersProjectList.Remove(projectModel);
			}
			UserInformation.IsUpdateProjectList = true;
			MainPageViewModel.Instance.DashboardMainPageViewModel.CurrentPage = MainPageViewModel.Instance.DashboardMainPageViewModel.DashboardViewModel;
			OnPropertyChanged("AllProjectList");
			OnPropertyChanged("OwnersProjectList");
		}

		/// <summary>
		/// The last argument is true when UserCount is above zero. For example, UserCount 3 passes
		/// true and UserCount 0 passes false. The result is whatever the load service returns.
		/// </summary>
		internal async Task<bool> LoadProjectModel(ProjectModel project, byte[] data, bool startproject)
		{
			bool emptyprojects = project.UserCount > 0;
			
			return await _loadProjectService.LoadProjectFromBinaryArray(project, data, startproject, emptyprojects);
		}

		#endregion

		#region Load DB - Project

		/// <summary>
		/// Exceptions are caught and logged here, so LoadDashboardPages still goes on to team
		/// projects. An unsuccessful request leaves the lists empty.
		/// </summary>
		private async Task LoadProjects()
		{
			try
			{
				var projectsRequest = await _userProjectService.GetProjectsByUserId(UserInformation.CurrentUserModel.UserId);

				if (!projectsRequest.Successful)
				{
					Model.Logger.Error(Resources.NotFoundProjects, UserInformation.CurrentUserModel.UserId);
					return;
				}
				foreach (var projectDto in projectsRequest.Result)
				{
					var project = projectDto.ToProjectModel();
					if (projectDto.IsArchive)
					{
						ArchiveProjectList.Add(project);
					}
					else
					{
						OwnersProjectList.Add(project);
						AllProjectList.Add(project);
					}
				}
				OnPropertyChanged("OwnersProjectList");
				Model.Logger.Debug(Resources.ProjectsLoadCompleted);
			}
			catch (Exception error)
			{
				Model.Logger.Error(Resources.LoadProjectsException, error.GetType(), error.Message, error.StackTrace);
			}
		}

		/// <summary>
		/// This method has no catch of its own; an exception reaches the try around its call in
		/// LoadDashboardPages. Each team project is added only to AllProjectList, with the user's
		/// role copied from the DTO.
		/// </summary>
		private async Task LoadSubscriptionedProjects()
		{
			Model.Logger.Debug(Resources.LoadSubscriptionedProjects);
			var projectsRequest = await _userProjectService.GetTeamsProjectsByUserId(UserInformation.CurrentUserModel.UserId);

			if (!projectsRequest.Successful)
			{
				Model.Logger.Error(Resources.LoadSubscrProjectsNotFound);
				return;
			}

			foreach (var projectDto in projectsRequest.Result)
			{
				var project = projectDto.ToProjectModel();
				project.UserRole = projectDto.UserRole;
				AllProjectList.Add(project);
			}

			OnPropertyChanged("UsersProjectList");
		}

		#endregion

		#region Overview page methods

		/// <summary>
		/// Owners delete the whole project on the server. Other users only remove themselves from
		/// the project's team list through a callback. In both cases the lists change only after a
		/// successful result.
		/// </summary>
		public async void DeleteProject(ProjectModel projectModel)
		{
			if (projectModel.CurrentUrerRoleIsOwner)
			{
				var result = await _userProjectService.DeleteProject(projectModel.ProjectID);
				if (!result.Successful || !result.Result)
				{
					return;
				}
				RemoveProjectFromWorkSpace(projectModel);
			}
			else
			{
				_projectSubscriptionService.DeleteUserFromTeamList(UserInformation.CurrentUserModel.UserId, projectModel.ProjectID, result =>
				{
					if (result.Successful)
					{
						RemoveProjectFromWorkSpace(projectModel);
					}
				});
			}
		}

		/// <summary>
		/// On success the same model moves from the archive list into both active lists.
		/// </summary>
		private async void UnzipProject(ProjectModel project)
		{
			if (project == null)
			{
				return;
			}

			var result = await _userProjectService.UnzipProject(project.ProjectID);

			if (result.Successful && result.Result)
			{
				ArchiveProjectList.Remove(project);
				AllProjectList.Add(project);
				OwnersProjectList.Add(project);
			}
		}

		/// <summary>
		/// Uses the same DeleteProject service call as for active projects, but removes the model
		/// only from ArchiveProjectList.
		/// </summary>
		private async void RemoveArchiveProject(ProjectModel project)
		{
			var result = await _userProjectService.DeleteProject(project.ProjectID);
			if (result.Successful && result.Result)
			{
				ArchiveProjectList.Remove(project);
			}
		}

		/// <summary>
		/// The model is added to the archive before RemoveProjectFromWorkSpace takes it out of the
		/// active lists and shows the dashboard page.
		/// </summary>
		public async void ArchiveProject(ProjectModel projectModel)
		{
			var result = await _userProjectService.ArchiveProject(projectModel.ProjectID);

			if (result.Successful && result.Result)
			{
				ArchiveProjectList.Add(projectModel);
				RemoveProjectFromWorkSpace(projectModel);
			}
		}

		#endregion

		#region Select project from overview

		/// <summary>
		/// The finally closes the loader on every path, including both early returns for a failed
		/// payment check or an expired project. The project is checked against its owner's plan.
		/// The bytes are cached and MaxScreensCount is copied into the settings before the project
		/// is loaded as the started project.
		/// </summary>
		private async void SelectProject(ProjectModel project)
		{
			try
			{
				IsLoading = true;
				var validationResult = await _paymentService.ValidateProjectToLoad(project.OwnerID);

				if (validationResult != PaymentValidationResult.Ok)
				{
					PopupService.ShowValidationmessage(validationResult);
					return;
				}

				var projectResult = await _userProjectService.GetProjectData(project.ProjectID);
				if (projectResult.Successful || projectResult.Result != null)
				{
					if (projectResult.Result.Expired)
					{
						PopupService.ShowValidationmessage(PaymentValidationResult.DemoVersionExpiredProject);
						return;
					}
					_projectDataCache.Add(project.ProjectID, projectResult.Result.ProjectData);
					project.Settings.MaxScreensCount = projectResult.Result.MaxScreensCount;
					await LoadProjectModel(project, projectResult.Result.ProjectData, true);
				}
			}
			catch (Exception exception)
			{
				Model.Logger.ErrorException(Resources.MessageSelectProjectCommand, exception);
			}
			finally
			{
				IsLoading = false;
			}
		}

		private void ApplySubscriptionSettings(ProjectModel project, SubscriptionDTO subscription)
		{
			// The Settings object is replaced with a new one built from the current settings and
			// the subscription, not changed in place.
			SettingsModel settings = project.Settings.ToSettingsModel(subscription);
			project.Settings = settings;
		}

		/// <summary>
		/// There are three outcomes. A failed request closes the loader and shows a notification
		/// window. A null subscription only closes the loader. A subscription updates the settings
		/// and raises SelectComplited, whose handler switches the page and closes the loader.
		/// </summary>
		private async void ActivateProject(ProjectModel project)
		{
			try
			{
				var projectResult = await _projectSubscriptionService.GetSubscriptionsByProject(project.ProjectID);

				if (!projectResult.Successful)
				{
					IsLoading = false;
					await PopupService.ShowNotificationWindow(ErrorResources.NotificationChildWindowLoginService,
						ErrorResources.NotificationChildWindowErrorTitle);
					return;
				}

				SubscriptionDTO subscriptionDto = projectResult.Result;
				if (subscriptionDto != null)
				{
					ApplySubscriptionSettings(project, projectResult.Result);
					OnSelectComplited();
				}
				else
				{
					IsLoading = false;
				}
			}
			catch(Exception error)
			{
				IsLoading = false;
				Model.Logger.ErrorException(Resources.MessageSelectProjectCommand, error);
			}
		}

		#endregion
	}
}
