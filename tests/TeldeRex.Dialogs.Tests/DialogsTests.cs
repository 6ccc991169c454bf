/*
 * Checks the dialogs and local controls one at a time, each built directly instead of shown by the
 * running program. A table of constructors feeds a theory that checks that every view builds its
 * content from XAML with no new XAML warnings, and that each named field holds the element
 * FindName returns. Facts then drive single dialogs through their buttons and boxes. The tests
 * share the Dialogs collection and its DialogFixture: its Click presses a button, and the
 * confirmation test reads its Shown and Closed lists to find the window the popup service opened
 * and to check that the window closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Common;
using Common.IServices;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Dialogs.ProjectSubscriptionsPopup;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.LocalControls;
using TeldeRex.LocalControls.Loaders;
using TeldeRex.LocalControls.Login;
using TeldeRex.LocalControls.Popups;
using TeldeRex.View.EditorView;
using Xunit;

namespace TeldeRex.Dialogs.Tests
{
    /// <summary>
    /// Being in the Dialogs collection, with SignInDialogTests, makes xUnit run these classes one
    /// after the other and hand them the same DialogFixture.
    /// </summary>
    [Collection("Dialogs")]
    public class DialogsTests
    {
        /// <summary>
        /// Kept for the Shown and Closed lists that the confirmation test reads.
        /// </summary>
        private readonly DialogFixture fixture;

        public DialogsTests(DialogFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Maps each view's name, which is also the theory's case label, to a factory. The factory
        /// is called inside the test, so each case builds its own view. Constructors that need
        /// arguments get plain sample values.
        /// </summary>
        private static readonly Dictionary<string, Func<FrameworkElement>> Views = new Dictionary<string, Func<FrameworkElement>>
        {
            { "SignInDialog", () => new SignInDialog("Sign in to save") },
            { "UserRegistrationDialog", () => new TeldeRex.Dialogs.UserRegistrationDialog.UserRegistrationDialog() },
            { "FrogotPasswordEnterEmailView", () => new FrogotPasswordEnterEmailView() },
            { "ForgotPasswordEnterNewPassword", () => new ForgotPasswordEnterNewPassword() },
            { "GoogleAuthPopup", () => new GoogleAuthPopup() },
            { "AddNewUserToTeam", () => new AddNewUserToTeam(null) },
            { "EditUserInTeam", () => new EditUserInTeam("anna@example.com", 3) },
            { "MenuBarControl", () => new MenuBarControl() },
            { "PresentationTools", () => new PresentationTools() },
            { "ScreenListView", () => new ScreenListView() },
            { "PresentationToolElement", () => new PresentationToolElement() },
            { "PropertyView", () => new PropertyView() },
            { "ProjectSyncView", () => new ProjectSyncView() },
            { "Notification", () => new Notification() },
            { "MainPageNotificationWindow", () => new MainPageNotificationWindow() },
            { "MockupLoader", () => new MockupLoader() },
            { "SyncLoader", () => new SyncLoader() },
            { "OfflineNotificationWindow", () => new OfflineNotificationWindow() },
            { "RecoveryProjectPopup", () => new RecoveryProjectPopup() },
            { "MemorySizeDialog", () => new MemorySizeDialog() },
            { "Update", () => new Update() },
            { "LoginButton", () => new LoginButton() },
            { "ScreenHeaderView", () => new ScreenHeaderView() },
            { "ScreenHeaderList", () => new ScreenHeaderList() },
            { "LoadProjectProgresDialog", () => new LoadProjectProgresDialog() },
            { "DeleteDialog", () => new DeleteDialog("Delete the screen?") },
            { "ExportTemplateWindow", () => new ExportTemplateWindow() },
            { "AddProjectToDataBase", () => new AddProjectToDataBase(true) },
            { "NotificationChildWindow", () => new NotificationChildWindow("Unable to login", "Login error", true, false) },
        };

        /// <summary>
        /// Gives xUnit one case per key of Views, so a view added to the table is checked with no
        /// other change.
        /// </summary>
        public static IEnumerable<object[]> ViewNames()
        {
            return Views.Keys.Select(k => new object[] { k });
        }

        /// <summary>
        /// Each view's constructor runs InitializeComponent against its XAML: the content is built,
        /// every element and attribute of the XAML is understood and every named field is found.
        /// </summary>
        [Theory]
        [MemberData(nameof(ViewNames))]
        public void Opens_against_its_xaml(string name)
        {
            // Count taken before the view is built. Only the warnings added after it, while this
            // view's XAML loads, are checked below, so warnings left by earlier cases do not
            // count.
            int warnings = PluginHostSettings.XamlWarnings.Count;
            FrameworkElement view = Views[name]();
            // Read by reflection because FrameworkElement has no Content member and the views in
            // the table are of different types.
            Assert.NotNull(view.GetType().GetProperty("Content").GetValue(view));
            Assert.Empty(PluginHostSettings.XamlWarnings.Skip(warnings));
            // The XAML step makes an internal field for each x:Name.
            foreach (var field in view.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                         .Where(f => f.IsAssembly && typeof(DependencyObject).IsAssignableFrom(f.FieldType)))
            {
                // An internal DependencyObject field that is null, or that holds another element
                // than the one of that name in the view's namescope, shows that
                // InitializeComponent did not connect that x:Name.
                Assert.NotNull(field.GetValue(view));
                Assert.Same(view.FindName(field.Name), field.GetValue(view));
            }
        }

        [Fact]
        public void Add_member_refuses_a_malformed_email_and_stays_open()
        {
            // An empty member list, unlike the null the table passes, so the dialog has a
            // collection to check the new address against.
            var dialog = new AddNewUserToTeam(new ObservableCollection<UserModel>());
            bool added = false;
            // Set only if the dialog raises AddUser. It must stay false for the malformed address.
            dialog.AddUser += (s, e) => added = true;
            dialog.Show();
            ((TextBox)dialog.FindName("UserName")).Text = "anna.example.com";
            // The address has no at sign, so this click has to be refused.
            DialogFixture.Click((Button)dialog.FindName("AddButton"));
            var invalidEmail = (TextBlock)dialog.FindName("InvalidEmail");
            Assert.False(added);
            Assert.Equal(Visibility.Visible, invalidEmail.Visibility);
            Assert.Equal(TeldeRex.Resources.Languages.MessageStrings.IncorrectEmail, invalidEmail.Text);
            // A null DialogResult means the dialog is still open.
            Assert.Null(dialog.DialogResult);
        }

        /// <summary>
        /// Google's redirect brings the code followed by further parameters; the popup takes the code alone.
        /// </summary>
        [Fact]
        public void Google_popup_takes_the_code_without_the_parameters_after_it()
        {
            var popup = new GoogleAuthPopup();

            ((WebBrowser)popup.FindName("WebBrowser")).Navigate(new Uri("http://localhost/?code=4abc&scope=email&authuser=0"));

            // The navigation alone closes the popup with OK. Only the text between code= and the
            // next & is kept: 4abc, without &scope=email&authuser=0.
            Assert.Equal(DialogResult.OK, popup.DialogResult);
            Assert.Equal("4abc", popup.UserCode);
        }

        /// <summary>
        /// The confirmation window of the popup service answers OK as the Yes its callers compare with,
        /// and Cancel as something else.
        /// </summary>
        [Fact]
        public async Task Confirmation_returns_yes_for_ok_and_no_yes_for_cancel()
        {
            // Resolved through the global service locator, as the program's own callers do.
            var popups = ServiceLocator.Current.GetInstance<IPopupService>();
            var results = new List<DialogResult>();
            foreach (string button in new[] { "OKButton", "CancelButton" })
            {
                // The task completes only once a button of the window is pressed, so it is awaited
                // after the click and not here.
                Task<DialogResult> answer = popups.ConfirmationChildWindowShow("Resend the e-mail?", "Not activated", "Yes", "No", this);
                // The window this call opened is the newest entry in the fixture's Shown list.
                var dialog = (ConfirmationDialog)fixture.Shown.Last();
                Assert.Equal("Resend the e-mail?", ((TextBlock)dialog.FindName("MessageTextBlock")).Text);
                DialogFixture.Click((Button)dialog.FindName(button));
                // The click closes that same window before the answer is awaited.
                Assert.Same(dialog, fixture.Closed.Last());
                results.Add(await answer);
            }
            // OK has to map to exactly Yes. Cancel is only required not to be Yes, since callers
            // compare the answer with Yes alone.
            Assert.Equal(DialogResult.Yes, results[0]);
            Assert.NotEqual(DialogResult.Yes, results[1]);
        }
    }
}
