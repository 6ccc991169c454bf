/*
 * Backs the editor page by exposing the shared project view model, the account, upgrade-notice and
 * presentation-tool view models, permission flags read from the current user, and commands for
 * sharing and for adding elements to the selected screen. A TaskCompletionSource is created in the
 * constructor and its Task is exposed as Initialized. It completes only when the loaded command
 * fires with an EditorMainPageView as the sender, and code outside this class awaits it before
 * loading project data into the editor. Adding an element converts its position from the zoomed,
 * scrolled view into screen coordinates. Sharing checks whether the project is private and what
 * role the current user has before showing the share popup.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Browser;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Helpers.Extensions;
using Common.IServices;
using Common.Models;
using Common.StaticInformation;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Helpers;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.AccountViewModel;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel;
using MessegeEvent = Common.Communication.MessegeEvent;

namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// View Model редактора
    /// </summary>
    [SuppressMessage("DocumentationRules.Layout", "SA1505:OpeningBracketsMustNotBeFollowedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class EditorMainPageViewModel : Base.BaseViewModel, IConfirmPageNavigation
    {
        /// <summary>
        /// The chat string
        /// </summary>
        public const string CHAT_STRING = "Chat";
        /// <summary>
        /// для превентивного оповещения MAC+Chrom пользователей.
        /// </summary>
        private const string Platform = @"mac";

        /// <summary>
        /// для превентивного оповещения MAC+Chrom пользователей.
        /// </summary>
        private const string ProductName = @"chrom";

        /// <summary>
        /// Флаг дожидания инициализации этой страницы
        /// </summary>
        private readonly TaskCompletionSource<bool> _pageInitialized;

        /// <summary>
        /// Список сообщений
        /// </summary>
        private string _unreadMessagesStack;

        /// <summary>
        /// ViewModel аккаунта
        /// </summary>
        private AccountViewModel.AccountViewModel _accountViewModel;
        /// <summary>
        /// Модель сообщения о платном тарифе
        /// </summary>
        private FreePlanUpgradeNowViewModel _freePlanUpgradeNowViewModel;
        /// <summary>
        /// Модель инструментов презентации
        /// </summary>
        private PresentationToolsViewModel _presentationToolsViewModel;
        /// <summary>
        ///  Delegate команда шаринга
        /// </summary>
        private DelegateCommand _shareMockupCommand;
        
        /// <summary>
        /// Delegate команда добавления
        /// </summary>
        private DelegateCommand<BaseElement> _addItemCommand;
        /// <summary>
        /// Таск задачу инициализации
        /// </summary>
        private Task<bool> _initializeTask;

        /// <summary>
        /// Сервис загрузки проекта
        /// </summary>
        private ILoadProjectService LoadProjectService
        {
            get
            {
                // The service is looked up through the service locator on every access and is not
                // cached in a field.
                return ServiceLocator.Current.GetInstance<ILoadProjectService>();
            }
        }
        /// <summary>
        /// Основной конструктор
        /// </summary>
        public EditorMainPageViewModel()
        {
            // Created once per instance. The constructor exposes its Task as Initialized, and
            // OnPageLoadedCommandExecute completes it.
            _pageInitialized = new TaskCompletionSource<bool>();

            // Starts as an empty string, not null, so the first comparison in the setter works on
            // a real value.
            _unreadMessagesStack = string.Empty;

            // The child view models are created once here. Their setters are private and raise
            // change notifications, so the bindings pick up these instances.
            AccountViewModel = new AccountViewModel.AccountViewModel();
            FreePlanUpgradeNowViewModel = new FreePlanUpgradeNowViewModel();
            PresentationToolsViewModel = new PresentationToolsViewModel();

            // Initialized is the task of the completion source above. It stays incomplete until
            // the page's loaded command runs.
            Initialized = _pageInitialized.Task;
        }
        /// <summary>
        /// Сообщения на экран чата
        /// </summary>
        public string UnreadMessagesStack
        {
            get
            {
                return _unreadMessagesStack;
            }

            set
            {
                // Raises a change notification only when the text actually differs, so assigning
                // the same string causes no refresh.
                if (_unreadMessagesStack != value)
                {
                    _unreadMessagesStack = value;
                    OnPropertyChanged("UnreadMessagesStack");
                }
            }
        }

        /// <summary>
        /// ViewModel аккаунта
        /// </summary>
        public AccountViewModel.AccountViewModel AccountViewModel
        {
            get
            {
                return _accountViewModel;
            }

            private set
            {
                _accountViewModel = value;
                OnPropertyChanged("AccountViewModel");
            }
        }

        /// <summary>
        /// Если экран который всех достал =)
        /// </summary>
        public ProjectViewModel ProjectViewModel
        {
            get
            {
                // Returns the shared ProjectViewModel.Instance, so every editor view model reads
                // and changes the same project.
                return ProjectViewModel.Instance;
            }
        }

        /// <summary>
        /// Модель сообщения о платном тарифе
        /// </summary>
        public FreePlanUpgradeNowViewModel FreePlanUpgradeNowViewModel
        {
            get
            {
                return _freePlanUpgradeNowViewModel;
            }

            private set
            {
                _freePlanUpgradeNowViewModel = value;
                OnPropertyChanged("FreePlanUpgradeNowViewModel");
            }
        }

        /// <summary>
        /// Модель инструментов презентации
        /// </summary>
        public PresentationToolsViewModel PresentationToolsViewModel
        {
            get
            {
                return _presentationToolsViewModel;
            }
            private set
            {
                _presentationToolsViewModel = value;
                OnPropertyChanged("PresentationToolsViewModel");
            }
        }

        /// <summary>
        /// показывать горизонтальные и вертикальные линии на скрине
        /// </summary>
        public bool ShowGridLines
        {
            get
            {
                // When no screen is selected this reports true. The setter writes to the selected
                // screen directly, so it needs a selected screen to exist.
                return ProjectViewModel.Model.SelectedItem == null || ProjectViewModel.Model.SelectedItem.ShowGridLines;
            }
            set
            {
                ProjectViewModel.Model.SelectedItem.ShowGridLines = value;
            }
        }

        /// <summary>
        /// Может ли пользователь экспортировать ?
        /// </summary>
        public bool CanExport
        {
            get
            {
                // Read from the current user model on each access, with no change notification of
                // its own.
                return UserInformation.CurrentUserModel.AllowExport;
            }
        }

        /// <summary>
        /// Может ли пользователь сохранять локально
        /// </summary>
        public bool CanLocalSave
        {
            get
            {
                // CanLocalSave reads the same AllowLocalLoad flag as CanLocalLoad, so the two
                // always report the same value.
                return UserInformation.CurrentUserModel.AllowLocalLoad;
            }
        }


        /// <summary>
        /// Может ли пользователь загружать локально
        /// </summary>
        public bool CanLocalLoad
        {
            get
            {
                return UserInformation.CurrentUserModel.AllowLocalLoad;
            }
        }

        /// <summary>
        /// Может ли пользователь сохранить на сервер
        /// </summary>
        public bool CanWebSave
        {
            get
            {
                // Server saving needs the user to be both authorized and activated. Either flag
                // being false disables it.
                return UserInformation.CurrentUserModel.IsAuthorized &&
                       UserInformation.CurrentUserModel.IsActivated;
            }
        }

        /// <summary>
        /// Инициализирован?
        /// </summary>
        public Task<bool> Initialized
        {
            get
            {
                // Returns the task set in the constructor. It completes with true after the first
                // page load that passes OnPageLoadedCommandCanExecute.
                return _initializeTask;
            }
            private set
            {
                _initializeTask = value;
            }
        }

        /// <summary>
        /// Выделенный экран
        /// </summary>
        private ScreenViewModel SelectedScreen
        {
            get
            {
                // Mirrors the project model's selected item, and is null when no screen is
                // selected.
                return ProjectViewModel.Model.SelectedItem;
            }
        }

        /// <summary>
        /// Команда шаринга 
        /// </summary>
        public DelegateCommand ShareMockupCommand
        {
            get { return _shareMockupCommand ?? (_shareMockupCommand = new DelegateCommand(ExecuteShareMockupCommand)); }
        }

        /// <summary>
        /// Команда добавления
        /// </summary>
        public DelegateCommand<BaseElement> AddItemCommand
        {
            // Created lazily with a can-execute check that always returns true.
            get { return _addItemCommand ?? (_addItemCommand = new DelegateCommand<BaseElement>(ExecuteAddItemCommand, CanExecuteAddItemCommand)); }
        }

        /// <summary>
        /// Кэлбэк шаринга
        /// </summary>
        private void ExecuteShareMockupCommand()
        {
            // Read fresh from the service each time the command runs, so it reflects the currently
            // loaded project.
            var loadedProject = LoadProjectService.LoadedProjectInformation;
            if (loadedProject.IsPrivate)
            {
                // A private project can be shared only when the user's role id equals
                // ProjectSubscription.Creator. Any other role gets a notification window instead
                // of the share popup.
                if (loadedProject.CurrentUserRoleId == (int) ProjectSubscription.Creator)
                {
                    ShareMockup();
                }
                else
                {
                    PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowPrivateProjectShare,
                        DialogMessageResources.SaveInWebDialogTitle);
                }
            }
            else
            {
                // Public projects are shared whatever the user's role.
                ShareMockup();
            }
        }
        /// <summary>
        /// Проверка добавления
        /// </summary>
        /// <param name="arg">Аргумент.</param>
        /// <returns>Результат проверки.</returns>
        private bool CanExecuteAddItemCommand(BaseElement arg)
        {
            // Always true, so this check never disables AddItemCommand.
            return true;
        }

        /// <summary>
        /// Кэлбэк добавления
        /// </summary>
        /// <param name="model">модель.</param>
        private void ExecuteAddItemCommand(BaseElement model)
        {
            var projModel = ProjectViewModel.Instance;
            try
            {
                // With no selected screen the element is not added and no exception is raised.
                if (SelectedScreen == null) return;
                // i is the vertical and j the horizontal scroll offset of the selected screen's
                // holder. They are used to map view coordinates to screen coordinates.
                var i = projModel.Model.MainScreen.SelectedScreen.ScreenHolder.Scroll.VerticalOffset;
                var j = projModel.Model.MainScreen.SelectedScreen.ScreenHolder.Scroll.HorizontalOffset;

                // The dropped position is in zoomed view pixels. It is divided by Zoom and the
                // scroll offset is added. For example, X 200 at Zoom 2 with horizontal offset 50
                // gives 200 / 2 + 50 = 150.
                model.Position =
                    new Position
                        {
                            X = (model.Position.X / SelectedScreen.Zoom) + j,
                            Y = (model.Position.Y / SelectedScreen.Zoom) + i
                        };

                SelectedScreen.Add(model);
            }
            catch (Exception e)
            {
                // A failure is logged and recorded as two statistics events: one keyed by the
                // exception type and one keyed by "AddItem".
                Model.Logger.Error("{0}: {1} {2}", e.GetType(), e.Message, e.StackTrace);
                SoftwareStatisticsService.AddEvent("Exception", e.GetType().ToString(), e.Message);
                SoftwareStatisticsService.AddEvent("Exception", "AddItem", e.Message);
            }
        }
        /// <summary>
        /// Пшарить предложку
        /// </summary>
        private async void ShareMockup()
        {
            try
            {
                // The popup is awaited, so the outcome is handled only after the user closes it.
                var showShareMockup =
                    await PopupService.ShowShareMockupPopup();
                switch (showShareMockup)
                {
                    // Cancel and Yes both publish the same success notice. Any other result
                    // publishes nothing.
                    case DialogResult.Cancel:
                    case DialogResult.Yes:
                        Messenger.Current.GetEvent<MessegeEvent.ShowNotificationPopupEvent>().Publish("Предложка успешно открыта для всех желаюших");
                        break;
                }
            }
            catch (Exception e)
            {
                // Errors, including those raised while awaiting the popup, are caught here because
                // the method is async void and nothing awaits it.
                Model.Logger.Error("{0}: {1} {2}", e.GetType(), e.Message, e.StackTrace);
                SoftwareStatisticsService.AddEvent("Exception", e.GetType().ToString(), e.Message);
                SoftwareStatisticsService.AddEvent("Exception", "ShareMockup", e.Message);
            }
        }

        /// <summary>
        /// Вывод уведомления
        /// </summary>
        private void ShowAlertMessageForMac()
        {
            // Both checks are case-insensitive substring matches. The notice appears only when the
            // platform contains "mac" and the product name contains "chrom".
            if (HtmlPage.BrowserInformation.Platform.Contains(Platform, StringComparison.OrdinalIgnoreCase) &&
                HtmlPage.BrowserInformation.ProductName.Contains(ProductName, StringComparison.OrdinalIgnoreCase))
            {
                Messenger.Current.GetEvent<MessegeEvent.MainPageNotification>().Publish(DialogMessageResources.MacAndChromeNotificationMessage);
            }
        }

        /// <summary>
        /// Кэлбэк нажания на кнопку переход на страницу
        /// </summary>
        /// <param name="sender">отправитель.</param>
        protected override bool OnPageLoadedCommandCanExecute(object sender)
        {
            // The loaded command can run only for an EditorMainPageView sender, so loads of other
            // views cannot complete Initialized.
            return sender is EditorMainPageView;
        }

        /// <summary>
        /// Кэлбэк нажания на кнопку переход на страницу
        /// </summary>
        /// <param name="sender">отправитель.</param>
        protected override void OnPageLoadedCommandExecute(object sender)
        {
            // Once Initialized has completed, later page loads skip both the Mac notice and the
            // completion below, so the notice is shown at most once per instance.
            if (Initialized.IsCompleted) return;
            ShowAlertMessageForMac();
            // TrySetResult does not throw if the task is already complete, so a repeated call here
            // is harmless.
            _pageInitialized.TrySetResult(true);
        }
    }
}
