/*
 * A dialog that collects an email address and a role for a new team member, and reports them
 * through the AddUser event. Add runs three checks in order: the address format, that the address
 * isn't already among the accounts passed to the constructor, and that it isn't the signed-in
 * user's own email. The first check that fails puts its message in InvalidEmail, and EmailGotFocus
 * hides that message again. CloseWindow fires when the dialog is closed by button or Escape, and
 * GoBack fires from the back button.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using TeldeRex.ObjectModel.ProjectEventArgs;
using StaticInformation = Common.StaticInformation;

namespace TeldeRex.Dialogs.ProjectSubscriptionsPopup {
    public partial class AddNewUserToTeam : ChildWindow {
        public event EventHandler CloseWindow;
        public event EventHandler GoBack;

        public event EventHandler<AddUserEventArgs> AddUser;

        protected virtual void OnAddUser(AddUserEventArgs e) {
            var handler = AddUser;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnCloseWindow() {
            EventHandler handler = CloseWindow;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected virtual void OnGoBack() {
            EventHandler handler = GoBack;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        /// <summary>
        /// Existing members the new address is checked against. It may be null, in which case every
        /// address passes the duplicate check.
        /// </summary>
        private ObservableCollection<UserModel> accounts;
        public AddNewUserToTeam(ObservableCollection<UserModel> user) {
            InitializeComponent();
            this.accounts = new ObservableCollection<UserModel>();
            this.accounts = user;
        }

        private void ButtonCloseClick(object sender, RoutedEventArgs e) {
            Close();
        }

        void ButtonAddClick(object sender, RoutedEventArgs e) {
            Add();
        }

        void ButtonBackClick(object sender, RoutedEventArgs e) {
            DialogResult = false;
            OnGoBack();
        }

        void EmailGotFocus(object sender, RoutedEventArgs e) {
            this.InvalidEmail.Visibility = Visibility.Collapsed;
        }

        void LayoutRootKeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape) {
                Close();
            }
            if (e.Key == Key.Enter) {
                Add();
            }
        }

        private void Close() {
            this.DialogResult = false;
            this.OnCloseWindow();
        }

        void Add() {
            // A checked roleUser gives 3; an unchecked box or a null IsChecked gives 4.
            int roleID = (roleUser.IsChecked.HasValue && roleUser.IsChecked.Value) ? 3 : 4;

            if (this.ValidateEmail(this.UserName.Text)) {
                if (this.ValidateUsers(this.UserName.Text)) {
                    // Plain string equality is case-sensitive, so the user's own address typed in
                    // different letter case passes this check.
                    if (this.UserName.Text != StaticInformation.UserInformation.CurrentUserModel.Email) {
                        this.DialogResult = true;
                        this.OnAddUser(new AddUserEventArgs(this.UserName.Text, roleID));
                    }
                    else {
                        this.InvalidEmail.Text = TeldeRex.Resources.Languages.MessageStrings.CantAddYourSelf;
                        this.InvalidEmail.Visibility = Visibility.Visible;
                    }

                }
                else {
                    this.InvalidEmail.Text = TeldeRex.Resources.Languages.MessageStrings.UserAlreadyExist;
                    this.InvalidEmail.Visibility = Visibility.Visible;
                }
            }
            else {
                this.InvalidEmail.Text = TeldeRex.Resources.Languages.MessageStrings.IncorrectEmail;
                this.InvalidEmail.Visibility = Visibility.Visible;
            }
        }

        private bool ValidateUsers(string email) {
            if (this.accounts == null) return true;

            if (this.accounts.Count == 0) return true;

            // UserEmailAddress is matched exactly and case-sensitively. An empty or null list
            // skips this and accepts any address.
            if (this.accounts.Any(c => c.UserEmailAddress == email)) return false;

            return true;
        }

        private bool ValidateEmail(string input) {
            return input != null && Regex.IsMatch(input, @"^([\w.-]+)@([\w-]+)((.(\w){2,3})+)$");
        }
    }
}
