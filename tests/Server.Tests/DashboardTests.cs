/*
 * Drives the program's dashboard end to end against the server fixture shared by the Server
 * collection. Each test starts the page with start parameters, signs in, and acts on controls
 * found by name in the visual tree. It then checks the page and the server's stored projects,
 * users and outgoing mail. Start clears the saved session and adds ShowDashboard, OpenDashboard
 * signs in on top of it, and Row, RowButton and Names read lists by the text their rows show. The
 * page field always holds the latest start's page, and every popup, frame and element lookup reads
 * from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Common.Assets.Resources;
using Common;
using Common.Helpers;
using Common.StaticInformation;
using TeldeRex;
using TeldeRex.Dialogs;
using TeldeRex.Dialogs.ProjectSubscriptionsPopup;
using TeldeRex.LocalControls;
using TeldeRex.LocalControls.Login;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ValueEditorView;
using Project = TeldeRex.ObjectModel.Project;
using Screen = TeldeRex.ObjectModel.Screen;
using Serializer = TeldeRex.ObjectModel.Serializer;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.View.DashboardView;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.EditorViewModel;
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
        /// <summary>
        /// Fixture shared by every test in the collection; its store, data folder, address and
        /// outbox are what the assertions read.
        /// </summary>
        private readonly ServerSite site;
        /// <summary>
        /// The signed-in user of each test; AddProject and OpenDashboard use it unless told
        /// otherwise.
        /// </summary>
        private readonly UserDTO user;
        /// <summary>
        /// Set by Start and by the public-link test; every Popup, FindName and Find on the page
        /// reads this field, so a new start moves all later lookups to the new page.
        /// </summary>
        private MainPage page;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before each one: NewStore, then
        /// a user whose name ends in the first 8 of a Guid's 32 hex digits, so names, mail
        /// addresses and file names built from it differ between tests.
        /// </summary>
        public DashboardTests(ServerSite site)
        {
            this.site = site;
            site.NewStore();
            user = AddUser("user" + Guid.NewGuid().ToString("N").Substring(0, 8));
        }

        [Fact]
        public void TheDashboardListsTheUsersOwnSharedAndArchivedProjects_AndEachItemOfTheSitesFeed()
        {
            // A second user owns the projects that are shared with, or withheld from, the test
            // user.
            UserDTO other = AddUser("other" + user.UserName);
            // Store changes are made under a lock on the store, as every direct store write in
            // these tests is.
            lock (site.Store)
            {
                site.Store.AddProject("Own", user.UserId, EmptyProject());
                site.Store.AddProject("Old", user.UserId, EmptyProject()).IsArchive = true;
                // Role 4 is the value the Reviewers move sets in the member test; this membership
                // puts the project among the user's projects, while the next project, with no
                // membership, must stay out.
                site.Store.AddProject("Shared", other.UserId, EmptyProject()).Team.Add(new TeamMember { UserId = user.UserId, Email = user.Email, RoleId = 4 });
                site.Store.AddProject("Not the user's", other.UserId, EmptyProject());
            }
            // An RSS 2.0 feed of three items, each with a title, a link to the site and a
            // description; the assertion below expects title then description per item: One, One
            // news, Two, Two news, Three, Three news.
            File.WriteAllText(Path.Combine(site.DataFolder, "rss.xml"), "<rss version=\"2.0\"><channel><title>TeldeRex</title>"
                + string.Concat(new[] { "One", "Two", "Three" }.Select(t => $"<item><title>{t}</title><link>{site.Address}</link><description>{t} news</description></item>")) + "</channel></rss>");
            DashboardView dashboard = OpenDashboard("balsamicUrl=" + site.Address, "bgUrl=" + site.Address);

            // The lists fill after sign-in, so the count is awaited before the order is compared;
            // the archived project and the one not the user's must not count toward the two.
            Wait(() => Names(dashboard, "Projects").Count() == 2);
            Assert.Equal(new[] { "Own", "Shared" }, Names(dashboard, "Projects"));
            Assert.Equal(new[] { "Old" }, Names(dashboard, "ArchivedProjects"));
            ItemsControl feed = Find<ItemsControl>(dashboard, "RssFeeds");
            // The feed fills apart from the project lists, so it gets its own wait.
            Wait(() => Run.Below<TextBlock>(feed).Any());
            Assert.Equal(new[] { "One", "One news", "Two", "Two news", "Three", "Three news" }, Run.Below<TextBlock>(feed).Select(t => t.Text));
        }

        [Fact]
        public void ANewProjectIsCreatedFromTheDashboard()
        {
            DashboardView dashboard = OpenDashboard();
            Click(Find<Button>(dashboard, "AddNewProject"));
            // Wait's result is the Add new project dialog, taken from the page's popup.
            var dialog = Wait(() => Popup(page) as AddNewProjectPopup);
            ((TextBox)dialog.FindName("newProjectName")).Text = "Iota";
            // The Add button is picked by its content; Single fails the test if there is none or
            // more than one.
            Click(Run.Below<Button>(dialog).Single(b => "Add".Equals(b.Content)));

            // The list shows the name only once the server has answered, so the store check comes
            // after this wait and must find exactly one such project owned by the user.
            Wait(() => Names(dashboard, "Projects").Contains("Iota"));
            Assert.Single(site.Store.Projects, p => p.Name == "Iota" && p.OwnerId == user.UserId);
        }

        [Fact]
        public void AProjectOpensInTheEditor_TheCloudSaveStoresItsChanges_AndItOpensAgainAsSaved()
        {
            StoredProject project = AddProject("Kappa");
            DashboardView dashboard = OpenDashboard();
            // RowButton gives null until the row exists and its Open command is bound, so the
            // click waits for both.
            Click(Wait(() => RowButton(dashboard, "Projects", "Kappa", "Open")));
            // Opening a project replaces the dashboard in the page's content frame with the
            // editor.
            var editor = Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);
            // The stored empty project opens with one screen, the base the counts below build on:
            // one Add click makes two.
            Wait(() => ProjectInfo.ProjectID == project.Id && ProjectViewModel.Instance.Project.Screens.Count == 1);

            Click(Find<Button>(editor, "AddButton"));
            // A null name leaves the dialog's name as it is, so the stored project is saved under
            // its own name.
            CloudSave(editor, null);
            // Stored data is UTF-8 serialized text; its screen count reaching 2 shows the save
            // reached the server.
            Wait(() => Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(project.Data)).Screens.Count == 2);
            Wait(() => !(Popup(page) is AddProjectToDataBase));

            // Opened again on a later start, the project comes back from the server as saved.
            dashboard = OpenDashboard();
            Click(Wait(() => RowButton(dashboard, "Projects", "Kappa", "Open")));
            // The view model or its project may be null while the new start loads, hence the
            // null-conditional reads; two screens and the editor in the frame must hold together.
            Wait(() => ProjectViewModel.Instance?.Project?.Screens.Count == 2 && ((ContentControl)page.FindName("ContentFrame")).Content is EditorMainPageView);
        }

        [Fact]
        public void ANewProjectSavedToTheCloudTwice_IsOneProjectWithTheSecondSavesContent()
        {
            var editor = NewProjectInEditor();
            // Two rounds: each adds one screen to the new project's one, so the first save holds 2
            // screens and the second 3; the loop variable is the expected count.
            for (int screens = 2; screens <= 3; screens++)
            {
                Click(Find<Button>(editor, "AddButton"));
                // On the second round the name box may be hidden, and CloudSave then types
                // nothing.
                CloudSave(editor, "Carol's app");
                // A match is found by owner and screen count, not by id, so the first round's new
                // project and the second round's update are both found the same way.
                Wait(() => site.Store.Projects.Any(p => p.OwnerId == user.UserId
                    && Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(p.Data)).Screens.Count == screens) && !(Popup(page) is AddProjectToDataBase));
            }
            // Exactly one project of that name shows the second save updated the first instead of
            // adding another.
            Assert.Single(site.Store.Projects, p => p.OwnerId == user.UserId && p.Name == "Carol's app");
        }

        /// <summary>
        /// Signs in, lets the dashboard end the loading that follows a sign-in (it creates and opens a project of its own, which
        /// would otherwise take the editor's place later, in this test or the next), then File, New in the editor: a project
        /// the server does not hold.
        /// </summary>
        private EditorMainPageView NewProjectInEditor()
        {
            OpenDashboard();
            // The dashboard header's BackToEditor button returns to the editor.
            Click((Button)Find<DashboardMainPageView>(page, null).FindName("BackToEditor"));
            var editor = Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);
            Idle(page);
            // The project before File > New may already be empty, so the new one is known by being another.
            Project before = ProjectViewModel.Instance.Project;
            // A menu bar item is pressed by raising a left-button-down on it: first the File menu,
            // then its New item.
            foreach (string item in new[] { "FileMenuBarItem", "FileNewMenuBarItem" })
                ((UIElement)editor.FindName(item)).RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            // ProjectInfo.ProjectID 0 marks a project the server does not hold; the reference
            // check rules out the old project, which could match both other conditions.
            Wait(() => ProjectViewModel.Instance.Project != before && ProjectInfo.ProjectID == 0 && ProjectViewModel.Instance.Project?.Screens.Count == 1);
            return editor;
        }

        /// <summary>File, Cloud save in the editor's menu bar, and the dialog's Save, under the name typed (null leaves the name shown).</summary>
        private void CloudSave(EditorMainPageView editor, string name)
        {
            // File, then Cloud save, each pressed by a raised left-button-down, as in
            // NewProjectInEditor.
            foreach (string item in new[] { "FileMenuBarItem", "FileCloudSaveMenuBarItem" })
                ((UIElement)editor.FindName(item)).RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            var dialog = Wait(() => Popup(page) as AddProjectToDataBase);
            // The name box is typed into only when it is visible; otherwise the given name is
            // dropped.
            if (name != null && ((TextBox)dialog.FindName("ProjectName")).Visibility == Visibility.Visible)
                ((TextBox)dialog.FindName("ProjectName")).Text = name;
            Click((Button)dialog.FindName("OKButton"));
        }

        [Fact]
        public void ACrashCopyIsOfferedAtTheNextSignIn_EachOfItsChoicesDoesItsWork_AndItIsOfferedOnce()
        {
            // The add-project dialog of a new project takes the offer's place, so that choice comes last.
            string[] choices = { "SaveSubversion", "MergeProject", "SaveHead", "DeleteProject", "SaveNewProject" };
            // Each project is named after the offer button the test will press for it, so the
            // offered list, read by name, compares directly with the choices.
            StoredProject[] projects = choices.Select(c => AddProject(c)).ToArray();
            // Each crash runs on a fresh start, one project at a time in array order.
            foreach (StoredProject project in projects)
                Crash(project);

            OpenDashboard();
            // The start after the crashes shows the sync offer as the page's popup.
            var offer = Wait(() => Popup(page) as ProjectSyncView);
            var list = (ListBox)offer.FindName("ProjectList");
            // Reads the offered sessions' project names from the list anew on every call.
            Func<IEnumerable<string>> offered = () => list.Items.Cast<TeldeRex.Models.ProjectSync.PrivateSession>().Select(s => s.ProjectName);
            // Equal compares order too, so the offer must list the copies in the order the crashes
            // made them.
            Assert.Equal(choices, offered());
            Func<StoredProject, Project> data = p => Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(p.Data));
            foreach (string choice in choices)
            {
                // Each handled copy leaves the list, so the first entry is always the one whose
                // name is the choice about to be pressed.
                list.SelectedIndex = 0;
                Click((Button)offer.FindName(choice));
                // Merge needs a second confirming button, and SaveNewProject opens the add-project
                // dialog, whose OK completes it.
                if (choice == "MergeProject")
                    Click((Button)offer.FindName("SaveMergeProject"));
                else if (choice == "SaveNewProject")
                    Click((Button)Wait(() => Popup(page) as AddProjectToDataBase).FindName("OKButton"));
                // Another entry is selected while the server has not answered yet.
                list.SelectedIndex = list.Items.Count - 1;
                // Only the handled copy's leaving the list is awaited before the next choice.
                Wait(() => !offered().Contains(choice));
            }
            Wait(() => !(Popup(page) is AddProjectToDataBase || Popup(page) is ProjectSyncView));
            // SaveSubversion stored its copy as the first project's single version.
            Assert.Single(projects[0].Versions);
            Wait(() => data(projects[1]).Screens.Count == 2);
            // Counts Button controls on a stored project's screen; Single fails the test if the
            // project has more than one screen.
            Func<StoredProject, int> controls = p => ((Screen)data(p).Screens.Single()).Controls.OfType<TeldeRex.ObjectModel.Button>().Count();
            // SaveHead kept the crash copy's added button, while DeleteProject left its project as
            // stored, with none.
            Assert.Equal(1, controls(projects[2]));
            Assert.Equal(0, controls(projects[3]));
            // The SaveNewProject project is any of the user's projects outside the five that holds
            // the crash copy's one button.
            Wait(() => site.Store.Projects.Any(p => p.OwnerId == user.UserId && !projects.Contains(p) && controls(p) == 1));

            // The next sign-in offers nothing.
            OpenDashboard();
            // Once the page is idle, no popup at all means nothing was offered.
            Idle(page);
            Assert.Null(Popup(page));
        }

        [Fact]
        public void ReplaceCurrent_OpensTheRecoveredCopy_SoAnEditAndExitKeepIt()
        {
            StoredProject project = AddProject("Lambda");
            Crash(project);
            OpenDashboard();
            var offer = Wait(() => Popup(page) as ProjectSyncView);
            // The crashed project is the one open on this start before the offer is acted on.
            Wait(() => ProjectInfo.ProjectID == project.Id);
            ((ListBox)offer.FindName("ProjectList")).SelectedIndex = 0;
            Click((Button)offer.FindName("SaveHead"));
            // Counts Button controls on a project's single screen.
            Func<Project, int> buttons = p => ((Screen)p.Screens.Single()).Controls.OfType<TeldeRex.ObjectModel.Button>().Count();
            // The crash copy held one button; the open project reaching one shows the copy
            // replaced it.
            Wait(() => buttons(ProjectViewModel.Instance.Project) == 1);
            Idle(page);
            Click((Button)Find<DashboardMainPageView>(page, null).FindName("BackToEditor"));
            var editor = Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);

            // A second button is added; after the host is stopped, the stored data reaching two
            // buttons shows the edit was kept on top of the recovered copy.
            AddButton(editor);
            PluginHostSettings.Stop(Application.Current);
            Wait(() => buttons(Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(project.Data))) == 2);
        }

        /// <summary>
        /// Opens the project from the dashboard, adds a button and ends in a fault the page does not handle: the App keeps the
        /// project's crash copy and reports the error to the browser.
        /// </summary>
        private void Crash(StoredProject project)
        {
            DashboardView dashboard = OpenDashboard();
            Click(Wait(() => RowButton(dashboard, "Projects", project.Name, "Open")));
            var editor = Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);
            Wait(() => ProjectInfo.ProjectID == project.Id);
            Idle(page);
            // The copies made so far are offered again until the user chooses.
            if (Popup(page) is ProjectSyncView later)
                Click((Button)later.FindName("CancelButton"));
            AddButton(editor);
            // The count before the fault, so the wait below sees this fault's own report.
            int reported = PluginHostSettings.Evaluations.Count;
            // Thrown from the UI dispatcher, where no handler in the page catches it.
            System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException());
            Wait(() => PluginHostSettings.Evaluations.Count > reported);
        }

        /// <summary>A button from the editor's toolbox.</summary>
        internal static void AddButton(EditorMainPageView editor)
        {
            // The toolbox's menu named all, inside the Tools element; its container for the Button
            // resource is the tile pressed.
            var tools = (TeldeRex.Controls.FishMenu)((FrameworkElement)editor.FindName("Tools")).FindName("all");
            var tile = (UIElement)tools.ItemContainerGenerator.ContainerFromItem(tools.Items.Cast<TeldeRex.Misc.ResourceItem>().Single(i => i.TypeName == "Button"));
            // A press and release at the same point on the tile add a button to the open screen,
            // as the counts in the crash tests show.
            tile.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
            tile.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
        }

        [Fact]
        public void AnImageUploadedFromThePicker_IsListedByTheServer_AndDeletedFromThePicker()
        {
            // One screen holding a 50 by 50 image at (100, 100), so it covers 100 to 150 on both
            // axes and OpenPicker's clicks at (110, 110) land inside it.
            var drawn = new Project { Name = "Nu" };
            var home = new Screen { Name = "Home" };
            drawn.Screens.Add(home);
            BaseElement image = TeldeRex.Extensions.BaseElementExtensions.CreateUIControl("Image");
            image.Position = new TeldeRex.ObjectModel.Position { X = 100, Y = 100 };
            image.Width = image.Height = 50;
            home.Controls.Add(image);
            StoredProject project;
            lock (site.Store)
                project = site.Store.AddProject("Nu", user.UserId, Serializer.ToBytes(drawn));
            // The page names the site the images are served from.
            DashboardView dashboard = OpenDashboard("balsamicUrl=" + site.Address, "bgUrl=" + site.Address);
            Click(Wait(() => RowButton(dashboard, "Projects", "Nu", "Open")));
            // SelectedItem is the open screen's view model; one control there means the image is
            // drawn and the editor is shown.
            Wait(() => ProjectViewModel.Instance.Model.SelectedItem?.Controls.Count == 1 && ((ContentControl)page.FindName("ContentFrame")).Content is EditorMainPageView);
            string file = Path.Combine(site.DataFolder, "photo" + user.UserName + ".png");
            // Three known bytes to compare with the download exactly.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            // The file the host gives back when the picker asks for a file to open.
            PluginHostSettings.OpenFileNames = new List<string> { file };

            ImageValueEditorView picker = OpenPicker();
            Click((Button)picker.FindName("UploadButton"));
            // Emptied so a later file prompt gets no file.
            PluginHostSettings.OpenFileNames.Clear();
            // The URL the upload is expected at, built from the file's name for the current
            // project.
            string url = UrlHelper.GetFileBaseUlrlForCurrentProject(Path.GetFileName(file));
            Wait(() => Listed(picker).Contains(url));
            var browser = new System.Net.Http.HttpClient();
            // A plain HTTP download from that URL must return the uploaded bytes.
            Assert.Equal(new byte[] { 1, 2, 3 }, browser.GetByteArrayAsync(url).Result);
            picker.Close();
            // A reopened picker lists the images again, so the entry is seen as listed, not only
            // as left by the upload.
            picker = OpenPicker();
            Wait(() => Listed(picker).Contains(url));
            ListBox list = (ListBox)picker.FindName("ImageCollection");
            // Each listed image has a Canvas whose data context is its item; the one for this URL
            // is pressed to delete it.
            var delete = Run.Below<Canvas>(list).First(c => ((TeldeRex.ObjectModel.ImageItem)c.DataContext).Name == url);
            delete.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            // The entry leaves the picker at once, with no wait; the server's removal is awaited
            // next, until the URL stops answering with success.
            Assert.DoesNotContain(url, Listed(picker));
            Wait(() => !browser.GetAsync(url).Result.IsSuccessStatusCode);
        }

        /// <summary>The image picker a double click on the screen's image opens.</summary>
        private ImageValueEditorView OpenPicker()
        {
            // The open screen's only control is the image.
            UIElement image = ProjectViewModel.Instance.Model.SelectedItem.Controls.Single();
            // Two left-button downs at (110, 110), inside the image, make the double click.
            for (int i = 0; i < 2; i++)
                image.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(110, 110), 1));
            return Wait(() => Popup(page) as ImageValueEditorView);
        }

        private static List<string> Listed(ImageValueEditorView picker)
        {
            // The names of the picker's image items, which the tests compare with upload URLs.
            return ((ListBox)picker.FindName("ImageCollection")).Items.Cast<TeldeRex.ObjectModel.ImageItem>().Select(i => i.Name).ToList();
        }

        [Fact]
        public void TheProjectPageOpensFromTheList_ItsSettingsRenameTheProject()
        {
            StoredProject project = AddProject("Alpha");
            ProjectMainPageView projectPage = OpenProjectPage("Alpha");
            // Overview is the section awaited before Settings is opened.
            Wait(() => Section<OverviewView>(projectPage));

            Click(Find<Button>(projectPage, "Settings"));
            SettingsView settings = Wait(() => Section<SettingsView>(projectPage));
            Find<TextBox>(settings, "ProjectName").Text = "Beta";
            Click(Find<Button>(settings, "SaveChanges"));
            // The stored project's name changing shows the settings were saved on the server.
            Wait(() => project.Name == "Beta");
        }

        [Fact]
        public void ABackupOnFtp_RestoresTheProject()
        {
            StoredProject project = AddProject("Gamma");
            // The stored bytes before backup, to compare after the restore.
            byte[] backedUp = project.Data;
            ProjectMainPageView projectPage = OpenProjectPage("Gamma");
            Click(Find<Button>(projectPage, "Settings"));
            SettingsView settings = Wait(() => Section<SettingsView>(projectPage));
            Find<TextBox>(settings, "FTPAdress").Text = "ftp.example.org";
            Find<TextBox>(settings, "FTPUserLogin").Text = "backup";
            Find<TextBox>(settings, "FTPUserPassword").Text = "secret";

            Click(Find<Button>(settings, "CreateBackup"));
            Click((Button)Wait(() => Popup(page) as NotificationChildWindow).FindName("OKButton"));
            // The backup is checked as a file in the data folder, under ftp, then the host, the
            // login and the project's name.
            Assert.True(File.Exists(Path.Combine(site.DataFolder, "ftp", "ftp.example.org", "backup", "Gamma")));
            lock (site.Store)
                project.Data = Encoding.UTF8.GetBytes("{}");
            Click(Find<Button>(settings, "Restore"));
            Wait(() => Popup(page) is NotificationChildWindow);
            // Restore brought back exactly the bytes held before the change.
            Assert.Equal(backedUp, project.Data);
        }

        [Fact]
        public void APublicLinkIsMadeAndRemovedFromTheList()
        {
            StoredProject project = AddProject("Delta");
            DashboardView dashboard = OpenDashboard();

            Click(Wait(() => RowButton(dashboard, "Projects", "Delta", "Share")));
            // The link must be both stored on the project and shown as text in its row.
            Wait(() => project.PublicLink != null && Row(dashboard, "Projects", "Delta").Children.OfType<TextBlock>().Any(t => t.Text == project.PublicLink));
            // The row already exists, so the UnShare button is clicked without a wait.
            Click(RowButton(dashboard, "Projects", "Delta", "UnShare"));
            Wait(() => project.PublicLink == null);
        }

        [Fact]
        public void AProjectArchivedFromTheList_IsRestored()
        {
            StoredProject project = AddProject("Epsilon");
            DashboardView dashboard = OpenDashboard();

            Click(Wait(() => RowButton(dashboard, "Projects", "Epsilon", "Archive")));
            Click((Button)Wait(() => Popup(page) as ConfirmationDialog).FindName("OKButton"));
            // Confirmed archiving moves the project to the archived list and out of the main one.
            Wait(() => project.IsArchive && Names(dashboard, "ArchivedProjects").Contains("Epsilon"));
            Assert.DoesNotContain("Epsilon", Names(dashboard, "Projects"));

            Click(RowButton(dashboard, "ArchivedProjects", "Epsilon", "Restore"));
            Click((Button)Wait(() => Popup(page) as ConfirmationDialog).FindName("OKButton"));
            Wait(() => !project.IsArchive && Names(dashboard, "Projects").Contains("Epsilon"));
        }

        [Fact]
        public void TheOwnerDeletesAProject_AMemberLeavesOne()
        {
            StoredProject own = AddProject("Zeta");
            // Eta is owned by another user; the test user joins with role 3, the value the member
            // test gives the Editors.
            StoredProject shared = AddProject("Eta", AddUser("owner" + user.UserName));
            lock (site.Store)
                shared.Team.Add(new TeamMember { UserId = user.UserId, Email = user.Email, RoleId = 3 });
            DashboardView dashboard = OpenDashboard();

            Click(Wait(() => RowButton(dashboard, "Projects", "Zeta", "Remove")));
            Click((Button)Wait(() => Popup(page) as ConfirmationDialog).FindName("OKButton"));
            // For the owner, Remove deletes the project from the store and the list.
            Wait(() => !site.Store.Projects.Contains(own) && !Names(dashboard, "Projects").Contains("Zeta"));

            Click(Wait(() => RowButton(dashboard, "Projects", "Eta", "Remove")));
            Click((Button)Wait(() => Popup(page) as ConfirmationDialog).FindName("OKButton"));
            // For a member, the same button empties the team, the project leaves the list and
            // stays in the store.
            Wait(() => shared.Team.Count == 0 && !Names(dashboard, "Projects").Contains("Eta"));
            Assert.Contains(shared, site.Store.Projects);
        }

        [Fact]
        public void MembersAddedByEmailWithARole_ChangeRole_AndAreRemoved()
        {
            StoredProject project = AddProject("Lambda");
            UserDTO member = AddUser("member" + user.UserName);
            ProjectMainPageView projectPage = OpenProjectPage("Lambda");
            Click(Find<Button>(projectPage, "Members"));
            MembersView members = Wait(() => Section<MembersView>(projectPage));

            // roleUser adds the member with role 3, shown among the Editors.
            AddMember(members, member.Email, "roleUser");
            Wait(() => project.Team.Any(m => m.UserId == member.UserId && m.RoleId == 3));
            // The add ends in a notification whose OK closes it before the next step.
            Click((Button)Wait(() => Popup(page) as NotificationChildWindow).FindName("OKButton"));
            // Member rows show the user name; MoveToReviewers sets role 4.
            Click(Wait(() => RowButton(members, "Editors", member.UserName, "MoveToReviewers")));
            Wait(() => project.Team.Single().RoleId == 4);
            Click(Wait(() => RowButton(members, "Reviewers", member.UserName, "Remove")));
            Wait(() => project.Team.Count == 0);

            // An address with no user is added as a temporary member with role 4, and an
            // invitation mail naming the project is sent.
            AddMember(members, "newcomer" + user.UserName + "@example.org", "roleReviewer");
            Wait(() => project.Team.Any(m => m.IsTempUser && m.RoleId == 4));
            Assert.Contains(site.Outbox.Mails, m => m.To == "newcomer" + user.UserName + "@example.org" && m.Subject.Contains("Lambda"));
            Click((Button)Wait(() => Popup(page) as NotificationChildWindow).FindName("OKButton"));
        }

        [Fact]
        public void AVersionOfTheOpenProjectIsMadeFromItsOverview_AndDeleted()
        {
            StoredProject project = AddProject("Mu");
            DashboardView dashboard = OpenDashboard();
            Click(Wait(() => RowButton(dashboard, "Projects", "Mu", "Open")));
            Wait(() => ProjectInfo.ProjectID == project.Id && ((ContentControl)page.FindName("ContentFrame")).Content is EditorMainPageView);
            // The Home button sits inside the editor's login control.
            Click(Find<Button>(Find<LoginButton>(page, "Login"), "HomeButton"));
            Click(Wait(() => RowButton(Find<DashboardView>(page, null), "Projects", "Mu", "Overview")));
            // The project page shows in the dashboard's CurrentPage frame.
            var projectPage = Wait(() => ((ContentControl)Find<DashboardMainPageView>(page, null).FindName("CurrentPage")).Content as ProjectMainPageView);

            Click(Find<Button>(Wait(() => Section<OverviewView>(projectPage)), "CreateSubversion"));
            Wait(() => project.Versions.Count == 1);
            Click(Find<Button>(projectPage, "Versions"));
            SubversionView versions = Wait(() => Section<SubversionView>(projectPage));
            // The first version's row shows the text 1.
            Click(Wait(() => RowButton(versions, "Subversions", "1", "Remove")));
            Wait(() => project.Versions.Count == 0);
        }

        [Fact]
        public void AScreenSharedByEmail_IsMailedWithItsLink()
        {
            var editor = NewProjectInEditor();
            Click(Find<Button>(editor, "ShareButton"));
            var share = Wait(() => Popup(page) as ShareScreen);
            ((TextBox)share.FindName("Email")).Text = "friend" + user.UserName + "@example.org";
            ((TextBox)share.FindName("Comment")).Text = "Have a look";
            Click(Run.Below<Button>(share).Single(b => "Send".Equals(b.Content)));

            // Wait's result is the first mail to that address once it is in the outbox.
            Mail mail = Wait(() => site.Outbox.Mails.FirstOrDefault(m => m.To == "friend" + user.UserName + "@example.org"));
            Assert.Contains("Have a look", mail.Body);
            // Exactly one stored project with a public link may appear in the mail's body.
            StoredProject shared = site.Store.Projects.Single(p => p.PublicLink != null && mail.Body.Contains(p.PublicLink));
            // The shared copy is owned by someone other than the test user.
            Assert.NotEqual(user.UserId, shared.OwnerId);
            Wait(() => !(Popup(page) is ShareScreen));
        }

        [Fact]
        public void AScreenSharedWithAddressesSeparatedByCommaAndSpace_IsMailedToEachAddressWithoutTheSpace()
        {
            var editor = NewProjectInEditor();
            Click(Find<Button>(editor, "ShareButton"));
            var share = Wait(() => Popup(page) as ShareScreen);
            ((TextBox)share.FindName("Email")).Text = "one" + user.UserName + "@example.org, two" + user.UserName + "@example.org";
            Click(Run.Below<Button>(share).Single(b => "Send".Equals(b.Content)));

            // After the second mail, the first address must have received exactly one, matched
            // without the space.
            Wait(() => site.Outbox.Mails.Any(m => m.To == "two" + user.UserName + "@example.org"));
            Assert.Single(site.Outbox.Mails, m => m.To == "one" + user.UserName + "@example.org");
            Wait(() => !(Popup(page) is ShareScreen));
        }

        [Fact]
        public void TheHeaderShowsEachPage_GoesBackToTheEditor_AndHome()
        {
            OpenDashboard();
            var main = Find<DashboardMainPageView>(page, null);
            // Reads the header frame's content anew on every call.
            Func<object> shown = () => ((ContentControl)main.FindName("CurrentPage")).Content;

            Click((Button)main.FindName("Store"));
            Wait(() => shown() is TeldeRex.View.StoreView.StoreView);
            Click((Button)main.FindName("Profile"));
            Assert.Equal(user.UserName, Find<TextBox>(Wait(() => shown() as ProfileView), "UserName").Text);
            Click((Button)main.FindName("Dashboard"));
            Wait(() => shown() is DashboardView);

            Click((Button)main.FindName("Home"));
            // Home leaves the program: the host's last recorded navigation starts with the site's
            // base URL.
            Assert.StartsWith(UrlHelper.GetBaseUrl().ToString(), PluginHostSettings.Navigations.Last());
            Click((Button)main.FindName("BackToEditor"));
            Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content is EditorMainPageView);
        }

        [Fact]
        public void SignOutFromTheDashboard_ReturnsToTheEditorSignedOut()
        {
            OpenDashboard();
            Click((Button)Find<DashboardMainPageView>(page, null).FindName("Logout"));

            Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content is EditorMainPageView);
            // Signed out means the current user model is no longer authorized.
            Wait(() => !UserInformation.CurrentUserModel.IsAuthorized);
        }

        [Fact]
        public void AStartWithAProjectsPublicLink_OpensThatProject()
        {
            var shared = new Project { Name = "Brochure" };
            shared.Screens.Add(new Screen { Name = "Cover" });
            StoredProject project;
            lock (site.Store)
            {
                project = site.Store.AddProject("Brochure", user.UserId, Serializer.ToBytes(shared));
                // A public link unique to this test, built from the user name.
                project.PublicLink = "link" + user.UserName;
            }
            try
            {
                // Started directly with the link, without ShowDashboard and without clearing the
                // saved session, as Start would.
                page = site.Start("projectTemplate=" + project.PublicLink);
                Wait(() => ProjectViewModel.Instance != null && ProjectViewModel.Instance.Project != null
                    && ProjectViewModel.Instance.Project.Screens.Any(s => s.Name == "Cover"));
                // It is read-only: a file dropped on its screen is not added.
                ScreenViewModel cover = Wait(() => ProjectViewModel.Instance.Model.SelectedItem?.ScreenView != null ? ProjectViewModel.Instance.Model.SelectedItem : null);
                int controls = cover.Screen.Controls.Count;
                // A picture file from the data folder is dropped on the screen, and the control
                // count must not change.
                HubTests.Dropped.Picture(cover, site.DataFolder);
                Assert.Equal(controls, cover.Screen.Controls.Count);
            }
            finally
            {
                // Reset even if a check fails, so later starts do not carry the template
                // parameter.
                InicializeParameters.ProjectTemplate = null;
            }
        }

        private StoredProject AddProject(string name, UserDTO owner = null)
        {
            // An empty project under the store's lock, owned by the test user unless another owner
            // is given.
            lock (site.Store)
                return site.Store.AddProject(name, (owner ?? user).UserId, EmptyProject());
        }

        /// <summary>The project page the list's Overview button opens for the project.</summary>
        private ProjectMainPageView OpenProjectPage(string name)
        {
            DashboardView dashboard = OpenDashboard();
            // The Overview button of the project's row opens its project page.
            Click(Wait(() => RowButton(dashboard, "Projects", name, "Overview")));
            return Wait(() => ((ContentControl)Find<DashboardMainPageView>(page, null).FindName("CurrentPage")).Content as ProjectMainPageView);
        }

        /// <summary>The section of the project page shown.</summary>
        private static T Section<T>(ProjectMainPageView projectPage) where T : FrameworkElement
        {
            // null while another section is shown, so a Wait on it keeps trying.
            return ((ContentControl)projectPage.FindName("CurrentProjectPage")).Content as T;
        }

        /// <summary>The row of a list (of projects, members, versions) that shows the text.</summary>
        private static StackPanel Row(FrameworkElement view, string list, string text)
        {
            // No list in the tree yet gives null; otherwise the row is the first StackPanel below
            // it with a TextBlock showing exactly the text.
            ItemsControl items = Find<ItemsControl>(view, list);
            return items == null ? null : Run.Below<StackPanel>(items)
                .FirstOrDefault(r => r.Children.OfType<TextBlock>().Any(t => t.Text == text));
        }

        /// <summary>Adds a member by the Add member button's dialog, with the role of the radio button named.</summary>
        private static void AddMember(MembersView members, string email, string role)
        {
            Click(Find<Button>(members, "AddNewMember"));
            // The add-member dialog is found among all open popups instead of through Popup.
            var dialog = Wait(() => VisualTreeHelper.GetOpenPopups().Select(p => p.Child).OfType<AddNewUserToTeam>().FirstOrDefault());
            ((TextBox)dialog.FindName("UserName")).Text = email;
            ((RadioButton)dialog.FindName(role)).IsChecked = true;
            Click((Button)dialog.FindName("AddButton"));
        }

        /// <summary>The button of the project's row, once its command is bound (when the row is loaded).</summary>
        internal static Button RowButton(FrameworkElement view, string list, string text, string button)
        {
            StackPanel row = Row(view, list, text);
            // A button whose Command is not yet bound gives null, so callers' Wait keeps trying
            // until it is.
            return row == null ? null : row.Children.OfType<Button>().FirstOrDefault(b => b.Name == button && b.Command != null);
        }

        private DashboardView OpenDashboard(params string[] initParams)
        {
            // Each call starts the program again, so the page field moves to the new page.
            return Run.Dashboard(Start(initParams), user.UserName, "secret1");
        }

        /// <summary>Starts the program and signs the user in from the dialog it shows; the editor's login button.</summary>
        private LoginButton SignIn(params string[] initParams)
        {
            Run.SignIn(Start(initParams), user.UserName, "secret1");
            var login = Wait(() => Find<LoginButton>(page, "Login"));
            Wait(() => Find<TextBlock>(login, "UserNameText").Text == user.UserName);
            return login;
        }

        /// <summary>Starts the program on the dashboard, with no previous session: the editor's project is empty, so the dashboard asks nothing about it.</summary>
        private MainPage Start(string[] initParams)
        {
            // The default project file in isolated storage is deleted before each start.
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string session = Path.Combine(ApplicationStringsResources.IsoStoreDirectoryPath, ApplicationStringsResources.DefaultProjectName);
                if (store.FileExists(session))
                    store.DeleteFile(session);
            }
            // ShowDashboard=true is added to the caller's parameters, and the new page is kept in
            // the field as well as returned.
            return page = site.Start(initParams.Append("ShowDashboard=true").ToArray());
        }

        private static IEnumerable<string> Names(FrameworkElement view, string list)
        {
            ItemsControl items = Find<ItemsControl>(view, list);
            // Only TextBlocks named ProjectName count, so other texts in the rows are left out; a
            // missing list gives no names.
            return items == null ? Enumerable.Empty<string>() : Run.Below<TextBlock>(items).Where(t => t.Name == "ProjectName").Select(t => t.Text);
        }

        private UserDTO AddUser(string name)
        {
            // Every user is marked informed and allowed archiving, versions and FTP backup, which
            // the archive, version and backup tests need.
            UserDTO added = Run.AddUser(site, name, "secret1");
            added.IsInformed = true;
            added.UserDetailsDTO.AllowArchivation = added.UserDetailsDTO.AllowSubversion = added.UserDetailsDTO.AllowFtpBackup = true;
            return added;
        }

        private static byte[] EmptyProject()
        {
            // The resource's empty-project text as UTF-8 bytes, the data every plain stored
            // project starts from.
            return Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject);
        }

        /// <summary>The element of this name (or the first of its type) below the root, searched through the tree as shown (item templates included).</summary>
        private static T Find<T>(DependencyObject root, string name) where T : FrameworkElement
        {
            // A null name takes the first element of the type.
            return Run.Below<T>(root).FirstOrDefault(e => name == null || e.Name == name);
        }
    }
}
