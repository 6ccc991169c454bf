/*
 * Keeps the ordered list of editor screens, tracks the selected one, and adds, duplicates,
 * removes, renames and reorders screens, both from local commands and from screen commands raised
 * through CollaborationCommon. Local adds pass through SecureScreen's limit check. OnAdd then
 * wires the screen's events, appends the screen and selects it, and each local change is sent out
 * with SendScreenCommand. Selecting a screen rebuilds the list of screens it may use as a template
 * and refills its template controls from its link chain. Removal takes two steps: RemoveScreen
 * stores the item in removeItem and opens a confirm dialog, and that dialog's Closed handler
 * removes the screen and clears links to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeldeRex.Common;
using TeldeRex.Command;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using TeldeRex.View;
using TeldeRex.View.Controls;
using TeldeRex.Dialogs;
using Microsoft.Practices.ServiceLocation;
using NLog;
using Common.Services;
using Common;
using StaticInformation = Common.StaticInformation;


namespace TeldeRex.ViewModel
{
    public class ScreensViewModel : ObjectModel.Model
    {
        #region Fields

        private ICommand addCommand;
        private ICommand removeCommand;
        private ICommand duplicateCommand;
        /// <summary>
        /// This is the screen waiting on the delete dialog; RemoveScreen sets it,
        /// RemoveDialogClosed reads it and clears it, and a second request made before the dialog
        /// closes replaces it.
        /// </summary>
        private ScreenViewModel removeItem;
        /// <summary>
        /// Holds the screens the selected one may link to as a template, rebuilt on every selection
        /// change.
        /// </summary>
        private ObservableCollection<Common.NameValueItem> screenListTemplateItems = new ObservableCollection<Common.NameValueItem>();
        private ObservableCollection<ScreenViewModel> items = new ObservableCollection<ScreenViewModel>();
        private ScreenViewModel selectedItem;
        private static readonly Logger LOG = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// This public field is handed to each newly selected screen, so it must be assigned before
        /// a selection for that screen to receive it.
        /// </summary>
        public ShowPropertyHandler ShowPropertyHandler;

        #endregion

        public ScreensViewModel(MainPage mainPage)
        {
            LOG.Info("Creating screens view model");
            this.MainScreen = mainPage;
            // Screen commands from other participants arrive through this static event and are
            // applied by ExecuteScreenCommand.
            CollaborationCommon.ExecuteScreenCommandEventHandler += new ExecuteScreenCommandEventHandler(this.ExecuteScreenCommand);
        }

        #region Properties

        public MainPage MainScreen { get; private set; }

        public event EventHandler selectScreenChanged;

        public ScreenViewModel SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                // Assigning the current screen again does nothing, so the template and event steps
                // below run only on a real change.
                if (this.selectedItem != value)
                {
                    if (this.selectedItem != null)
                    {
                        this.selectedItem.IsSelected = false;

                    }
                    this.selectedItem = value;
                    if (this.selectedItem != null)
                    {
                        this.selectedItem.IsSelected = true;

                    }

                    if( this.selectedItem != null)
                    {
                        // Removing before adding keeps the handler from being attached twice when
                        // a screen is selected again.
                        this.selectedItem.ShowPropertyHandler -= ShowPropertyHandler;
                        this.selectedItem.ShowPropertyHandler += ShowPropertyHandler;
                        // The feedback control is passed only while the screen's feedback instance
                        // is shown; otherwise null is passed.
                        this.selectedItem.ShowProperty(this.selectedItem.FeedBackInstance.IsShown ? this.selectedItem.FeedBackInstance.UIControl : null);
                    }
                    // The link list is rebuilt before PropertyChanged, the template is refilled
                    // after it, and selectScreenChanged is raised last.
                    this.InitilizeScreenListTemplateItems();
                    this.OnPropertyChanged("SelectedItem");
                    this.ScreenTemplatePoulate();
                    if (this.selectScreenChanged != null)
                    {
                        this.selectScreenChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the selected screen's template controls. When Screen.LinkID is set, it refills
        /// them from the link chain and then rechecks template visibility.
        /// </summary>
        private void ScreenTemplatePoulate()
        {
            if (this.selectedItem == null) { return; }
            if (this.selectedItem.Screen == null) { return; }
            if (string.IsNullOrEmpty(this.selectedItem.Screen.LinkID))
            {
                this.selectedItem.TemplateControls.Clear();
                return;
            }
            this.selectedItem.TemplateControls.Clear();
            this.PopulateTemplate(this.selectedItem);
            this.selectedItem.CheckTemplateVisibility();
        }
        /// <summary>
        /// Lists every other screen whose link chain does not lead back to the selected one, so
        /// choosing it as a template cannot form a loop. Example: with A selected, B linking to A
        /// is left out, and C with no link is listed. The list is empty when nothing is selected.
        /// </summary>
        private void InitilizeScreenListTemplateItems()
        {
            var tempCol = new ObservableCollection<NameValueItem>();
            foreach (var item in this.Items)
            {
                if (this.selectedItem != null && this.selectedItem.ID != item.ID && !this.IsScreenIDExists(item.LinkID))
                {
                    tempCol.Add(new NameValueItem { Name = item.Name, ID = item.ID });
                }
            }
            this.ScreenListTemplateItems = tempCol;
        }

        /// <summary>
        /// Follows LinkID from screenID through Items and returns true once the chain reaches the
        /// selected screen; a null or empty ID ends the chain. Example: with A selected, C linking
        /// to B and B linking to A, a call with C finds C, recurses on B and then on A, which
        /// matches. selectedItem must be non-null.
        /// </summary>
        private bool IsScreenIDExists(string screenID)
        {
            if (string.IsNullOrEmpty(screenID)) { return false; }
            if (this.selectedItem.ID == screenID) { return true; }
            foreach (var item in this.Items)
            {
                if (item.ID == screenID && this.IsScreenIDExists(item.LinkID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the screen that screen links to and recurses into that screen's own link first. It
        /// then adds the linked screen's non-FeedBack controls to the selected screen, always the
        /// selected one. For A→B→C, C's controls are added before B's. It stops at the first ID
        /// match.
        /// </summary>
        private void PopulateTemplate(ScreenViewModel screen)
        {
            foreach (var item in this.Items)
            {
                if (screen.LinkID != item.ID) continue;
                PopulateTemplate(item);
                foreach (var temp in item.Controls.Where(a => !(a.UIControl is FeedBack)))
                {
                    this.selectedItem.AddTemplate(temp.UIControl);
                }
                return;
            }
        }

        public ObservableCollection<NameValueItem> ScreenListTemplateItems
        {
            get { return this.screenListTemplateItems; }
            set
            {
                this.screenListTemplateItems = value;
                this.OnPropertyChanged("ScreenListTemplateItems");
            }
        }

        public ObservableCollection<ScreenViewModel> Items
        {
            get { return this.items; }
            set
            {
                this.items = value;
                this.OnPropertyChanged("Items");
            }
        }

        public ICommand AddCommand
        {
            get
            {
                // The command is created on first read and the same instance is reused afterwards;
                // the other two commands follow the same pattern.
                return this.addCommand ??
                       (this.addCommand = new RelayCommand<object>(Add));
            }
        }

        public ICommand DuplicateCommand
        {
            get
            {
                return this.duplicateCommand ??
                       (this.duplicateCommand = new RelayCommand<object>(Duplicate));
            }
        }

        public ICommand RemoveCommand
        {
            get
            {
                return this.removeCommand ?? (this.removeCommand = new RelayCommand<object>(Remove));
            }
        }
        #endregion

        private void Add(object a)
        {
            try
            {
                LOG.Debug("Start Adding new Screen");
              
                // For signed-in users with a project, SecureScreen raises both screen counters
                // even when it returns false. For guests at the limit, it shows the login window.
                if (SecureScreen())
                {
                   
                    var screen = new Screen() { Name = GetDefaultScreenName() };
                    var screenViewModel = new ScreenViewModel(screen);
                    this.OnAdd(screenViewModel);
                    // This is sent after OnAdd, so the count already includes the new screen.
                    CollaborationCommon.SendScreenCommand(screenViewModel.ID, screenViewModel.Name, "Created", this.Items.Count(), string.Empty, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LOG.Error("Adding screen failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        private void Duplicate(object a)
        {
            try
            {
                LOG.Debug("Start Duplicate Screen");
               
                if (SecureScreen())
                {
                    // Needs a selected screen. The clone gets a fresh GUID and the next free
                    // default name before it is announced.
                    var screenViewModel = this.selectedItem.CloneScreen();
                    screenViewModel.ID = Guid.NewGuid().ToString();
                    screenViewModel.Name = GetDefaultScreenName();
                     // Unlike Add, this sends before OnAdd. It carries the source ID and the
                     // copy's ID so receivers clone the same source and give the clone the same
                     // ID; Count-1 is the last existing index.
                     CollaborationCommon.SendScreenCommand(this.selectedItem.ID, screenViewModel.Name, "Duplicated", this.Items.Count-1, string.Empty, screenViewModel.ID);
                    this.OnAdd(screenViewModel);
                }
            }
            catch (Exception ex)
            {

                LOG.Error("Duplicating screen failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Starts at one past the current count and counts up until no screen has exactly that
        /// name, compared ordinally. Example: with Screen 1, Screen 2 and Screen 4, it tries Screen
        /// 4, finds it taken and returns Screen 5. If anything throws, it returns null.
        /// </summary>
        private string GetDefaultScreenName()
        {
            try
            {

                LOG.Debug("Start Getting Default Screen name");
                var screenName = string.Empty;
                int intCount = this.Items.Count + 1;
                ScreenViewModel findScreen = null;
                do
                {
                    screenName = "Screen " + intCount++;
                    findScreen = this.Items.FirstOrDefault(c => string.CompareOrdinal(c.Name, screenName) == 0);
                } while (findScreen != null);
                return screenName;
            }
            catch(Exception ex)
            {
                LOG.Error("Getting default screen name failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
                return null;
            }
           
        }

        /// <summary>
        /// Wraps a Screen model under the same SecureScreen limit as Add, but sends no
        /// collaboration command.
        /// </summary>
        public void OnAdd(Screen screenToadd)
        {
            try
            {
                if (SecureScreen())
                {
                    var screenViewModel = new ScreenViewModel(screenToadd);
                    OnAdd(screenViewModel);
                }
            }
            catch(Exception ex)
            {
                LOG.Error("Adding screen model failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }


        /// <summary>
        /// Applies a received screen command to the local list without sending anything back.
        /// Unknown commands are ignored. First throws when screenId is not in Items, and this
        /// method does not catch it.
        /// </summary>
        public void ExecuteScreenCommand(object sender, int projectId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId)
        {
            switch (command)
            {
                case "Created":
                    
                    // Remote creation bypasses SecureScreen, so no limit check or counter change
                    // applies.
                    var screenViewModel = new ScreenViewModel(new Screen {Name =  screenName,ID=screenId});
                    OnAdd(screenViewModel);
                    // In presentation mode, ModeType is set to Editor and back to Presentation, so
                    // whatever reacts to a mode change runs again with the new screen present.
                    if (ProjectViewModel.Instance.ViewMode.ModeType == ModeType.Presentation)
                    {
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Editor;
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Presentation;
                    }
                   break;
                case "Duplicated":
                    
                    var duplicatedScreenViewModel = this.Items.First(scr => scr.ID == screenId).CloneScreen();
                    duplicatedScreenViewModel.Name = screenName;
                    duplicatedScreenViewModel.ID = duplicatedScreenId;
                    OnAdd(duplicatedScreenViewModel);
                  
                    if (ProjectViewModel.Instance.ViewMode.ModeType == ModeType.Presentation)
                    {
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Editor;
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Presentation;
                    }
                   break;
                case "Removed":
                    
                    // The screen is removed from ProjectViewModel.Instance.Model.Items rather than
                    // from this list directly, and the project is then refreshed.
                    ProjectViewModel.Instance.Model.Items.Remove(this.Items.First(scr => scr.ID == screenId));
                    ProjectViewModel.Instance.RefreshProject();
                  
                  break;
                case "Renamed":
                   this.Items.First(scr => scr.ID == screenId).Name = screenName;
                  break;
                // After the removal, order must lie between 0 and the remaining count, or Insert
                // throws.
                case "Reordered":
                    var model = this.Items.First(scr => scr.ID == screenId);
                    this.Items.Remove(model);
                    this.Items.Insert(order, model);
                    model.ID = screenId;
                    break;
            }
        }

        /// <summary>
        /// Wires the screen's change, removal and link events to this model, appends the screen and
        /// selects it, so the newest screen becomes the selection.
        /// </summary>
        public void OnAdd(ScreenViewModel screen)
        {
            try
            {
                screen.ScreenChanged += SelectScreen;
                screen.Removed += ScreenRemoved;
                screen.ScreenLinkChanged += OnScreenLinkChanged;
                this.items.Add(screen);
                this.SelectScreenByIndex(this.items.Count - 1);
            }
            catch(Exception ex)
            {
                LOG.Error("Adding screen view model failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
          
        }

        /// <summary>
        /// Selects null when no screen has the ID; SingleOrDefault throws when two screens share
        /// it.
        /// </summary>
        private void SelectScreen(string screenLinkID)
        {
            this.SelectedItem = this.Items.SingleOrDefault(model => model.ID == screenLinkID);
        }

        private void OnScreenLinkChanged(object sender, EventArgs e)
        {
            this.ScreenTemplatePoulate();
        }

        private void Remove(object a)
        {
            try
            {
                LOG.Debug("Start Deleting Screen");
                // This only opens the confirm dialog; the actual removal happens in
                // RemoveDialogClosed.
                RemoveScreen(this.selectedItem);
              
            }
            catch (Exception ex)
            {
                LOG.Error("Removing screen failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        private void RemoveScreen(ScreenViewModel a)
        {
            try
            {
                // The last remaining screen cannot be removed; a warning is shown instead.
                if (this.items.Count <= 1)
                {
                    var dialog = new WarningDialog("At least one screen is required.");

                    dialog.Show();
                    return;
                }
                this.removeItem = a;
               
                var dialogdel = new DeleteDialog();
                dialogdel.Closed += RemoveDialogClosed;
                dialogdel.Show();
            }
            catch (Exception ex)
            {
                
                LOG.Error("Showing remove dialog failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }

        }

        private void RemoveDialogClosed(object sender, EventArgs e)
        {
            try
            {
                // Removal runs only on a true dialog result, and removeItem is cleared below
                // whatever the result.
                if ((sender as ChildWindow).DialogResult.Value && this.removeItem != null)
                {
                    // Undoes the counters that SecureScreen raised for signed-in users with a project.
                    if (StaticInformation.UserInformation.IsAuthorized && ProjectInfo.ProjectID != 0)
                    {
                        ProjectInfo.CountScreensInProject--;
                        var _projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();
                        _projectSubscriptionService.CountScreens--;
                    }
                    // Count-2 is the index of the last screen once this one is gone.
                    CollaborationCommon.SendScreenCommand(this.removeItem.ID, this.removeItem.Name, "Removed", this.Items.Count - 2, string.Empty, string.Empty);
                    // Takes the index of the screen before the removed one before the removal
                    // happens. Example: removing index 2 selects index 1; removing index 0 gives
                    // -1, which is clamped to 0, the screen that moved into first place.
                    int curScreenIndex = this.items.IndexOf(this.removeItem) - 1;
                    this.items.Remove(this.removeItem);
                    ProjectViewModel.Instance.ListNotRenderingScreens.Remove(this.removeItem.ID);
                    this.MainScreen.Screens.Remove(this.removeItem.ID);

                    this.SelectScreenByIndex(curScreenIndex < 0 ? 0 : curScreenIndex);
                    
                    // Runs after the screen has left the list, so only the remaining screens and
                    // their controls lose their links to it.
                    ResetScreenRefsOnDeletedScreens(removeItem.Screen.ID);
                }
                this.removeItem = null;
            }
            catch (Exception ex)
            {
                LOG.Error("Closing remove dialog failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        private void ResetScreenRefsOnDeletedScreens(string deletedId)
        {
            try
            {
                foreach (var screenVm in this.items)
                {
                    if (screenVm.Screen.LinkID == deletedId)
                    {
                        screenVm.Screen.LinkID = null;
                    }

                    // Control LinkIDs to the deleted screen are reset inside every screen.
                    foreach (var control in screenVm.Controls)
                    {
                        if (control.UIControl.LinkID == deletedId)
                            control.UIControl.LinkID = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LOG.Error("Resetting screen references failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        private void ScreenRemoved(object sender, EventArgs e)
        {
            this.RemoveScreen(sender as ScreenViewModel);
        }

        /// <summary>
        /// An index outside the list is ignored and the current selection is kept.
        /// </summary>
        private void SelectScreenByIndex(int index)
        {
            try
            { 
                if (index < 0 || index > this.Items.Count - 1) return;

                this.SelectedItem = this.Items[index];
            }
            catch (Exception ex)
            {
                LOG.Error("Selecting screen failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

         /// <summary>
         /// Decides whether one more screen may be added. Guests are capped by MaxScreensCount and
         /// sent to the login window at the limit. Signed-in users with a project get both counters
         /// raised first and are then capped by MaxScreensInProject. Signed-in users without a
         /// project are capped by MaxScreensCount. Example: a guest with 3 screens and a cap of 3
         /// gets false.
         /// </summary>
         private bool SecureScreen()
        {

            if(!StaticInformation.UserInformation.IsAuthorized)
            {
                if (this.Items.Count < StaticInformation.UserSubscriptionsInformation.MaxScreensCount)
                {
                    return true;
                }
                else DashboardShow.ShowLoginWindow("Screen limit reached.");
                    
            }
            else if (ProjectInfo.ProjectID != 0)
            {
                ProjectInfo.CountScreensInProject++;
                var _projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();
                _projectSubscriptionService.CountScreens++;
                if (items.Count < ProjectInfo.MaxScreensInProject)
                    return true;
            }
            else
            {
                if (items.Count < StaticInformation.UserSubscriptionsInformation.MaxScreensCount)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the selection to the screen the selected one links to. Nothing changes without a
        /// link, and an unknown link ID selects null.
        /// </summary>
        public void ShowTemplatePage()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.selectedItem.LinkID))
                {
                    this.SelectedItem = this.Items.SingleOrDefault(a => a.ID == this.selectedItem.LinkID);
                }
            }
            catch (Exception ex)
            {
                LOG.Error("Showing template page failed. {0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }
    }
}
