/*
 * Acts as the one editor-wide view model for the open project. It holds the Project model and a
 * ScreensViewModel whose items are rebuilt from Project.Screens by RebuildViewModelTree and
 * written back by RefreshProject. StartProject checks cloud ownership, may start collaboration,
 * loads the data, starts auto-save for editable projects without collaboration, and then applies
 * values kept in isolated storage. Font, link visibility and mode changes are pushed down to every
 * screen view model. Save, web save, export and Balsamiq import calls are handed to services, and
 * user load, login and logout events re-raise bindings and reapply stored launch data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Balsamiq.Importer;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.Helpers.Extensions;
using Common.IServices;
using Common.Models;
using Common.Services;
using TeldeRex.Controls;
using TeldeRex.Helpers;
using TeldeRex.Misc;
using TeldeRex.Models.ProjectSync;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.RIA.Services.Web.Enum;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.Base;
using TeldeRex.ViewModel.Export;
using TeldeRex.ViewModel.Properties;
using TeldeRex.ViewModel.SaveProject;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using StaticInformation = Common.StaticInformation;

namespace TeldeRex.ViewModel.EditorViewModel
{
	public class ProjectViewModel : BaseViewModel
	{
		#region Services

		/// <summary>
		/// Holds one ScreenViewModel per project screen; the order of its Items is the screen order
		/// sent to collaborators and written back into Project.Screens.
		/// </summary>
		private readonly ScreensViewModel _screens;
		private readonly ModeViewModel _modeViewModel = new ModeViewModel();
		/// <summary>
		/// Lazy, so the ExportService is built only on the first export call and then reused.
		/// </summary>
		private readonly Lazy<ExportService> _exportService;
		/// <summary>
		/// Resolved from the service locator on every access, so LoadedProjectInformation reflects
		/// whatever project info that service holds at the moment of the call.
		/// </summary>
		private static ILoadProjectService LoadProjectService
		{
			get { return ServiceLocator.Current.GetInstance<ILoadProjectService>(); }
		}
		
		#endregion

		#region Properties

        /// <summary>
        /// Set by the first constructor call only; later constructions return early and leave
        /// Instance pointing at the first view model.
        /// </summary>
        public static ProjectViewModel Instance { get; private set; }

		/// <summary>
		/// Captured in StartProject and read later by RebuildViewModelTree for the read-only flag
		/// and screen limits, so it must be set before any tree rebuild.
		/// </summary>
		private ProjectInfoModel _projectInfo;
		private DelegateCommand<ChangeOrderArgs> _itemsOrderChangedCommand;
		/// <summary>
		/// Default font until a loaded project assigns its own through SystemFont.
		/// </summary>
		private string _systemFont = "Arial";
		private SaveProject.AutoSaveService _autoSaveService;
		private bool _isLinksVisible = true;
		private double _availableHeight;
		private double _availableWidth;
		private Project _project;

		public double AvailableHeight
		{
			get { return _availableHeight; }
			set
			{
				_availableHeight = value;
				OnPropertyChanged("AvailableHeight");
			}
		}

		public double AvailableWidth
		{
			get { return _availableWidth; }
			set
			{
				_availableWidth = value;
				OnPropertyChanged("AvailableWidth");
			}
		}

		public AutoSaveService AutoSaveService
		{
			get { return _autoSaveService; }
			set { _autoSaveService = value; }
		}

		/// <summary>
		/// Reads and writes Project.Name directly; the constructor creates an empty Project so this
		/// has a target before any load.
		/// </summary>
		public string Name
		{
			get { return Project.Name; }
			set
			{
				Project.Name = value;
				OnPropertyChanged("Name");
			}
		}

		public Project Project
		{
			get { return _project; }
			set { _project = value; }
		}

		public ScreensViewModel Model
		{
			get { return _screens; }
		}

		public ModeViewModel ViewMode
		{
			get { return _modeViewModel; }
		}

		public bool IsLinksVisible
		{
			get { return _isLinksVisible; }
			set
			{
				// Acts only on a real change, then copies the flag to every screen; no
				// property-changed notification is raised for it.
				if (_isLinksVisible != value)
				{
					_isLinksVisible = value;
					foreach (var screen in _screens.Items)
					{
						screen.IsLinksVisible = _isLinksVisible;
					}
				}
			}
		}

		#endregion


		/// <summary>
		/// Fixed list of offered font names; the iterator is re-run on each enumeration.
		/// </summary>
		public IEnumerable<string> SystemFontFamilies
		{
			get
			{
				yield return "Arial";
				yield return "Arial Black";
				yield return "Comic Sans MS";
				yield return "Courier";
				yield return "Courier New";
				yield return "Georgia";
				yield return "Lucida Grande";
				yield return "Segoe Print";
				yield return "Tahoma";
				yield return "Times New Roman";
				yield return "Trebuchet MS";
				yield return "Verdana";
			}
		}

		public string SystemFont
		{
			get { return _systemFont; }
			// Always raises the change and overwrites every screen's SystemFontFamily, even when
			// the value is unchanged; RefreshProject later copies this value back into
			// Project.FontFamily.
			set
			{
				_systemFont = value;
				OnPropertyChanged("SystemFont");
				foreach (var item in Model.Items)
				{
					item.SystemFontFamily = _systemFont;
				}
			}
		}

		public IEnumerable<ControlStyle> ControlStyles
		{
			get
			{
				yield return ControlStyle.iOS7;
				yield return ControlStyle.Default;
			}
		}

		public ControlStyle ControlStyle
		{
			// Stores nothing locally; the style lives on the MainPageViewModel singleton.
			get { return MainPageViewModel.Instance.ControlStyle; }
			set
			{
				MainPageViewModel.Instance.ControlStyle = value;
				OnPropertyChanged("ControlStyle");
			}
		}

		public bool AllowDrop
		{
			// Dropping is allowed only when the loaded project is not read-only.
			get { return !LoadProjectService.LoadedProjectInformation.IsReadOnly; }
		}

		public bool HasChanges
		{
			// True when any screen has at least one undo history entry; with no screens, Any gives
			// false.
			get { return Model.Items.Any(item => item.UndoManager.GetHistoryCount() > 0); }
		}

		private bool _screenWithScroll;

		public bool ScreenWithScroll
		{
			get { return _screenWithScroll; }
			set { _screenWithScroll = value; }
		}

		public int ProjectId
		{
			get { return LoadProjectService.LoadedProjectInformation.ProjectID; }
		}

		/// <summary>
		/// Event per change order of screen
		/// </summary>
		public DelegateCommand<ChangeOrderArgs> ItemsOrderChangedCommand
		{
			get
			{
				// The command is created once on first access. Its can-execute check rejects null
				// args, and the execute body repeats the check because Execute can be called
				// without consulting CanExecute.
				return _itemsOrderChangedCommand = _itemsOrderChangedCommand ??
												   new DelegateCommand<ChangeOrderArgs>(args =>
													{
														if (args != null)
														{
															ChangeOrderScreen(args.OldPosition, args.NewPosition);
														}
													}, args => args != null);
			}
		}

		public void LocalLoad()
		{
			// Loading from the file system needs AllowLocalLoad; otherwise the
			// private-mode-disabled validation message is shown.
			if (StaticInformation.UserInformation.CurrentUserModel.AllowLocalLoad)
			{
				LoadProjectService.LoadProjectFromFileSystem();
			}
			else
			{
				PopupService.ShowValidationmessage(PaymentValidationResult.PrivateModeDisabled);
			}
		}

		public async Task<bool> StartProject(Project projectData)
		{
			// The snapshot must be taken before LoadSync, because RebuildViewModelTree reads
			// _projectInfo.
			_projectInfo = LoadProjectService.LoadedProjectInformation;

			// On a permission failure nothing is loaded; IsCorrectPermission has already shown the
			// reason.
			if (!IsCorrectPermission(_projectInfo.CurrentLoadProjectType, projectData))
			{
				return false;
			}

			// Collaboration is started before loading so the CollaborationStarted check after the
			// load sees its state.
			if (_projectInfo.StartCalloboration)
			{
				CollaborationCommon.StartColaboration(_projectInfo.ProjectID);
			}
		
			LoadSync(projectData);

			// Auto-save runs only with no collaboration session and an editable project.
			// RebuildViewModelTree has already run at this point, so on this load auto-save is
			// started here; later rebuilds restart it from there.
			if (!CollaborationCommon.CollaborationStarted && !_projectInfo.IsReadOnly)
			{
				AutoSaveService = new AutoSaveService(_projectInfo);
				AutoSaveService.StartAutoSave();
				

				// For a cloud load the user is asked to confirm an upload; Yes reassigns Project
				// and saves it to the web. StartProject does not return until the dialog closes.
				if (_projectInfo.CurrentLoadProjectType == CurrentLoadProjectType.Cloud)
				{
					var result = await PopupService.ConfirmationChildWindowShow(
						DialogMessageResources.NotificationDialogChildWindowUploadLocalProjectMessage,
						DialogMessageResources.NotificationChildWindowTitle,
						DialogMessageResources.NotificationDialogChildWindowOkButton,
						DialogMessageResources.NotificationDialogChildWindowCancelButton,
						this);

					if (result == DialogResult.Yes)
					{
						Project = projectData;
						SaveInWeb();

					}
				}
			}

			// Stored recent tools and the private project list are applied after every start that
			// passes the permission check.
			PrivateLaunch();
			return true;
		}

		/// <summary>
		/// Load project from serialized data
		/// </summary>
		/// <param name="projectData"></param>
		/// <param name="projectId"></param>
		/// <param name="startCollaboration"></param>
        public void LoadSync(byte[] projectData, int projectId, bool startCollaboration)
        {
            try
            {
                // A null result leaves the current Project and screens untouched; any exception is
                // logged and sent to statistics, and the method returns normally.
                Project project = Serializer.DeSerialize<Project>(projectData);
                if (project != null)
                {
                    Project = project;
                    SystemFont = Project.FontFamily;

                    RebuildViewModelTree();
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorException(ex.Message, ex);
                SoftwareStatisticsService.AddEvent(SoftwareStatisticsidentificator.Description, ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent(DictionaryEventIdType.Project, "DeSerializeProjectProperty", ex.Message);
            }
        }

		public void RefreshProject()
        {
            try
            {
                // Writes the view-model state back into the model: the font first, then the
                // screens in their current UI order, so screens shown as [B, A] produce
                // Project.Screens [B.Screen, A.Screen].
                Project.FontFamily = SystemFont;

                Project.Screens.Clear();

                foreach (var screen in Model.Items.ToList())
                {
                    List<BaseElement> tempControls = screen.Screen.Controls.Where(a => !(a is FeedBack)).ToList();
                    tempControls.Add(screen.FeedBackInstance.UIControl);

                    // Each screen's model control list is refilled from the view-model controls,
                    // so those are the source of truth. The feedback element is appended last,
                    // once per refresh.
                    screen.Screen.Controls.Clear();
                    foreach (var control in screen.Controls.ToList())
                    {
                        screen.Screen.Controls.Add(control.UIControl);
                    }
                    screen.Screen.Controls.Add(screen.FeedBackInstance.UIControl);

                    Project.Screens.Add(screen.Screen);

                }
            }
            catch (Exception ex)
            {
                Logger.Error(SoftwareStatisticsidentificator.Description, ex.GetType(), ex.Message,
                             ex.StackTrace);
                SoftwareStatisticsService.AddEvent(SoftwareStatisticsidentificator.Description, ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent(DictionaryEventIdType.Project, "RefreshProject", ex.Message);
            }
        }

		public void UpdateLinkIconsVisibility()
		{
			try
			{
				// Toggling is ignored in presentation mode. Otherwise the flag flips, the setter
				// copies it to each screen, and each screen's UpdateLinksVisibility is then called
				// with the new value.
				if (ViewMode.ModeType == ModeType.Presentation)
				{
					return;
				}
				IsLinksVisible = !IsLinksVisible;
				foreach (var screen in Model.Items)
				{
					screen.UpdateLinksVisibility(IsLinksVisible);
				}
			}
            catch (Exception ex)
            {
                Logger.Error(SoftwareStatisticsidentificator.Description, ex.GetType(), ex.Message,
                             ex.StackTrace);
                SoftwareStatisticsService.AddEvent(SoftwareStatisticsidentificator.Description, ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent(DictionaryEventIdType.Project, "UpdateLinkIconsVisibility", ex.Message);
            }
		}

		private void ChangeOrderScreen(int oldIndex, int newIndex)
		{
			try
			{
				// An out-of-range oldIndex or newIndex throws; the exception is logged and no
				// order command is sent.
				var tempScreen = Model.Items[oldIndex];
				var id = tempScreen.ID;
				Model.Items.Remove(tempScreen);
				// Remove comes before Insert, so newIndex refers to the list after removal. Moving
				// item 0 to index 2 in [A,B,C] gives [B,C,A]. The ID is restored after the move
				// and then sent to collaborators as the screen's new position.
				Model.Items.Insert(newIndex, tempScreen);
				Model.Items[newIndex].ID = id;
				CollaborationCommon.SendScreenCommand(id, Model.Items[newIndex].Name, "orderScreen", newIndex, string.Empty, string.Empty);
			}
			catch (Exception ex)
			{
				Logger.Error(SoftwareStatisticsidentificator.Description, ex.GetType(), ex.Message, ex.StackTrace);
			}
		}

		public void CleanProjectInformation()
        {
            try
            {
                // Resets sharing data and replaces all screens with one new blank screen. Setting
                // AutoSaveService to null stops later rebuilds from restarting the old auto-save.
                Project.PrivateUserList = new List<string>();
                Project.SharedUserCount = 0;
                Model.Items.Clear();
                Model.AddCommand.Execute(null);
                ProjectInfo.ClearProjectInfo();
                AutoSaveService = null;
            }		
            catch (Exception ex)
            {
                Logger.Error(SoftwareStatisticsidentificator.Description, ex.GetType(), ex.Message,
                             ex.StackTrace);
                SoftwareStatisticsService.AddEvent(SoftwareStatisticsidentificator.Description, ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent(DictionaryEventIdType.Project, "CleanProjectInformation", ex.Message);
            }
		}

		public void Save()
		{
			// Same gate as LocalLoad: a local save needs AllowLocalLoad.
			if (StaticInformation.UserInformation.CurrentUserModel.AllowLocalLoad)
			{
				TeldeRex.ViewModel.SaveProject.SaveProjectLocalService.Save();
			}
			else
			{
				PopupService.ShowValidationmessage(PaymentValidationResult.PrivateModeDisabled);
			}
		}

		public void SaveInWeb()
		{
			// If this is unregistered user - show error and decline saving
			if (StaticInformation.UserInformation.CurrentUserModel.IsAuthorized && StaticInformation.UserInformation.CurrentUserModel.IsActivated)
			{
				// Saving needs both an authorized and an activated user; otherwise the sign-in
				// window is requested with the save-limitation message.
				TeldeRex.ViewModel.SaveProject.SaveInWebService.Save(Project);
			}
			else
			{
				Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(DialogMessageResources.SaveProjectLimitation);
			}
		}

		public void LoadFromWeb()
		{
			// The handler is attached before the save starts, so the completion callback applies
			// the saved project.
			SaveInWebService.SaveInWebComplete += LoadSavedDataCompleted;
			SaveInWebService.Save(Project);
		}

		private void LoadSavedDataCompleted(object sender, ConfirmationSaveCompleteStatus saveCompleteStatus)
		{
			// The handler detaches itself first, so it runs once per LoadFromWeb call even if the
			// body throws.
			SaveInWebService.SaveInWebComplete -= LoadSavedDataCompleted;
			try
			{
				Project projectFromWeb = Project;
				// Same ownership rules as IsCorrectPermission: a project with no owner loads for
				// anyone, the owner's id is compared with the current user id as a string, and
				// other users or guests only get a notice.
				if (projectFromWeb.OwnerId == null)
				{
					LoadSync(projectFromWeb);
				}
				else if (StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
				{
					if (projectFromWeb.OwnerId == StaticInformation.UserInformation.CurrentUserModel.UserId.ToString())
					{
						LoadSync(projectFromWeb);
						PopupService.ShowNotificationWindow(global::Common.Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.ConnectedSuccessfully,
							global::Common.Localization.Resources.NotificationChildWindow_Title);
					}
					else
					{
						PopupService.ShowNotificationWindow(global::Common.Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.NoAccessProject,
							global::Common.Localization.Resources.NotificationChildWindow_Title);
					}
				}
				else
				{
					PopupService.ShowNotificationWindow(global::Common.Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.DearViewer,
						global::Common.Localization.Resources.NotificationChildWindow_Title);
				}
			}
			catch (Exception ex)
			{
				Logger.ErrorException(ex.Message, ex);
				SoftwareStatisticsService.AddEvent(SoftwareStatisticsidentificator.Description, ex.GetType().ToString(), ex.Message);
				SoftwareStatisticsService.AddEvent(DictionaryEventIdType.Project, "LoadSavedDataCompleted", ex.Message);
			}
		}

		public async void ExportScreenToPng()
		{
			// Each export shows the loader, awaits the export service and then closes the loader.
			// The single-screen and all-screen variants differ only in calling Export or
			// ExportAll. These are async void, so callers do not wait for completion.
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToPngService().Export();
			LoadersService.CloseTeldeRexLoader(false);
		}

		public async void ExportAllScreensToPng()
		{
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToPngService().ExportAll();
			LoadersService.CloseTeldeRexLoader(false);
		}

		public async void ExportScreenToPdf()
		{
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToPDFService().Export();
			LoadersService.CloseTeldeRexLoader(false);
		}

		public async void ExportAllScreenToPdf()
		{
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToPDFService().ExportAll();
			LoadersService.CloseTeldeRexLoader(false);
		}

		public async void ExportScreenToWord()
		{
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToWordService().Export();
			LoadersService.CloseTeldeRexLoader(false);
		}

		public async void ExportAllScreensToWord()
		{
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToWordService().ExportAll();
			LoadersService.CloseTeldeRexLoader(false);
		}

		public async void ExportScreenToPowerPoint()
		{
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToPowerPointService().Export();
			LoadersService.CloseTeldeRexLoader(false);
		}

		public async void ExportAllScreensToPowerPoint()
		{
			LoadersService.ShowTeldeRexLoader(false);
			await _exportService.Value.GetExportToPowerPointService().ExportAll();
			LoadersService.CloseTeldeRexLoader(false);
		}

		private void ProjectModePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only ModeType changes are forwarded, copied to every screen's CurrentMode.
			// RebuildViewModelTree sets ModeType, and the new value reaches the screens through
			// here.
			if (e.PropertyName == "ModeType")
			{
				foreach (var screen in Model.Items)
				{
					screen.CurrentMode = ViewMode.ModeType;
				}
			}
		}

		private void PrivateLaunch()
		{
			// Application-wide isolated storage settings are shared with other code that writes
			// these keys.
			var storage = IsolatedStorageSettings.ApplicationSettings;
			if (storage.Contains("RecentTools"))
			{
				var listString = (string)storage["RecentTools"];
				if (!string.IsNullOrEmpty(listString))
				{
					// The recent list is stored as one string separated by ';'. It is cleared
					// after reading, so it is applied only once per stored value.
					Model.MainScreen.Tools.SetRecentList(listString.Split(';'));
					storage["RecentTools"] = string.Empty;
				}
			}
			// The private project list is loaded only for authorized users, and the stored value
			// is passed on as a string.
			if (StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
			{
				if (storage.Contains(ApplicationStringsResources.PrivateProjects))
				{
					var listString = storage[ApplicationStringsResources.PrivateProjects];
					TeldeRex.Models.ProjectSync.PrivateLaunch.Load(listString.ToString());
				}
			}
		}

		private bool IsCorrectPermission(CurrentLoadProjectType loadProjectType, Project projectData)
		{
			// Only cloud loads are checked; any other load type is allowed. For cloud: no owner,
			// or an authorized owner, is allowed. An authorized non-owner or a guest gets a
			// notification and false.
			if (loadProjectType == CurrentLoadProjectType.Cloud)
			{
				if (projectData.OwnerId == null)
				{
					return true;
				}
				if (StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
				{
					if (projectData.OwnerId == StaticInformation.UserInformation.CurrentUserModel.UserId.ToString())
					{
						return true;
					}
					PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowLoadProjectUserPermission, DialogMessageResources.NotificationChildWindowTitle);
				}
				else
				{
					PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowLoadPrivateProjectLimitation, DialogMessageResources.NotificationChildWindowTitle);
				}
				return false;
			}
			return true;
		}

		//Load projects
		private void LoadSync(Project projectData)
		{
			// The font is taken from the project only when it is non-null; the tree is rebuilt in
			// either case.
			Project = projectData;

			if (Project != null)
			{
				SystemFont = Project.FontFamily;
			}

			RebuildViewModelTree();
		}

		private void RebuildViewModelTree()
		{
			try
			{
				// Clearing first means the screens that existed before never mix with those from
				// the new project.
				Model.Items.Clear();

				// Guests cannot open an editable project with more than MaxScreensInProject
				// screens. They see the sign-in window and get one blank screen for now. If
				// UserLoaded has not completed yet, the tree is rebuilt again on the dispatcher
				// once it does, so the same project can load in full after sign-in.
				if (!StaticInformation.UserInformation.CurrentUserModel.IsAuthorized && !_projectInfo.IsReadOnly && Project.Screens.Count > ProjectInfo.MaxScreensInProject)
				{
					Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(DialogMessageResources.LoadProjectMoreTrieScreens);
					if (!StaticInformation.UserInformation.UserLoaded.IsCompleted)
						StaticInformation.UserInformation.UserLoaded.ContinueWith(task =>
						ControlExtension.InvokeOrExecute(Dispatcher, RebuildViewModelTree));
					Model.AddCommand.Execute(null);
					return;
				}

				// One ScreenViewModel is built per model screen, in Project.Screens order.
				foreach (Screen screen in Project.Screens)
				{
					var screenviewmodel = new ScreenViewModel(screen);
					Model.OnAdd(screenviewmodel, false);
				}

			    // A read-only project marks every screen openable. Otherwise only the first
			    // Min(MaxSxreensCount, count) screens are marked: with a limit of 3 and 5 screens,
			    // the first 3 get CanOpen true and the last 2 are left as they were. The
			    // assignment in the lambda yields true, so All visits every item it is given.
			    if (_projectInfo.IsReadOnly)
                {
                    Model.Items.All(a => a.CanOpen = true);
                }
                else
                {
                    Model.Items.Take(Math.Min(_projectInfo.MaxSxreensCount, Model.Items.Count)).All(a => a.CanOpen = true);
                }

				// The first screen is selected whenever at least one exists.
				if (Model.Items.Count > 0)
				{
					Model.SelectedItem = Model.Items[0];
				}
				// Read-only projects open in presentation mode with the selected screen's feedback
				// properties shown; editable ones open in editor mode. Either mode change reaches
				// the screens through ProjectModePropertyChanged.
				if (_projectInfo.IsReadOnly)
				{
					ViewMode.ModeType = ModeType.Presentation;
					Model.SelectedItem.ShowProperty(Model.SelectedItem.FeedBackInstance.UIControl);
					Model.SelectedItem.OnInvalidateMeasure();
				}
				else
				{
					ViewMode.ModeType = ModeType.Editor;
				}

				// An existing auto-save is restarted on each rebuild; it is null after
				// CleanProjectInformation.
				if (AutoSaveService != null)
					AutoSaveService.StartAutoSave();
				Logger.Info("The project was loaded");
			}
			catch (Exception ex)
			{
				Logger.Error(SoftwareStatisticsidentificator.Description, ex.GetType(), ex.Message,
							 ex.StackTrace);
				SoftwareStatisticsService.AddEvent(SoftwareStatisticsidentificator.Description, ex.GetType().ToString(), ex.Message);
				SoftwareStatisticsService.AddEvent(DictionaryEventIdType.Project, "DeSerializeProjectProperty", ex.Message);
			}
		}

		public ProjectViewModel(EditorMainPageView mainPage) // Create MainPage
		{
			// A second construction returns at once, so Instance keeps the first view model.
			if (Instance != null)
			{
				return;
			}

			Project = new Project();
			Instance = this;
			_screens = new ScreensViewModel(mainPage);
			_exportService = new Lazy<ExportService>();

			_modeViewModel.PropertyChanged += ProjectModePropertyChanged;

			// The continuation is run on the dispatcher. UserLogged is attached only after user
			// loading finishes, so AfterUserLoadEvent runs once on load and again on each later
			// login.
			StaticInformation.UserInformation.UserLoaded.ContinueWith(task =>
				ControlExtension.InvokeOrExecute(Dispatcher, () =>
				{
					 AfterUserLoadEvent();
					 StaticInformation.UserInformation.UserLogged += OnUserLogged;
				}));

			// Logout handlers are attached immediately, independent of user loading.
			StaticInformation.UserInformation.UserLoggedOutCompleted += OnUserLoggedOutCompleted;
			StaticInformation.UserInformation.UserLoggedOut += OnUserLoggedOut;
		}
		
		internal void ImportProject()
		{
			// Offers a single .bmpr file; if the dialog is cancelled or returns null,
			// GetValueOrDefault gives false and nothing changes.
			var dialog = new OpenFileDialog
				{
					Filter = "Balsamiq Mockups Files (*.bmpr)|*.bmpr",
					Multiselect = false,
					FilterIndex = 1
				};

			var dialogResult = dialog.ShowDialog();

			if ( dialogResult.GetValueOrDefault() )
			{				
				try
				{
					var strategy = new BalsamiqImportStrategy();

					using (var stream = dialog.File.OpenRead())
					{
						// A null import result adds nothing. A non-null screen is named after the
						// file without its extension, added, and its bindings refreshed. Only
						// ImportFailedException is caught; other exceptions reach the caller.
						var screen = strategy.Import(stream);

						if (screen != null)
						{
							screen.Name = System.IO.Path.GetFileNameWithoutExtension(dialog.File.Name);
							Model.OnAdd(screen);

							RefreshBalsamiqBindings(screen.Controls);
						}
					}
				}
				catch ( ImportFailedException ex )
				{
					Logger.Error( "Импорт завершился неудачей", ex.GetType(), ex.Message, ex.StackTrace );
				}
			}
		}

		private void RefreshBalsamiqBindings(IEnumerable<BaseElement> controls)
		{
			foreach (var item in controls)
			{
				// Each control with a view model from Creator gets a property-changed event for
				// every public instance property, so that model reads all current values; the
				// model is then disposed by the using block. Groups recurse into their items only
				// when the group itself produced a model.
				var model = Creator.CreateInstance(item) as UIBaseViewModel;
				if (model != null)
				{
					using (model)
					{
						var properties = item.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);

						foreach (var property in properties)
						{
							item.OnPropertyChanged(property.Name);
						}
					}

					var group = item as Group;
					if (group != null)
					{
						RefreshBalsamiqBindings(group.Items);
					}
				}
			}
		}

		private void OnUserLoggedOutCompleted(object sender, EventArgs e)
		{
			AfterUserLoadEvent();
		}

		private void OnUserLoggedOut(object sender, EventArgs e)
		{
			// Logout replaces the open project with an empty one and saves it; the later
			// logout-completed event then re-raises bindings through AfterUserLoadEvent.
			LoadProjectService.LoadEmptyProject();
			NormalSave.Save();
		}

		private void OnUserLogged(object sender, EventArgs e)
		{
			AfterUserLoadEvent();
		}

		private void AfterUserLoadEvent()
		{
			// Raises changes for ModeType, CanOpenNewProject and Name so bindings reread them for
			// the new user, then reapplies stored launch data.
			OnPropertyChanged("ModeType");
			OnPropertyChanged("CanOpenNewProject");
			OnPropertyChanged("Name");
			PrivateLaunch();
		}
	}
}
