using System;
using System.Windows;
using System.Windows.Controls;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Common.DataBase;

namespace TeldeRex.LocalControls
{
    /// <summary>
    /// Saves the project in the editor to the database. A private project already there is
    /// replaced by the current one; any other project is added under the name entered.
    /// SaveProjectToDataBaseComplete reports how the save ended, and the popup closes with true
    /// only after a successful save.
    /// </summary>
    public partial class AddProjectToDataBase : UserControl
    {
        public event AddProjectToDataBaseComplete SaveProjectToDataBaseComplete;

        /// <summary>
        /// Both callbacks receive this view and the dialog result, as in the other popups shown
        /// through the messenger.
        /// </summary>
        public Action<object, bool> Closed;
        public Action<object, bool> Closing;

        private readonly bool _isPrivate;

        public AddProjectToDataBase(bool isPrivate)
        {
            InitializeComponent();
            _isPrivate = isPrivate;
            TitleTextBlock.Text = DialogMessageResources.SaveInWebDialogTitle;
            if (_isPrivate)
            {
                MessageTextBlock.Text = DialogMessageResources.SaveInWebDialogDialogDefaultMessage;
                ProjectName.Visibility = Visibility.Collapsed;
            }
            else
            {
                ProjectName.Text = LoadProjectService.LoadedProjectInformation.ProjectName ?? string.Empty;
            }
        }

        private ILoadProjectService LoadProjectService
        {
            get { return ServiceLocator.Current.GetInstance<ILoadProjectService>(); }
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            if (!_isPrivate && string.IsNullOrWhiteSpace(ProjectName.Text))
            {
                InvalidName.Visibility = Visibility.Visible;
                return;
            }
            OKButton.IsEnabled = false;
            ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
            SaveProjectToDataBase.Instance.SaveCompletedEvent += SaveCompleted;
            if (_isPrivate)
                SaveProjectToDataBase.Instance.SaveLoadedProjectToDataBase(LoadProjectService.LoadedProjectInformation.ProjectID);
            else
                SaveProjectToDataBase.Instance.SaveCurrentProjectToDataBase(ProjectName.Text.Trim(), true);
        }

        private void SaveCompleted(object sender, ConfirmationSaveCompleteStatus saveCompleteStatus)
        {
            SaveProjectToDataBase.Instance.SaveCompletedEvent -= SaveCompleted;
            ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
            OnSaveProjectToDataBaseComplete(saveCompleteStatus);
            DialogResult = saveCompleteStatus == ConfirmationSaveCompleteStatus.Successful;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            OnSaveProjectToDataBaseComplete(ConfirmationSaveCompleteStatus.SaveCanceled);
            DialogResult = false;
        }

        private void ProjectNameGotFocus(object sender, RoutedEventArgs e)
        {
            InvalidName.Visibility = Visibility.Collapsed;
        }

        private void OnSaveProjectToDataBaseComplete(ConfirmationSaveCompleteStatus status)
        {
            var handler = SaveProjectToDataBaseComplete;
            if (handler != null)
                handler(this, status);
        }

        private bool dialogResult;

        public bool DialogResult
        {
            get { return dialogResult; }
            // Assigning a result always closes the popup.
            set { dialogResult = value; Close(); }
        }

        public void Show()
        {
            Messenger.Current.GetEvent<ShowPopupEvent>().Publish(this);
        }

        /// <summary>
        /// Closing, then the ClosePopupEvent publish, then Closed.
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, dialogResult);
            Messenger.Current.GetEvent<ClosePopupEvent>().Publish(this);
            if (Closed != null)
                Closed(this, dialogResult);
        }
    }
}
