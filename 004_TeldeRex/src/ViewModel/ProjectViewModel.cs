/*
 * Holds the editor's project-level state: the Project model, the screen view models built from it,
 * the editor/presentation mode and shared display settings such as link visibility and system
 * font. Every load path (isolated storage, .mbp or .mbpz files, web templates, byte or string
 * data) ends with the serialized text or bytes turned into Project and then LoadDataToViewModels
 * rebuilding one ScreenViewModel per screen. Saving goes the other way: RefreshProject copies the
 * screen view models back into Project before it is serialized to a file or zip. The template and
 * image upload handlers share one progress dialog in _pd. The file loaders and the web-save
 * completion handler share the raw project text in _dataString, so that text must stay in place
 * until the completion handler reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using VELDATIX.Controls.MenubarCtrl;
using ICSharpCode.SharpZipLib.Zip;

using Common;


using TeldeRex.Common;
using TeldeRex.Common.Export.ExportPDF;
using TeldeRex.Common.Export.ExportPNG;
using TeldeRex.Common.FontList;
using TeldeRex.Controls;
using TeldeRex.Dialogs;
using TeldeRex.Misc;
using TeldeRex.ObjectModel;
using TeldeRex.ViewModel.Export;

using NLog;

using Border = System.Windows.Controls.Border;
using ChildWindow = System.Windows.Controls.ChildWindow;
using GradientStop = System.Windows.Media.GradientStop;
using GradientStopCollection = System.Windows.Media.GradientStopCollection;
using Grid = System.Windows.Controls.Grid;
using HyperlinkButton = System.Windows.Controls.HyperlinkButton;
using Image = System.Windows.Controls.Image;
using LinearGradientBrush = System.Windows.Media.LinearGradientBrush;
using Orientation = System.Windows.Controls.Orientation;
using RowDefinition = System.Windows.Controls.RowDefinition;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using TextBlock = System.Windows.Controls.TextBlock;
using Thickness = System.Windows.Thickness;
using TreeView = System.Windows.Controls.TreeView;



namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Bindable view model for the whole project; change notifications go through OnPropertyChanged
    /// inherited from Model.
    /// </summary>
    public class ProjectViewModel : Model
    {
        #region Fields

        private double _availableHeight;
        private double _availableWidth;
        /// <summary>
        /// Raw serialized project text read by Load or LoadPreviouseSession. LoadSavedDataCompleted
        /// deserializes it again after the asynchronous web save, so it must not be overwritten
        /// between LoadFromWeb and that callback.
        /// </summary>
        private string _dataString;
        /// <summary>
        /// Starts as an empty Project so that Name and RefreshProject have a target before anything
        /// is loaded.
        /// </summary>
        private Project _project = new Project();
        private readonly ScreensViewModel _screens;
        private readonly ModeViewModel _viewMode = new ModeViewModel();
        private bool _isLinksVisible = true;
        private string _fontFamily = "Arial";
        /// <summary>
        /// Stream opened by Save for the chosen file. SaveInZip or SaveInFile writes to it and ends
        /// by disposing it through a using block.
        /// </summary>
        private Stream _fileStream = null;
        /// <summary>
        /// Raised by FromWebProjectUploaded with the upload's data string, after Project and
        /// SystemFont have been taken from the upload.
        /// </summary>
        public event ProjectUploadedFromWebEventHandler ProjectUploadedFromWeb = null;
        private System.Windows.Input.ICommand _itemsOrderChanged;
        /// <summary>
        /// Progress dialog shared by the template-upload and image-upload handlers. Whichever event
        /// arrives first with it null creates it, and it is closed and nulled when the images
        /// finish or the upload returns null data.
        /// </summary>
        private LoadProjectProgresDialog _pd = null;
        private string _currentMouseMode=string.Empty;
        /// <summary>
        /// Holds the ID of each screen loaded by LoadDataToViewModels. It is cleared at the start
        /// of every load, so it never carries IDs across projects.
        /// </summary>
        public List<string> ListNotRenderingScreens = new List<string>();
        /// <summary>
        /// Lazy wrapper, so the ExportService is only constructed on the first export call.
        /// </summary>
        private Lazy<ExportService> _export;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        #endregion

        /// <summary>
        /// Only the first construction initializes anything and becomes Instance. A later instance
        /// keeps _screens and _export null and subscribes to no events.
        /// </summary>
        public ProjectViewModel(MainPage mainPage)
        {
            Logger.Info("ProjectViewModel c-tor");
            if (Instance == null)
            {
                Instance = this;
                _screens = new ScreensViewModel(mainPage);
                // Mode changes reach the screens only through this subscription;
                // ViewModePropertyChanged reacts to the "ModeToggled" property alone.
                _viewMode.PropertyChanged += ViewModePropertyChanged;
                _export = new Lazy<ExportService>(() => new ExportService());

                
                // Login and logout both re-raise the three capability properties, so bindings
                // re-query them whenever the user changes.
                StaticInformation.UserInformation.UserLogged += UserInformationChanged;
                StaticInformation.UserInformation.UserLoggedOut += UserInformationChanged;
            }
        }

        private void UserInformationChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("CanExport");
            OnPropertyChanged("CanLocalSave");
            OnPropertyChanged("CanWebSave");
        }

        #region Properties
        /// <summary>
        /// Set by the first constructor and never reset; the .mbpz branch of Load calls back into
        /// the project through it.
        /// </summary>
        public static ProjectViewModel Instance { get; private set; }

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

        public string Name
        {
            get { return Project.Name; }
            set
            {
                Project.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool AllowDrop
        {
            get 
            {
                // Dropping is allowed whenever the project is not read-only. LoadTemplate sets
                // read-only, so loading a template disables dropping.
                return !ProjectInfo.IsReadOnly;
            }
        }
        

        /// <summary>
        /// The setter raises no change notification and leaves the screen view models untouched.
        /// Callers that replace the project follow it with LoadDataToViewModels to rebuild the
        /// screens.
        /// </summary>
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
            get { return _viewMode; }
        }

        /// <summary>
        /// Pushes the new value to every screen only when it actually changes. It raises no
        /// PropertyChanged, so bindings to this property are not refreshed.
        /// </summary>
        public bool IsLinksVisible
        {
            get { return _isLinksVisible; }
            set
            {
                if (_isLinksVisible != value)
                {
                    _isLinksVisible = value;

                    foreach (ScreenViewModel vm in _screens.Items)
                        vm.IsLinksVisible = _isLinksVisible;
                }
            }
        }

        /// <summary>
        /// A fresh sequence of CSS-style font stacks is yielded on each enumeration. Each entry is
        /// a comma-separated fallback list, not a single family name.
        /// </summary>
        public IEnumerable<string> SystemFontFamilies
        {
            get
            {
                yield return "Arial, Helvetica, sans-serif";
                yield return "Comic Sans MS, cursive";
                yield return "Courier New, Courier, monospace";
                yield return "Georgia, serif";
                yield return "Impact, Charcoal, sans-serif";
                yield return "Lucida Sans Unicode, sans-serif";
                yield return "Palatino Linotype, Book Antiqua, Palatino, serif";
                yield return "Segoe, Tahoma, Geneva, sans-serif";
                yield return "Times New Roman, Times, serif";
                yield return "Trebuchet MS, sans-serif";
                yield return "Verdana, Geneva, sans-serif";
            }
        }

        /// <summary>
        /// Unlike IsLinksVisible, this setter notifies and pushes to every screen even when the
        /// value is unchanged. RefreshProject later copies the value into Project.FontFamily for
        /// saving.
        /// </summary>
        public string SystemFont
        {
            get { return _fontFamily; }
            set
            {
                _fontFamily = value;
                OnPropertyChanged("SystemFont");
                foreach (ScreenViewModel vm in Model.Items)
                    vm.SystemFontFamily = _fontFamily;
            }
        }

        public bool ShowGridLines
        {
            // Reports true when no screen is selected. The setter writes straight to the selected
            // screen, so it needs one to be selected.
            get { return Model.SelectedItem == null || Model.SelectedItem.ShowGridLines; }
            set { Model.SelectedItem.ShowGridLines = value; }
        }

        public System.Windows.Input.ICommand ItemsOrderChanged
        {
            get
            {
                // The command is created on first access and reused afterwards; its parameter is
                // expected to be a ChangeOrderArgs.
                if (_itemsOrderChanged == null)
                    _itemsOrderChanged =
                                new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(_itemsOrderChanged_Executed);

                return _itemsOrderChanged;
            }
        }

        /// <summary>
        /// All three capability flags return true for every user. The login handlers still raise
        /// changes for them, so bindings stay wired.
        /// </summary>
        public bool CanExport
        {
            get
            {
                return true;
            }
        }

        public bool CanLocalSave
        {
            get
            {
                return true;
            }
        }

        public bool CanWebSave
        {
            get
            {
                return true;
            }
        }

        private bool _screenWithScroll;
        public bool ScreenWithScrool
        {
            get
            {
               return _screenWithScroll;
            }
            set
            {
                _screenWithScroll = value;
            }
        }

        private bool _clickStart;
        public bool ClickStart
        {
            get
            {
                return _clickStart;
            }
            set
            {
                _clickStart = value;
            }
        }

        private bool _allScreenIsClicked;
        public bool AllScreenIsClicked
        {
            get
            {
                return _allScreenIsClicked;
            }
            set
            {
                _allScreenIsClicked = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts loading a named template as a read-only project. It subscribes
        /// FromWebProjectUploaded, starts the upload with the name and 0, hooks progress, then
        /// shows the progress dialog. The flow continues in FromWebProjectUploaded, then through
        /// the image-upload handlers to ProjectImageUploadProjectImageUploaded.
        /// </summary>
        public void LoadTemplate(string projectName)
        {
            try
            {
                Logger.Debug("Load template {0}", projectName);
                ProjectInfo.IsReadOnly = true;
                ProjectUpload.ProjectUploaded += FromWebProjectUploaded;
                ProjectUpload.LoadProject(projectName,0);
                ProjectUpload.ProjectUploadProgres +=new ProjectUploadProgresEventHandler(ProjectUpload_ProjectUploadProgres);
                _pd = new LoadProjectProgresDialog(){Title=Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.LoadTemplate};
                _pd.Show();
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "LoadTemplate", ex.Message);
            }
        }

        /// <summary>
        /// Maps upload progress onto the dialog's bar. For example, index 3 with max 10 fills it to
        /// 30%. Events that arrive before _pd is created are ignored.
        /// </summary>
        private void ProjectUpload_ProjectUploadProgres(object sender, int index, int max)
        {
            if(_pd!=null)
            {
                _pd.ProgressBar.Maximum = max;
                _pd.ProgressBar.Value = index;
            }
        }

        /// <summary>
        /// Non-null data means the project arrived. The handler takes over ProjectUpload's project
        /// and font, raises ProjectUploadedFromWeb, moves progress reporting from the project
        /// upload to the image-upload events, and starts loading images for that data. Null data
        /// closes the dialog, reports it, and falls back to the project last stored in isolated
        /// storage.
        /// </summary>
        private void FromWebProjectUploaded(object sender, string data)
        {
            try
            {
                Logger.Debug("Loaded image for project {0}", data);
                if (data != null)
                {
                    Project = ProjectUpload.Project;
                    SystemFont = ProjectUpload.SystemFont;
                    if (ProjectUploadedFromWeb != null)
                        ProjectUploadedFromWeb(this, data);
                    ProjectUpload.ProjectUploadProgres-=new ProjectUploadProgresEventHandler(ProjectUpload_ProjectUploadProgres);
                    ProjectImageUpload.ProjectImageUploadProgress+=ProjectImageUpload_ProjectImageUploadProgress;
                    ProjectImageUpload.ProjectImageFileUploaded+=ProjectImageUpload_ProjectImageFileUploaded;
                    ProjectImageUpload.ProjectImageUploaded+=ProjectImageUploadProjectImageUploaded;
                    
                    ProjectImageUpload.ProjectImagesLoad(data);
                }
                else
                {
                    // This branch calls Close on _pd directly without a null check. It relies on
                    // the dialog that LoadTemplate opened; if _pd is null the call throws and the
                    // catch below logs it.
                    _pd.Close();
                    _pd = null;
                    var nw=new NotificationChildWindow(global::Common.Localization.Resources.NotificationChildWindow_Title,
                        Common_Localization.Resources.ProjectViewModel_LoadProject_Project_is_uploaded_, true, false);
                    nw.Show();
                    LoadPreviouseSession();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "FromWebProjectUploaded", ex.Message);
            }
        }

        /// <summary>
        /// The index parameter is passed by value, so the increments change nothing outside this
        /// method. The visible effect is creating and showing a "loading" dialog when none is open.
        /// </summary>
        private void ProjectImageUpload_ProjectImageFileUploaded(object sender, int index, int max)
        {
            try
            {
                Logger.Debug("{0},{1}", index, max);
                if (_pd != null)
                {
                    index++;
                }
                else
                {
                    _pd = new LoadProjectProgresDialog(){Title = Common_Localization.Resources.ProjectViewModel_LoadProject_Project_in_process_of_loading_};
                    index++;
                    _pd.Show();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
            
        }

        /// <summary>
        /// When a dialog already exists its bar shows index against max. When none exists this
        /// event only creates and shows one, and the bar starts updating from the next event.
        /// </summary>
        private void ProjectImageUpload_ProjectImageUploadProgress(object sender, int index, int max)
        {
            try
            {
                Logger.Debug("{0},{1}", index, max);
                if (_pd!=null)
                {
                    _pd.ProgressBar.Maximum = max;
                    _pd.ProgressBar.Value = index;
                }
                else
                {
                    _pd = new LoadProjectProgresDialog(){Title = Common_Localization.Resources.ProjectViewModel_LoadProject_Please_wait_};
                    _pd.Show();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs when all images are loaded: it closes the progress dialog, then applies the
        /// project's private user list. A null or empty list loads the screens. A non-empty list
        /// that lacks the current user's email shows the login window instead and loads nothing.
        /// For example, a list of two addresses that does not include the user's address makes All
        /// return true, so the login window opens.
        /// </summary>
        public void ProjectImageUploadProjectImageUploaded(object sender)
        {
            if (_pd != null)
            {
                _pd.Close();
                _pd = null;
            }
            
            if (Project.PrivateUserList != null && Project.PrivateUserList.Count == 0)
            {
                LoadDataToViewModels();
            }
            else if (Project.PrivateUserList != null && Project.PrivateUserList.All(c => c != StaticInformation.UserInformation.UserEmailAddress))
            {
                DashboardShow.ShowLoginWindow(Localization.Resources.AuthorizationWindow_NoAccessProject);
            }
            else
            {
                LoadDataToViewModels();
            }
        }


        /// <summary>
        /// Only the "ModeToggled" notification re-applies the mode; ViewMode's other property
        /// changes are logged and ignored.
        /// </summary>
        private void ViewModePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Logger.Debug("ViewModePropertyChanged:{0}", e.PropertyName);
            if (e.PropertyName == "ModeToggled")
            {
                RefreshByMode();
            }
        }

        /// <summary>
        /// Refreshes all children of any screenviewmodles
        /// </summary>
        public void RefreshProject()
        {
            // Rebuilds Project.Screens from the screen view models so the model matches the editor
            // before it is serialized; Save calls this first. For each screen it removes every
            // FeedBack control and appends the view model's own feedback control. The result keeps
            // exactly one feedback control per screen, placed last, however many there were
            // before.
            try
            {
                Logger.Debug("RefreshProject");
                Project.FontFamily = _fontFamily;
                Project.Screens.Clear();
                foreach (ScreenViewModel vm in _screens.Items)
                {
                    List<BaseElement> li = vm.Screen.Controls.Where(
                            x => !(x is FeedBack)).
                        ToList();
                    li.Add(vm.FeedBackInstance.UIControl);
                    vm.Screen.Controls.Clear();
                    foreach (var u in li)
                    {
                        vm.Screen.Controls.Add(u);
                    }
                    Project.Screens.Add(vm.Screen);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "RefreshProject", ex.Message);
            }
        }

        /// <summary>
        /// Updates all links icon visibility
        /// </summary>
        public void UpdateLinkIconsVisibility()
        {
            try
            {
                Logger.Debug("UpdateLinkIconsVisibility");
                // Does nothing in presentation mode, so links cannot be toggled while presenting.
                if (ViewMode.ModeType == ModeType.Presentation)
                    return;
                // The setter already pushes the new flag to every screen. The loop below also
                // calls UpdateLinksVisibility on each screen with the same value.
                IsLinksVisible = !IsLinksVisible;
                foreach (ScreenViewModel vm in _screens.Items)
                    vm.UpdateLinksVisibility(_isLinksVisible);
                SoftwareStatisticsService.AddEvent("Editor", "ShowHideLinks", _isLinksVisible ? "show" : "hide");
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "UpdateLinkIconsVisibility", ex.Message);
            }
        }

        /// <summary>
        /// Refreshes children of any screenviewmodles by mode
        /// </summary>
        private void RefreshByMode()
        {
            // Copies the current mode into every screen view model; it is called only from
            // ViewModePropertyChanged.
            foreach (ScreenViewModel vm in _screens.Items)
            {
                vm.CurrentMode = ViewMode.ModeType;
            }
        }

        /// <summary>
        /// Asks the user for a target file and picks the format from its extension. ".mbpz" writes
        /// a zip of the stored images plus the project, and ".mbp" writes only the serialized
        /// project bytes. Any other extension opens the stream but writes nothing. Cancelling the
        /// dialog skips everything.
        /// </summary>
        public void Save()
        {
            Logger.Debug("Save");
            try
            {
                var sfd = new SaveFileDialog
                  {
                      DefaultExt = "Telderex files",
                      Filter = "Telderex files (*.mbp, *.mbpz)|*.mbp; *.mbpz;",
                      FilterIndex = 1
                  };

                if ((bool)sfd.ShowDialog())
                {
                    _fileStream = sfd.OpenFile();
                    RefreshProject();
                    byte[] data = TeldeRex.Common.Serializer.ToBytes(Project);
                    if (sfd.SafeFileName.ToLower().EndsWith(".mbpz"))
                        SaveInZip(_fileStream, data);
                    else if(sfd.SafeFileName.ToLower().EndsWith(".mbp"))
                        SaveInFile(data,_fileStream);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "Save", ex.Message);
            }
        }

        /// <summary>
        /// Writes each image from isolated storage as "&lt;name&gt;.jpeg", then the project as
        /// "Project.mbp". Load's .mbpz branch treats an entry ending in ".mbp" as the project and
        /// every other relative entry as an image, so it reads this layout. Compression level 1 on
        /// SharpZipLib's 0–9 scale favours speed over size.
        /// </summary>
        private static void SaveInZip(Stream stream,byte[] data)
        {
            try
            {
                Logger.Debug("SaveInZip");
                var isoImages = ProjectImageSave.GetAllImagesFromIsoStor();
                using (var zipOut = new ZipOutputStream(stream))
                {
                    zipOut.SetLevel(1);
                    if (isoImages.Count > 0)
                    {
                        foreach (IsoImage image in isoImages)
                        {
                            var newEntry = new ZipEntry(image.Name + ".jpeg");
                            zipOut.PutNextEntry(newEntry);
                            var newData = image.Data;
                            zipOut.Write(newData, 0, newData.Length);
                        }
                    }
                    var newEntryMB = new ZipEntry("Project.mbp");
                    zipOut.PutNextEntry(newEntryMB);
                    zipOut.Write(data, 0, data.Length);
                    // Finish writes the zip's central directory. The using block then disposes the
                    // ZipOutputStream.
                    zipOut.Finish();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes all the bytes at once and disposes the stream it was given, so the caller must
        /// not use it again.
        /// </summary>
        private static void SaveInFile(byte[] data, Stream stream)
        {
            using(stream)
            {
                stream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Hands this view model to the shared web-save service. Only exceptions thrown
        /// synchronously by the call are caught and logged here.
        /// </summary>
        public void SaveInWeb()
        {
            Logger.Debug("SaveInWeb");
            try
            {
                SaveInWebService.Instance.SaveInWeb(this,
                        "#0dbcae",
                        ""
                        );
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "SaveInWeb", ex.Message);
            }
        }

        /// <summary>
        /// Restores a project from isolated storage under "UploadedProjects" (by default
        /// "Project.mbp", the name the .mbpz loader writes). A missing file returns quietly and
        /// also skips restoring the recent list. Otherwise the bytes are decoded as UTF-8,
        /// deserialized into Project, and the screens are rebuilt.
        /// </summary>
        public void LoadPreviouseSession(string projectName="Project.mbp")
        {
            try
            {
                Logger.Debug("LoadPreviouseSession : {0}",projectName);
                IsolatedStorageFile dataFile = null;
                dataFile = IsolatedStorageFile.GetUserStoreForApplication();
                string finalFileName = Path.Combine("UploadedProjects", projectName);

                if (!dataFile.FileExists(finalFileName))
                {
                    return;
                }

                using (var stream = new IsolatedStorageFileStream(finalFileName, FileMode.Open, dataFile))
                {
                    byte[] dataRead = StreamHelper.GetAllBytes(stream);
                    _dataString = Encoding.UTF8.GetString(dataRead, 0, dataRead.Length);
                    Project = Serializer.DeSerialize<Project>(_dataString);
                    // The font is applied only when deserialization produced a project;
                    // LoadDataToViewModels runs either way.
                    if (Project != null)
                        SystemFont = Project.FontFamily;
                    LoadDataToViewModels();
                }

                // The recent list is stored as a single '@'-separated string. For example, "a@b"
                // becomes the two entries "a" and "b".
                IsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
                if (settings.Contains("SavedRecentList"))
                {
                    string recentList = (string)settings["SavedRecentList"];
                    if (recentList != null) 
                        _screens.MainScreen.Tools.SetRecentList(recentList.Split('@'));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "LoadPreviouseSession", ex.Message);
            }
        }

        /// <summary>
        /// Opens a user-chosen .mbp or .mbpz file. A project still loaded in a collaboration
        /// session is torn down first, which resets the screens before the dialog opens. The .mbp
        /// text goes through LoadFromWeb, so the screens only change once the web save completes.
        /// </summary>
        public void Load()
        {
            Logger.Debug("Load");

            if (ProjectInfo.IsLoaded)
                SetIsLoadedFalse();
             
            try
            {
                var opf = new OpenFileDialog()
                  {
                      Filter = "Telderex files (*.mbp, *.mbpz)|*.mbp;*.mbpz",
                      Multiselect = false,
                      FilterIndex = 1
                  };

                if ((bool)opf.ShowDialog())
                {
                   
                    if (opf.File.Name.ToLower().EndsWith(".mbp"))
                    {
                        var streamRead = new StreamReader(opf.File.OpenRead());
                        // ReadToEnd consumes the whole stream, so this loop body runs once for a
                        // non-empty file and not at all for an empty one.
                        while (!streamRead.EndOfStream)
                            _dataString = streamRead.ReadToEnd();

                        streamRead.Close();
                        LoadFromWeb();
                    }
                    else if (opf.File.Name.ToLower().EndsWith(".mbpz"))
                    {
                        FileStream opfStream = opf.File.OpenRead();
                        var zipIn = new ZipInputStream(opfStream);
                        IsolatedStorageFile dataFile = IsolatedStorageFile.GetUserStoreForApplication();
                        ZipEntry theEntry;
                        // Walks every archive entry and copies each one's bytes into memory before
                        // deciding where it goes. The project entry is loaded as soon as it is
                        // reached, so images placed after it in the archive are written after
                        // loading has started. SaveInZip writes the images first.
                        do
                        {
                            theEntry = zipIn.GetNextEntry();
                            if (theEntry != null)
                            {
                                var entryData = new MemoryStream();
                                zipIn.CopyTo(entryData);
                                var buffer = entryData.ToArray();
                                if (theEntry.Name.EndsWith(".mbp"))
                                {
                                    string finalFolderName = "UploadedProjects";
                                    if (!dataFile.DirectoryExists(finalFolderName))
                                        dataFile.CreateDirectory(finalFolderName);
                                    // The project always lands at UploadedProjects/Project.mbp,
                                    // whatever the entry's own name. An earlier copy is deleted
                                    // first, so the newest archive replaces it.
                                    finalFolderName = Path.Combine(finalFolderName, "Project.mbp");
                                    if (dataFile.FileExists(finalFolderName))
                                        dataFile.DeleteFile(Path.Combine("UploadedProjects", "Project.mbp"));
                                    var stream = dataFile.CreateFile(Path.Combine("UploadedProjects", "Project.mbp"));
                                    stream.Write(buffer, 0, buffer.Length);
                                    // Rewinds so Load(Stream) reads from the start. Load(Stream)
                                    // closes its StreamReader, which also closes this
                                    // isolated-storage stream.
                                    stream.Seek(0, SeekOrigin.Begin);
                                    Instance.Load(stream);
                                }
                                else if (IsRelativeEntryName(theEntry.Name))
                                {
                                    string finalFolderName = "Images";
                                    if (!dataFile.DirectoryExists(finalFolderName))
                                        dataFile.CreateDirectory(finalFolderName);

                                    finalFolderName = Path.Combine(finalFolderName, theEntry.Name);
                                    using (var stream = dataFile.CreateFile(finalFolderName))
                                    {
                                        stream.Write(buffer, 0, buffer.Length);
                                    }
                                }
                            }
                        } while (theEntry != null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "Load", ex.Message);
            }
            
        }

        /// <summary>
        /// Accepts a zip entry name only if it is non-empty, not rooted, contains no ':' and has no
        /// ".." segment with either slash style. For example, "img/a.jpeg" passes, while
        /// "..\\a.jpeg", "/a.jpeg" and "C:a.jpeg" all fail.
        /// </summary>
        private static bool IsRelativeEntryName(string entryName)
        {
            if (string.IsNullOrEmpty(entryName) || Path.IsPathRooted(entryName) || entryName.Contains(":"))
                return false;
            return entryName.Split('/', '\\').All(part => part != "..");
        }

        /// <summary>
        /// Reads the whole stream as text into _dataString, closes the stream through the reader,
        /// and hands off to LoadFromWeb. Project replacement then happens in
        /// LoadSavedDataCompleted.
        /// </summary>
        public void Load(Stream fileStream)
        {

            try
            {
                var streamRead = new StreamReader(fileStream);
                while (!streamRead.EndOfStream)
                    _dataString = streamRead.ReadToEnd();

                streamRead.Close();
                LoadFromWeb();
                Logger.Info("Loaded from file");
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "Load", ex.Message);
            }
        }

        /// <summary>
        /// Loads serialized project bytes, optionally as the start of a collaboration session. An
        /// already running session is torn down first. Starting one also subscribes the logout
        /// handler, which ends the session when the user logs out. Null data leaves a single fresh
        /// screen instead of a project.
        /// </summary>
        public void Load(byte[] projectData,int projectId, bool startCollaboration)
        {

            try
            {
                Logger.Debug("Load stream {0}", projectId);
                if (CollaborationCommon.CollaborationStarted)
                    SetIsLoadedFalse();
                if (startCollaboration)
                {
                    CollaborationCommon.StartColaboration(projectId);
                    StaticInformation.UserInformation.UserLoggedOut += UserInfo_UserLoggedOut;
                }

                if (projectData == null)
                {
                    DeleteDialogClosed(null, "");
                }
                else
                {
                    Project = Serializer.DeSerialize<Project>(projectData);
                    if (Project != null)
                        SystemFont = Project.FontFamily;
                    LoadDataToViewModels();
                }
                // A loaded collaboration project opened by a user whose role equals RoleList[4] is
                // shown in presentation mode with the selected screen's feedback properties. Every
                // other case switches to editor mode, even after LoadDataToViewModels chose
                // presentation for a read-only project.
                if(ProjectInfo.IsLoaded&&ProjectInfo.CurrentUserRole==UserRoleList.RoleList[4])
                {
                    ViewMode.ModeType = ModeType.Presentation;
                    Model.SelectedItem.ShowProperty(Model.SelectedItem.FeedBackInstance.UIControl);

                    Model.SelectedItem.OnInvalidateMeasure();
                }
                else
                {
                    ViewMode.ModeType = ModeType.Editor;
                }
                Logger.Info("Project loaded" + projectId);
            }
            catch (Exception ex)
            {
                // Any failure, including deserialization, is reported to the user as a missing
                // object in addition to being logged.
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
               
                    NotificationChildWindow nw = new NotificationChildWindow(Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.ObjectDoesntExist,
                                Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.MyProjectsOpening, true, false);
                    nw.Show();
                
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "Load", ex.Message);
            }
        }

        /// <summary>
        /// Same as the byte overload for serialized text, but it neither touches collaboration nor
        /// overrides the mode; the mode comes only from LoadDataToViewModels.
        /// </summary>
        public void Load(string projectData, int projectId, bool startCollaboration)
        {

            try
            {
                Logger.Debug("Load stream {0}", projectId);
                
               

                if (projectData == null)
                {
                    DeleteDialogClosed(null, "");
                }
                else
                {
                    Project = Serializer.DeSerialize<Project>(projectData);
                    if (Project != null)
                        SystemFont = Project.FontFamily;
                    LoadDataToViewModels();
                }
               
                Logger.Info("Project loaded" + projectId);
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);

                NotificationChildWindow nw = new NotificationChildWindow(Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.ObjectDoesntExist,
                                            Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.MyProjectsOpening, true, false);
                nw.Show();

                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "Load", ex.Message);
            }
        }

        /// <summary>
        /// Unsubscribes first so one logout ends one session, then tears the session down.
        /// </summary>
        private void UserInfo_UserLoggedOut(object sender, EventArgs e)
        {
            StaticInformation.UserInformation.UserLoggedOut -= UserInfo_UserLoggedOut;
            SetIsLoadedFalse();
        }

        /// <summary>
        /// Ends collaboration: it drops the logout subscription (removing a handler that is not
        /// attached does nothing), finishes the session, clears IsLoaded, and resets to a single
        /// new screen. Failures are shown to the user along with the exception text.
        /// </summary>
        private void SetIsLoadedFalse()
        {
            try
            {
                Logger.Info("UserInfo_UserLoggedOut");
                StaticInformation.UserInformation.UserLoggedOut -= UserInfo_UserLoggedOut;
                CollaborationCommon.FinishColaboration();
                ProjectInfo.IsLoaded = false;
                DeleteDialogClosed(null, "");
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                NotificationChildWindow nw =
                    new NotificationChildWindow(
                        "Cannot get collaboration process properly- " +ex.Message, Common_Localization.Resources.NotificationChildWindow_Title, true,
                        false);
                nw.Show();
            }

        }

        /// <summary>
        /// Subscribes the completion handler before starting the save, so the callback cannot be
        /// missed. The file text read earlier stays in _dataString until LoadSavedDataCompleted
        /// parses it.
        /// </summary>
        private void LoadFromWeb()
        {
            SaveInWebService.Instance.SaveCompleteHandler+=new SaveCompleteHandler(LoadSavedDataCompleted);
            SaveInWebService.Instance.SaveInWeb(this,
            "#0dbcae",""
            );
        }

        /// <summary>
        /// Unsubscribes itself first, so each LoadFromWeb gets exactly one callback. The stored
        /// text is parsed to read its owner. No owner loads it. An authorized user who owns it
        /// loads it with a success notice. An authorized non-owner only gets a no-access notice and
        /// the current project stays. An unauthorized user only gets a viewer notice.
        /// </summary>
        private void LoadSavedDataCompleted(object sender, string exeptionMessage)
        {
            SaveInWebService.Instance.SaveCompleteHandler -= new SaveCompleteHandler(LoadSavedDataCompleted);
            try
            {
                Project projectFromWeb = Serializer.DeSerialize<Project>(_dataString);
                // Only the SystemFont assignment depends on this null check. The ownership checks
                // below run whatever the check's result, whatever their indentation suggests.
                if (Project != null)
                    SystemFont = Project.FontFamily;
                    if (projectFromWeb.OwnerId == null)
                    {
                        // The text is deserialized a second time here, so Project is a separate
                        // object from projectFromWeb.
                        Project = Serializer.DeSerialize<Project>(_dataString);
                        LoadDataToViewModels();
                    }
                    else if (StaticInformation.UserInformation.IsAuthorized)
                    {
                        if (projectFromWeb.OwnerId == StaticInformation.UserInformation.UserID.ToString())
                        {
                            Project = Serializer.DeSerialize<Project>(_dataString);
                            NotificationChildWindow nw =
                        new NotificationChildWindow(Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.ConnectedSuccessfully,
                        global::Common.Localization.Resources.NotificationChildWindow_Title, true,
                        false);
                            nw.Show();
                            LoadDataToViewModels();
                        }
                        else
                        {
                            NotificationChildWindow nw =
                        new NotificationChildWindow(Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.NoAccessProject,
                        global::Common.Localization.Resources.NotificationChildWindow_Title, true,
                        false);
                            nw.Show();
                        }
                    }
                    else
                    {
                        NotificationChildWindow nw =
                        new NotificationChildWindow(Common_Localization.Resources.TeldeRex_Common_ViewModel_ProjectViewmodel.DearViewer,
                        global::Common.Localization.Resources.NotificationChildWindow_Title, true,
                        false);
                        nw.Show();
                    }
                }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "LoadSavedDataCompleted", ex.Message);
            }
        }

        /// <summary>
        /// Replaces all screen view models with one per screen in Project, records each ID in
        /// ListNotRenderingScreens and selects the first screen. Read-only projects switch to
        /// presentation mode and show the selected screen's feedback properties. With no screens,
        /// the read-only branch reaches SelectedItem without a selection being made here, and any
        /// exception ends in the catch.
        /// </summary>
        private void LoadDataToViewModels()
        {
            try
            {
                _screens.Items.Clear();
                _screens.MainScreen.Screens.Clear();
                ListNotRenderingScreens.Clear();
                foreach (Screen screen in Project.Screens)
                {
                    var vm = new ScreenViewModel(screen);
                    _screens.OnAdd(vm);
                    ListNotRenderingScreens.Add(screen.ID);
                }

                if (_screens.Items.Count > 0)
                {
                    _screens.MainScreen.Screens.Clear();
                    _screens.SelectedItem = _screens.Items[0];
                }

                if (ProjectInfo.IsReadOnly)
                {
                    ViewMode.ModeType = ModeType.Presentation;
                    Model.SelectedItem.ShowProperty(Model.SelectedItem.FeedBackInstance.UIControl);

                    Model.SelectedItem.OnInvalidateMeasure();
                }
                else
                {
                    ViewMode.ModeType = ModeType.Editor;
                }
                Logger.Info("Loaded from web");
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "LoadDataToViewModels", ex.Message);
            }
        }

        /// <summary>
        /// The first export call of any kind constructs the ExportService; later calls reuse it.
        /// </summary>
        public void ExportScreenToPdf(MainPage mainPage)
        {
            _export.Value.GetExportToPDFService().ExportScreenToPDF();
        }

        public void ExportAllScreenToPdf(MainPage mainPage)
        {
            _export.Value.GetExportToPDFService().ExportAllScreenTpPDF();
        }

        public void ExportScreenToPng(MainPage mainPage)
        {
            _export.Value.GetExportToPngService().ExportScreenToPng();
        }

        public void ExportAllScreensToPng(MainPage mainPage)
        {
            _export.Value.GetExportToPngService().ExportAllScreensToPng();
        }

        public void About()
        {
            try
            {
                var cw = new ChildWindow { Title = Localization.Resources.About_Rights };

                var grid = new Grid { Width = 250, Height = 200 };
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());

                var image = new Image { Height = 40, Source = new BitmapImage(new Uri("Images/LogoFull.png", UriKind.RelativeOrAbsolute)) };
                grid.Children.Add(image);
                Grid.SetRow(image, 0);

                var textVestion = new TextBlock
                {
                    Text = "TeldeRex " + StaticInformation.VersionInfo.Version + "\nCopyright © FENSANIX 2011. All Right Reserved.",
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextAlignment = TextAlignment.Center
                };

                grid.Children.Add(textVestion);
                Grid.SetRow(textVestion, 1);

                var webSite = new HyperlinkButton(){Content = Localization.Resources.RequestProposal_WebSiteUrl,
                    NavigateUri = new Uri("http://www.product-site.example/"), TargetName="blank",
                    HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Bottom, IsTabStop=false};
                grid.Children.Add(webSite);
                Grid.SetRow(webSite, 2);

                var gradientStopCollection = new GradientStopCollection
                        {
                            new GradientStop() {Offset = 0, Color = Colors.Gray},
                            new GradientStop() {Offset = 0.5, Color = Colors.LightGray}
                        };

                cw.Content = new Border()
                {
                    Child = grid,
                    CornerRadius = new CornerRadius(10),
                    BorderThickness = new Thickness(1),
                    BorderBrush = new SolidColorBrush(Colors.Black),
                    Background = new LinearGradientBrush()
                    {
                        EndPoint = new Point() { X = 0.5, Y = 1 },
                        StartPoint = new Point() { X = 0.5, Y = 0 },
                        GradientStops = gradientStopCollection
                    }
                };

                cw.Show();
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "About", ex.Message);
            }
        }

        public void GoPage(string page, bool isSubPage = true)
        {
            // With isSubPage, the page is prefixed with "/" and resolved against the hosting
            // page's address. Either way it opens in the window named "blank".
            System.Windows.Browser.HtmlPage.Window.Navigate(isSubPage ? new Uri(System.Windows.Browser.HtmlPage.Document.DocumentUri, @"/" + page) : new Uri(page, UriKind.Absolute), "blank");
        }

        /// <summary>
        /// A project loaded in a collaboration session asks for confirmation before closing. Any
        /// other project is first saved through the web service with the given message, and
        /// DeleteDialogClosed then resets the screens when the save completes.
        /// </summary>
        public void CloseProject(string message)
        {
            if (ProjectInfo.IsLoaded)
            {
                var nw = new DeleteDialog("Are you sure other people connected to your session... All information will be lost");
                nw.Closed += nw_Closed;
                nw.Show();
            }
            else
            {
                try
                {
                    SaveInWebService.Instance.SaveCompleteHandler+=new SaveCompleteHandler(DeleteDialogClosed);
                    SaveInWebService.Instance.SaveInWeb(this,
                        message,
                        ""
                        );
                }
                catch (Exception ex)
                {
                    Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                    SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                    SoftwareStatisticsService.AddEvent("ProjectViewModel", "CloseProject", ex.Message);
                }
            }
        }

        /// <summary>
        /// Only a confirmed dialog (DialogResult true) closes the session. SetIsLoadedFalse already
        /// resets the screens, and the following call resets them again, ending with one new screen
        /// either way.
        /// </summary>
        private void nw_Closed(object sender, EventArgs e)
        {
            var nwerror = sender as DeleteDialog;
            if (nwerror != null)
            {
                nwerror.Closed -= nw_Closed;
                if (nwerror.DialogResult.HasValue && nwerror.DialogResult.Value)
                {
                    SetIsLoadedFalse();
                    DeleteDialogClosed(null, "");
                }
            }
        }

        /// <summary>
        /// Unsubscribes itself, so each CloseProject save triggers one reset; the unsubscribe does
        /// nothing when called directly. It then clears every screen, adds one new screen through
        /// AddCommand and forgets the current template.
        /// </summary>
        public void DeleteDialogClosed(object sender, string message)
        {
            SaveInWebService.Instance.SaveCompleteHandler -= new SaveCompleteHandler(DeleteDialogClosed);
            try
            {
                _screens.Items.Clear();
                _screens.MainScreen.Screens.Clear();
                _screens.AddCommand.Execute(null);
                global::Common.LoadTemplate.ProjectTemplate = null;
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
                SoftwareStatisticsService.AddEvent("Errors", ex.GetType().ToString(), ex.Message);
                SoftwareStatisticsService.AddEvent("ProjectViewModel", "DeleteDialogClosed", ex.Message);
            }
        }

        /// <summary>
        /// Moves a screen from oldPosition to newPosition, where newPosition indexes the list after
        /// the removal. For example, moving 0 to 2 in A,B,C,D gives B,C,D after the removal, then
        /// B,C,A,D. The screen's ID is re-applied and the new position is sent to collaborators as
        /// a "pos" command. Out-of-range positions throw and are only logged.
        /// </summary>
        public void ChangeDataPosition(int oldPosition, int newPosition)
        {
            try
            {
                var old = _screens.Items[oldPosition];
                var id = old.ID;
                _screens.Items.Remove(old);
                _screens.Items.Insert(newPosition, old);
                _screens.Items[newPosition].ID = id;
                CollaborationCommon.SendScreenCommand(id, _screens.Items[newPosition].Name,
                        "pos", newPosition, "", "");
            }
            catch (Exception ex)
            {
                Logger.Error("{0} : {1} :{2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Parameters that are not ChangeOrderArgs are ignored, so executing the command with
        /// anything else does nothing.
        /// </summary>
        private void _itemsOrderChanged_Executed(object obj)
        {
            var args = obj as ChangeOrderArgs;
            if (args != null)
                ChangeDataPosition(args.OldPosition, args.NewPosition);
        }

        #endregion
    }
}
