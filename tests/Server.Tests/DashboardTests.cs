using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Common.Assets.Resources;
using Common.Helpers;
using TeldeRex;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.LocalControls.Login;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.View.DashboardView;
using Xunit;
using static TeldeRex.Tests.Shared.ServerSite;

namespace Server.Tests
{
    /// <summary>
    /// The dashboard and project jobs as a user runs them: the program started from the replacement server, signed in
    /// from the dialog a start on the dashboard shows, taken to the dashboard by the editor's Home button and driven
    /// through the dashboard page's own controls.
    /// </summary>
    [Collection("Server")]
    public class DashboardTests
    {
        private readonly ServerSite site;
        private readonly UserDTO user;
        private MainPage page;

        public DashboardTests(ServerSite site)
        {
            this.site = site;
            user = AddUser("user" + Guid.NewGuid().ToString("N").Substring(0, 8));
        }

        [Fact]
        public void C1_TheDashboardListsTheUsersOwnSharedAndArchivedProjects()
        {
            UserDTO other = AddUser("other" + user.UserName);
            lock (site.Store)
            {
                site.Store.AddProject("Own", user.UserId, EmptyProject());
                site.Store.AddProject("Old", user.UserId, EmptyProject()).IsArchive = true;
                site.Store.AddProject("Shared", other.UserId, EmptyProject()).Team.Add(new TeamMember { UserId = user.UserId, Email = user.Email, RoleId = 4 });
                site.Store.AddProject("Not the user's", other.UserId, EmptyProject());
            }
            DashboardView dashboard = OpenDashboard();

            Wait(() => Names(dashboard, "Projects").Count() == 2);
            Assert.Equal(new[] { "Own", "Shared" }, Names(dashboard, "Projects"));
            Assert.Equal(new[] { "Old" }, Names(dashboard, "ArchivedProjects"));
        }

        private DashboardView OpenDashboard()
        {
            page = site.Start("ShowDashboard=true");
            var login = Wait(() => Find<LoginButton>(page, "Login"));
            var dialog = Wait(() => Popup(page) as SignInDialog);
            ((TextBox)dialog.FindName("Login")).Text = user.UserName;
            ((PasswordBox)dialog.FindName("Password")).Password = "secret1";
            Click((Button)dialog.FindName("SignInButton"));
            Wait(() => Find<TextBlock>(login, "UserNameText").Text == user.UserName);
            Click(Find<Button>(login, "HomeButton"));
            return Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content is DashboardMainPageView main
                ? ((ContentControl)main.FindName("CurrentPage")).Content as DashboardView : null);
        }

        private static IEnumerable<string> Names(FrameworkElement view, string list)
        {
            ItemsControl items = Find<ItemsControl>(view, list);
            return items == null ? Enumerable.Empty<string>() : Descendants(items).OfType<TextBlock>().Where(t => t.Name == "ProjectName").Select(t => t.Text);
        }

        private UserDTO AddUser(string name)
        {
            var added = new UserDTO
            {
                UserId = Guid.NewGuid(), UserName = name, Email = name + "@example.org", UserPassword = PasswordHash.CreateHash("secret1"), IsActivated = true,
                UserDetailsDTO = new UserDetailsDTO { MaxScreensCount = 5, UserPricePlanName = "Free Plan", AllowArchivation = true, AllowSubversion = true, AllowFtpBackup = true }
            };
            lock (site.Store)
                site.Store.Users.Add(added);
            return added;
        }

        private static byte[] EmptyProject()
        {
            return Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject);
        }

        /// <summary>The element of this name below the root, searched through the tree as shown (item templates included).</summary>
        private static T Find<T>(DependencyObject root, string name) where T : FrameworkElement
        {
            return Descendants(root).OfType<T>().FirstOrDefault(e => e.Name == name);
        }

        private static IEnumerable<DependencyObject> Descendants(DependencyObject root)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(root, i);
                yield return child;
                foreach (DependencyObject below in Descendants(child))
                    yield return below;
            }
        }
    }
}
