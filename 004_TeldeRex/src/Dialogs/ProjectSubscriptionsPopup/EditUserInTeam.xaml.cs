/*
 * A user control shown as a popup through the messenger, letting the user switch a team member
 * between two roles. The constructor preselects a radio button from the current role. Every
 * assignment to DialogResult closes the popup: Closing runs, ClosePopupEvent is published, then
 * Closed runs, and both callbacks receive the stored result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.Constants;

namespace TeldeRex.Dialogs.ProjectSubscriptionsPopup {
    public partial class EditUserInTeam : UserControl {
        public delegate void OnEditUser(object sender, int roleID);
        public event OnEditUser EditUser;

        public EditUserInTeam(string userName, int userRoleID) {
            InitializeComponent();
            UserName.Text = userName;
            // Any role other than UserRoleConstants.EDITOR_ID selects roleReviewer.
            if (userRoleID == UserRoleConstants.EDITOR_ID) {
                roleUser.IsChecked = true;
            }
            else {
                roleReviewer.IsChecked = true;
            }
        }

        private void ButtonCloseClick(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }

        void ButtonAddClick(object sender, RoutedEventArgs e) {
            int roleID = (roleUser.IsChecked.HasValue && roleUser.IsChecked.Value) ? 3 : 4;
            // Setting DialogResult closes the popup first, so Closing and Closed run with true
            // before EditUser receives the role. The role is 3 for a checked roleUser and 4
            // otherwise.
            DialogResult = true;
            if (EditUser != null)
                EditUser(this, roleID);
        }

        void ButtonBackClick(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }

        bool dialogResult = false;
        public bool DialogResult {
            get { return dialogResult; }
            // Any assignment, false included, stores the value and then closes the popup.
            set {
                dialogResult = value;
                Close();
            }
        }

        public void Show() {
            Messenger.Current.GetEvent<ShowPopupEvent>()
                .Publish(this);
        }

        #region overrides
        public Action<object, bool> Closed;
        public Action<object, bool> Closing;
        private void RaiseClosing() {
            if (Closing != null)
                Closing(this, dialogResult);
        }

        public void Close() {
            RaiseClosing();
            Messenger.Current.GetEvent<ClosePopupEvent>()
                .Publish(this);
            if (Closed != null)
                Closed(this, dialogResult);
        }
        #endregion
    }
}
