/*
 * Keeps the editor's ordered list of screen view models and tracks which screen is highlighted and
 * which one is open. Add, duplicate and remove actions change the list, check the screen limit
 * through IPaymentValidator and send screen commands to collaborators. Commands from collaborators
 * arrive through ExecuteScreenCommand, which the constructor subscribes, and apply the same
 * changes without sending anything back. Opening a screen wires its property events, rebuilds the
 * list of screens that can serve as its template, and loads template controls along its link
 * chain. Removal waits for a confirmation popup, keeping the pending screen in _deletedScreen, and
 * then clears every link that pointed at it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Common.MessageAggregator;
using Common.Services;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Command;
using TeldeRex.Controls;
using TeldeRex.View.Controls;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectModels;
using TeldeRex.View.EditorView;
using StaticInformation = Common.StaticInformation;


namespace TeldeRex.ViewModel.EditorViewModel
{
    public class ScreensViewModel : Model
    {
        /// <summary>
        /// Commands are created lazily by their getters and then reused.
        /// </summary>
        private ICommand _addCommand;
        private ICommand _removeCommand;
        private ICommand _duplicateCommand;
        /// <summary>
        /// Backing field for ItemToSelect, the highlighted screen, which can differ from the open
        /// one.
        /// </summary>
        private ScreenViewModel _screenPrivateItemToSelect;
        /// <summary>
        /// Backing field for SelectedItem, the screen that is open and marked IsActive.
        /// </summary>
        private ScreenViewModel _screenPrivateSelectedItem;
        /// <summary>
        /// Screens offered as link targets for the open screen, rebuilt each time the open screen
        /// changes.
        /// </summary>
        private ObservableCollection<PropertyNameValueItemModel> _itemsScreenListTemplate;
        private ObservableCollection<ScreenViewModel> _itemsList;

        #region Publish events

        /// <summary>
        /// Raised together with SelectScreenChanged after each change of the open screen, not only
        /// after an add.
        /// </summary>
        public event EventHandler AddScreenComplete;
        public event EventHandler SelectScreenChanged;
        /// <summary>
        /// Forwards the open screen's own ShowPropertyHandler events to listeners of this list.
        /// </summary>
        public event EventHandler<ShowPropertyEventArgs> ShowPropertyHandler;

        protected virtual void OnShowPropertyHandler(ShowPropertyEventArgs e)
        {
            var handler = ShowPropertyHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnSelectScreenChanged()
        {
            var handler = SelectScreenChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void OnAddScreenComplete()
        {
            EventHandler handler = AddScreenComplete;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Subscribed events

        /// <summary>
        /// Applies a screen command that arrived from collaboration, dispatching on the command
        /// string. Unknown commands are ignored, and nothing here sends a command back out.
        /// </summary>
        public void ExecuteScreenCommand(object sender, int projectId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId)
        {
            switch (command)
            {
                case "addScreen":
                    // A duplicate ID means the screen is already present, so a repeated addScreen
                    // command has no effect.
                    if (Items.Count(s => s.ID == screenId) != 0)
                        return;
                    var screen = new Screen() { Name = screenName, ID = screenId };
                    var newScreenViewModel = new ScreenViewModel(screen);
                    OnAdd(newScreenViewModel);
                    // The mode passes through Editor and back to Presentation, leaving it
                    // unchanged, so anything that reacts to ModeType changes runs again with the
                    // new screen in the list.
                    if (ProjectViewModel.Instance.ViewMode.ModeType == ModeType.Presentation)
                    {
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Editor;
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Presentation;
                    }
                    break;
                case "duplicateScreen":
                    // The clone gets the name and ID chosen by the sender, so both sides end up
                    // with the same identifier.
                    var duplicatedScreen = Items.First(s => s.ID == screenId).CloneScreen();
                    duplicatedScreen.Name = screenName;
                    duplicatedScreen.ID = duplicatedScreenId;
                    OnAdd(duplicatedScreen);
                    if (ProjectViewModel.Instance.ViewMode.ModeType == ModeType.Presentation)
                    {
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Editor;
                        ProjectViewModel.Instance.ViewMode.ModeType = ModeType.Presentation;
                    }
                    break;
                case "removeScreen":
                    // Removing the open screen first selects the one before it, or the first one
                    // when it was at index 0, and then clears links to it.
                    if (ProjectViewModel.Instance.Model.SelectedItem.ID == screenId)
                    {
                        ScreenViewModel selectedScreen = ProjectViewModel.Instance.Model.SelectedItem;
                        int indexOfSelectedScreen = Items.IndexOf(selectedScreen) - 1;
                        Items.Remove(selectedScreen);
                        SetDefaultScreenNotLink(indexOfSelectedScreen < 0 ? 0 : indexOfSelectedScreen);
                        InvalidateLinksBecauseOfScreenRemove(selectedScreen.Screen.ID);
                    }
                    // A screen that is still listed here was not the open one. Its links are
                    // cleared before it is removed from the project model's item list.
                    if (Items.Count(scr => scr.ID == screenId) > 0)
                    {
                        InvalidateLinksBecauseOfScreenRemove(screenId);

                        ProjectViewModel.Instance.Model.Items.Remove(Items.First(scr => scr.ID == screenId));
                    }
                    ProjectViewModel.Instance.RefreshProject();
                    break;
                case "renameScreen":
                    Items.First(scr => scr.ID == screenId).Name = screenName;
                    break;
                // Moves the screen to index order, counted after it has been taken out. For
                // example, [A,B,C] with A moved to order 2 becomes [B,C,A].
                case "orderScreen":
                    var movedScreen = Items.First(scr => scr.ID == screenId);
                    Items.Remove(movedScreen);
                    Items.Insert(order, movedScreen);
                    movedScreen.ID = screenId;
                    break;
            }
        }

        #endregion
        /// <summary>
        /// Resolves the popup service from the service locator on every call instead of caching it.
        /// </summary>
        private IPopupService GetPopupService()
        {
            return ServiceLocator.Current.GetInstance<IPopupService>();
        }
        #region Constructors

        /// <summary>
        /// Both collections start empty. The subscription to the static collaboration event lets
        /// remote screen commands reach this instance.
        /// </summary>
        public ScreensViewModel(EditorMainPageView mainPage)
        {

            ScreenListTemplateItems = new ObservableCollection<PropertyNameValueItemModel>();
            Items = new ObservableCollection<ScreenViewModel>();
            MainScreen = mainPage;
            //subscribe for execute screen command event
            CollaborationCommon.ExecuteScreenCommandEventHandler += ExecuteScreenCommand;
        }

        #endregion

        #region properties

        public EditorMainPageView MainScreen { get; private set; }

        /// <summary>
        /// Moves the IsSelected flag from the old highlighted screen to the new one, either of
        /// which may be null.
        /// </summary>
        public ScreenViewModel ItemToSelect
        {
            get
            {
                return _screenPrivateItemToSelect;
            }

            set
            {
                if (_screenPrivateItemToSelect != null)
                {
                    _screenPrivateItemToSelect.IsSelected = false;
                }
                _screenPrivateItemToSelect = value;

                if (_screenPrivateItemToSelect != null)
                {
                    _screenPrivateItemToSelect.IsSelected = true;
                }

                OnPropertyChanged("ItemToSelect");
            }
        }

        /// <summary>
        /// ItemToSelect is always updated. The open screen changes only when the value differs and
        /// the screen's CanOpen is true; otherwise the screen is only highlighted.
        /// </summary>
        public ScreenViewModel SelectedItem
        {
            get
            {
                return _screenPrivateSelectedItem;
            }
            set
            {
                ItemToSelect = value;
                if (_screenPrivateSelectedItem != value && ItemToSelect.CanOpen)
                {
                    if (_screenPrivateSelectedItem != null)
                        _screenPrivateSelectedItem.IsActive = false;
                    _screenPrivateSelectedItem = value;
                    if (_screenPrivateSelectedItem != null)
                    {
                        _screenPrivateSelectedItem.IsActive = true;
                        // Removing the handler before adding it keeps it from being attached twice
                        // when the same screen is opened again.
                        _screenPrivateSelectedItem.ShowPropertyHandler -= _screenPrivateSelectedItem_ShowPropertyHandler;
                        _screenPrivateSelectedItem.ShowPropertyHandler += _screenPrivateSelectedItem_ShowPropertyHandler;
                        // Shows the properties of the feedback control when it is visible, and
                        // otherwise passes null.
                        _screenPrivateSelectedItem.ShowProperty(_screenPrivateSelectedItem.FeedBackInstance.IsShown ? _screenPrivateSelectedItem.FeedBackInstance.UIControl : null);
                    }
                    // The template list is built against the new open screen before SelectedItem
                    // is announced, and the template controls are loaded after that.
                    CreateScreenListTemplateCollection();
                    OnPropertyChanged("SelectedItem");
                    CheckCurrentScreenLinkAndCreateTemplateItems();
                    OnSelectScreenChanged();
                    OnAddScreenComplete();
                }
            }
        }

        /// <summary>
        /// A screen without a LinkID just has its template controls cleared. A linked screen has
        /// them cleared and reloaded from its link chain, and then template visibility is checked.
        /// </summary>
        private void CheckCurrentScreenLinkAndCreateTemplateItems()     //if screen is link then load template control and check visibility
        {
            if (_screenPrivateSelectedItem == null)
                return;
            if (_screenPrivateSelectedItem.Screen == null)
                return;
            if (string.IsNullOrEmpty(_screenPrivateSelectedItem.Screen.LinkID))
            {
                _screenPrivateSelectedItem.TemplateControls.Clear();
                return;
            }
            _screenPrivateSelectedItem.TemplateControls.Clear();
            LoadTemplate(_screenPrivateSelectedItem);
            _screenPrivateSelectedItem.CheckTemplateVisibility();
        }

        /// <summary>
        /// Offers every other screen as a link target, except screens whose link chain already
        /// reaches the open screen. Choosing one of those would create a loop. No screen is offered
        /// when none is open.
        /// </summary>
        private void CreateScreenListTemplateCollection()
        {
            var temp = new ObservableCollection<PropertyNameValueItemModel>();
            foreach (var c in Items)
            {
                if (_screenPrivateSelectedItem == null || _screenPrivateSelectedItem.ID == c.ID || IsSelectedScreenLinkToCurrentScreen(c.LinkID))
                    continue;
                temp.Add(new PropertyNameValueItemModel
                             {
                                 Name = c.Name,
                                 ID = c.ID,
                             });
            }
            ScreenListTemplateItems = temp;
        }

        /// <summary>
        /// Follows LinkID through Items recursively. For example, with the open screen S, a screen
        /// C linking to B and B linking to S, the check on C's link returns true, so C is excluded.
        /// </summary>
        private bool IsSelectedScreenLinkToCurrentScreen(string linkID)
        {
            if (string.IsNullOrEmpty(linkID))
            {
                return false;
            }
            if (_screenPrivateSelectedItem.ID == linkID)
            {
                return true;
            }
            return Items.Any(model => model.ID == linkID && IsSelectedScreenLinkToCurrentScreen(model.LinkID));
        }

        /// <summary>
        /// Recursion reaches the end of the chain first, so for A linking to B linking to C, C's
        /// controls are added to the open screen before B's. Only the first screen with a matching
        /// ID is used, and FeedBack controls are skipped.
        /// </summary>
        private void LoadTemplate(ScreenViewModel screen)
        {
            foreach (var item in Items)
            {
                if (screen.LinkID == item.ID)
                {
                    LoadTemplate(item);
                    IEnumerable<UIBaseView> templateControls = item.Controls.Where(a => !(a.UIControl is FeedBack));
                    // Template controls are always added to the open screen, whichever screen is
                    // being visited in the chain.
                    foreach (BaseElement templateControl in templateControls.Select(a => a.UIControl))
                    {
                        _screenPrivateSelectedItem.AddTemplate(templateControl);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Replacing the whole collection raises a change notification for the property, unlike
        /// changes made inside the collection.
        /// </summary>
        public ObservableCollection<PropertyNameValueItemModel> ScreenListTemplateItems
        {
            get { return _itemsScreenListTemplate; }
            set
            {
                _itemsScreenListTemplate = value;
                OnPropertyChanged("ScreenListTemplateItems");
            }
        }

        public ObservableCollection<ScreenViewModel> Items
        {
            get { return _itemsList; }
            set
            {
                _itemsList = value;
                OnPropertyChanged("Items");
            }
        }

        #endregion

        #region Command

        public ICommand AddCommand
        {
            get { return _addCommand ?? (_addCommand = new RelayCommand<object>(Add)); }
        }

        /// <summary>
        /// Re-raises the open screen's property request to this list's listeners.
        /// </summary>
        private void _screenPrivateSelectedItem_ShowPropertyHandler(object sender, ShowPropertyEventArgs e)
        {
            OnShowPropertyHandler(e);
        }

        /// <summary>
        /// Adds a screen with a generated default name. When collaboration is running, it sends
        /// addScreen with the current list count as the order.
        /// </summary>
        private void Add(object obj)
        {
            try
            {
                Logger.Debug("Add screen");
                // The ID is read from the new Screen when the command is sent, so the Screen
                // itself supplies it.
                var screenToAdd = new Screen { Name = GetDefaultScreenName() };
                OnAdd(screenToAdd);
                if (CollaborationCommon.CollaborationStarted)
                {
                    CollaborationCommon.SendScreenCommand(screenToAdd.ID, screenToAdd.Name, "addScreen", Items.Count(), "", "");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} - {1} - {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Clones the open screen with a new GUID and default name and sends duplicateScreen before
        /// adding it locally. When the screen limit is reached, it shows the payment or sign-in
        /// prompt instead.
        /// </summary>
        private async void Duplicate(object obj)            //duplicate screen
        {
            try
            {
                Logger.Debug("Duplicate screen");
                if (CheckScreenCountValidation())
                {
                    var clonedScreen = SelectedItem.CloneScreen();
                    string duplicatedScreenId = Guid.NewGuid().ToString();
                    clonedScreen.ID = duplicatedScreenId;
                    clonedScreen.Name = GetDefaultScreenName();
                    CollaborationCommon.SendScreenCommand(SelectedItem.ID, clonedScreen.Name, "duplicateScreen", Items.Count - 1, "", clonedScreen.ID);
                    OnAdd(clonedScreen);
                }
                else
                {
                    await CheckAuthentification();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} - {1} - {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Starts at count+1 and counts up until the name is unused, compared ordinally. For
        /// example, with 3 screens and the number 4 already taken, it returns the default name
        /// followed by 5. Returns null if an exception is logged.
        /// </summary>
        private string GetDefaultScreenName()
        {
            try
            {
                Logger.Debug("GetDefaultScreenName");
                int sum = Items.Count + 1;
                string screenName;
                ScreenViewModel item = null;
                do
                {
                    screenName = ScreenInformation.DefaultScreenName + sum++;
                    item = Items.FirstOrDefault(c => string.Equals(c.Name, screenName, StringComparison.Ordinal));
                } while (item != null);
                return screenName;
            }
            catch (Exception ex)
            {
                Logger.Error("{0} - {1} - {2}", ex.GetType(), ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// async void, so callers cannot await the limit prompt. When the limit check fails, the
        /// screen is not added and CheckAuthentification runs instead.
        /// </summary>
        public async void OnAdd(Screen screenToadd)
        {
            try
            {
                if (CheckScreenCountValidation())
                {
                    OnAdd(new ScreenViewModel(screenToadd));
                }
                else
                {
                    await CheckAuthentification();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} - {1} - {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Does not check the screen limit. It hooks the screen's change, remove and link events,
        /// appends it, and opens it.
        /// </summary>
        public void OnAdd(ScreenViewModel screen, bool selectAddedScreen = true)
        {
            try
            {
                screen.ScreenChanged += Screen_ScreenChanged;
                screen.Removed += DoOnRemove;
                screen.ScreenLinkChanged += Screen_ScreenLinkChanged;

                Items.Add(screen);

                if (selectAddedScreen)
                {
                    // This selection runs before CanOpen is set, so it may only highlight the
                    // screen. The SelectedItem assignment below runs after CanOpen is set and
                    // opens it.
                    SetDefaultScreenNotLink(Items.Count - 1);
                    screen.CanOpen = true;
                }
                // The project screen count is only updated when a project ID is set.
                if (ProjectInfo.ProjectID != 0)
                    ProjectInfo.CountScreensInProject = Items.Count;
                SelectedItem = screen;
            }
            catch (Exception ex)
            {
                Logger.ErrorException("OnAdd screen From model", ex);
            }
        }

        /// <summary>
        /// Opens the screen named by the event's link ID, for example when a control in the current
        /// screen points to another screen.
        /// </summary>
        private void Screen_ScreenChanged(object sender, ScreenChangeEventArgs e)
        {
            // A link to a screen that is not in the list leaves the selection as it is.
            var linkedScreen = Items.FirstOrDefault(model => model.ID == e.ScreenLinkId);
            if (linkedScreen != null)
                SelectedItem = linkedScreen;
        }

        /// <summary>
        /// A change of a screen's template link reloads the open screen's template controls.
        /// </summary>
        private void Screen_ScreenLinkChanged(object sender, EventArgs e)
        {
            CheckCurrentScreenLinkAndCreateTemplateItems();
        }

        public ICommand DuplicateCommand
        {
            get { return _duplicateCommand ?? (_duplicateCommand = new RelayCommand<object>(Duplicate)); }
        }

        /// <summary>
        /// Targets the highlighted ItemToSelect, which can differ from the open screen. The count
        /// is stored before removal and again after confirmation.
        /// </summary>
        private void Remove(object obj)
        {
            try
            {
                if (StaticInformation.UserInformation.CurrentUserModel.IsAuthorized && ProjectInfo.ProjectID != 0)
                    ProjectInfo.CountScreensInProject = Items.Count;
                Logger.Debug("Remove screen");
                CheckScreensLinksAndRemove(ItemToSelect);
            }
            catch (Exception e)
            {
                Logger.Error("{0} - {1} - {2}", e.GetType(), e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// The last remaining screen cannot be removed; the user gets a notification instead. The
        /// screen is stored in _deletedScreen while the confirmation dialog is open.
        /// </summary>
        private async void CheckScreensLinksAndRemove(ScreenViewModel model)
        {
            try
            {
                if (Items.Count <= 1)
                {
                    await GetPopupService().ShowNotificationWindow(ScreenInformation.ScreenValidationTitle, ScreenInformation.ScreenValidation);
                    return;
                }
                _deletedScreen = model;
                var confirmationResult = await GetPopupService().ConfirmationChildWindowShow(MessageFactory.Create(ScreenInformation.ScreenValidationRemove1, ScreenInformation.ScreenValidationRemove2, ButtonPattern.YesNo), this);
                // When the dialog returns Undefined, OnConfirmChild is not called and
                // _deletedScreen keeps its value.
                if (confirmationResult != DialogResult.Undefined)
                {
                    OnConfirmChild(confirmationResult == DialogResult.Yes);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("{0} - {1} - {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }

        }

        /// <summary>
        /// The index is taken before removal, so removing the screen at index 2 selects index 1.
        /// Removing index 0, or a screen not in the list (IndexOf −1, giving −2), selects index 0.
        /// </summary>
        private void OnConfirmChild(bool isConfirmed)
        {
            try
            {
                if (isConfirmed && _deletedScreen != null)
                {
                    int indexOfCurrentScreen = Items.IndexOf(_deletedScreen) - 1;
                    Items.Remove(_deletedScreen);
                    SetDefaultScreenNotLink(indexOfCurrentScreen < 0 ? 0 : indexOfCurrentScreen);
                    InvalidateLinksBecauseOfScreenRemove(_deletedScreen.Screen.ID);
                    // The remove command is sent and the count stored only for an authorized user
                    // with a project ID, and the command also requires a running collaboration.
                    if (StaticInformation.UserInformation.CurrentUserModel.IsAuthorized && ProjectInfo.ProjectID != 0)
                    {
                        if (CollaborationCommon.CollaborationStarted)
                        {
                            CollaborationCommon.SendScreenCommand(_deletedScreen.ID, _deletedScreen.Name, "removeScreen", Items.Count - 2, "", "");
                        }
                        ProjectInfo.CountScreensInProject = Items.Count;
                    }
                    // When the removed screen could be opened, that permission passes to the first
                    // screen that could not.
                    if (_deletedScreen.CanOpen)
                    {
                        ScreenViewModel firstNotAssignedScreenViewModel = Items.FirstOrDefault(a => !a.CanOpen);
                        if (firstNotAssignedScreenViewModel != null)
                            firstNotAssignedScreenViewModel.CanOpen = true;
                    }
                }
                // Cleared whether or not the removal was confirmed, so a later confirmation cannot
                // act on a stale screen.
                _deletedScreen = null;
            }
            catch (Exception ex)
            {
                Logger.Error("{0} - {1} - {2}", ex.GetType(), ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Clears the template link of every screen that used the removed screen as its template.
        /// If an exception is logged partway through, links cleared so far stay cleared.
        /// </summary>
        private void InvalidateLinksBecauseOfScreenRemove(string removedId)
        {
            try
            {
                foreach (ScreenViewModel screen in Items)
                {
                    if (screen.Screen.LinkID == removedId)
                    {
                        screen.Screen.LinkID = null;
                    }
                    // Control links to the removed screen are cleared on every screen, whatever
                    // its own template.
                    foreach (UIBaseView uiBaseView in screen.Controls)
                    {
                        if (uiBaseView.UIControl.LinkID == removedId)
                        {
                            uiBaseView.UIControl.LinkID = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.ErrorException("before removing", e);
            }
        }

        /// <summary>
        /// A screen that asks to be removed goes through the same count check and confirmation as
        /// the Remove command.
        /// </summary>
        private void DoOnRemove(object sender, EventArgs e)
        {
            CheckScreensLinksAndRemove(sender as ScreenViewModel);
        }

        /// <summary>
        /// Indexes outside the list, including any index when the list is empty, are ignored.
        /// Otherwise the screen at that index is opened through SelectedItem.
        /// </summary>
        private void SetDefaultScreenNotLink(int index)
        {
            try
            {
                if (index < 0 || index > Items.Count - 1)
                    return;
                SelectedItem = Items[index];
            }
            catch (Exception e)
            {
                Logger.ErrorException("set default screen", e);
            }
        }

        /// <summary>
        /// Stores the current count as a side effect, then asks the payment validator whether that
        /// count still allows another screen.
        /// </summary>
        private bool CheckScreenCountValidation()
        {
            ProjectInfo.CountScreensInProject = Items.Count;
            return ServiceLocator.Current.GetInstance<IPaymentValidator>().CheckScreenCount(Items.Count);
        }

        public ICommand RemoveCommand
        {
            get { return _removeCommand ?? (_removeCommand = new RelayCommand<object>(Remove)); }
        }

        #endregion

        /// <summary>
        /// Opens the screen that the open screen uses as its template, when it has a LinkID.
        /// </summary>
        public void ShowTemplatePage()
        {
            try
            {
                if (!string.IsNullOrEmpty(_screenPrivateSelectedItem.LinkID))
                {
                    SelectedItem = Items.FirstOrDefault(a => a.ID == _screenPrivateSelectedItem.LinkID);
                }
            }
            catch (Exception exception)
            {
                Logger.ErrorException("showing template page", exception);
            }
        }

        /// <summary>
        /// Screen waiting for removal confirmation. CheckScreensLinksAndRemove sets it and
        /// OnConfirmChild reads and clears it.
        /// </summary>
        private ScreenViewModel _deletedScreen;

        /// <summary>
        /// Authorized users see their price plan, and answering Yes opens plan selection. Other
        /// users see the screen limit with a Yes/No choice, and answering Yes publishes
        /// ShowSignInWindowEvent.
        /// </summary>
        private async Task CheckAuthentification()
        {
            if (StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
            {
                var result = await GetPopupService().PaymentConfirmationChildWindowShow(MessageFactory.Create(string.Format(DialogMessageResources.PaymentScreensValidationMessage_loggedUser, StaticInformation.UserInformation.CurrentUserModel.UserpricePlan), DialogMessageResources.NotificationChildWindowTitle, ButtonPattern.Ok),this);
                if (result == DialogResult.Yes)
                {
                    ServiceLocator.Current.GetInstance<IPopupService>().SelectPlanShow(null);
                }
            }
            else
            {
                var result = await GetPopupService().PaymentConfirmationChildWindowShow(
                  MessageFactory.Create
                  (string.Format(DialogMessageResources.PaymentScreensValidationMessage, StaticInformation.UserInformation.CurrentUserModel.MaxScreensInProject),
                  DialogMessageResources.NotificationChildWindowTitle, ButtonPattern.YesNo, ProjectInformation.PriceSingleProject), this);
                if (result == DialogResult.Yes)
                {
                    Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(string.Empty);
                }
            }
        }
    }
}
