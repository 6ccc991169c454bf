/*
 * Drives the editor's co-editing session against a shared test server. Each test seeds the
 * server's store with users and a team project, starts the program and signs in, and pairs it with
 * a second hub connection that acts as the other team member. Mouse and keyboard input is
 * simulated by raising routed events directly on WPF elements. Commands the member's hub receives
 * are queued, and some are sent back through that hub so the program applies them as remote
 * changes. Settle drains the program's dispatcher, and EndSession in every finally block finishes
 * the session and disconnects the member, so each test starts without a live session.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common.Assets.Resources;
using Common.Helpers;
using Common.Services;
using Polenter.Serialization;
using SignalRProxies;
using TeldeRex;
using TeldeRex.Controls;
using TeldeRex.LocalControls;
using TeldeRex.Misc;
using TeldeRex.ObjectModel.Base;
using TeldeRex.View.Controls;
using TeldeRex.View.DashboardView;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.EditorViewModel;
using Project = TeldeRex.ObjectModel.Project;
using Serializer = TeldeRex.ObjectModel.Serializer;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.ViewModel;
using Xunit;
using static TeldeRex.Tests.Shared.ServerSite;

namespace Server.Tests
{
    /// <summary>
    /// Co-editing presence through the server's hub: the program, signed in, starts the project's session as the editor's
    /// project start does; the other member is the hub of another program on the same site.
    /// </summary>
    [Collection("Server")]
    public class HubTests
    {
        /// <summary>
        /// The collection fixture shared by every test here; it supplies the store, the program
        /// start and the data folder used below.
        /// </summary>
        private readonly ServerSite site;
        /// <summary>
        /// Filled by the member hub's CommandRecieved handler while the test reads it, possibly
        /// from another thread. The queue keeps arrival order, which the tests rely on when they
        /// pick the first message of each kind.
        /// </summary>
        private readonly ConcurrentQueue<CommandRecievedEventArgs> received = new ConcurrentQueue<CommandRecievedEventArgs>();
        /// <summary>
        /// Set by OpenTeam or by a test body; the tests later look things up through it, such as
        /// the home page and the dashboard.
        /// </summary>
        private MainPage page;
        /// <summary>
        /// The seeded team project; its Data bytes are what the server stores, so tests deserialize
        /// them to check what a session saved.
        /// </summary>
        private StoredProject team;
        /// <summary>
        /// Created only by OpenTeam, so it stays null in tests that never call it; EndSession
        /// therefore stops it with a null check.
        /// </summary>
        private ChatHubProxy member;

        /// <summary>
        /// xUnit builds a new instance for each test, so the fields start empty and NewStore runs
        /// before every test.
        /// </summary>
        public HubTests(ServerSite site)
        {
            this.site = site;
            site.NewStore();
        }

        [Fact]
        public void TwoSignedInUsersOnOneProject_EachGetTheOther_AnUnknownLoginIsNotListed_AndTheOneWhoLeavesIsGone()
        {
            // Both users get the same password because every sign-in in these tests uses it.
            UserDTO editor = Run.AddUser(site, "hanna", "secret1"), owner = Run.AddUser(site, "olaf", "secret1");
            int projectId;
            // Seeding happens under a lock on the store, the same object every test locks, so the
            // project and its team entry are added in one step.
            lock (site.Store)
            {
                // The project starts from the empty-project resource, encoded as UTF-8 bytes,
                // which is the form the store holds.
                StoredProject project = site.Store.AddProject("Team", owner.UserId, Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject));
                project.Team.Add(new TeamMember { UserId = editor.UserId, Email = editor.Email, RoleId = 3 });
                projectId = project.Id;
            }
            MainPage page = site.Start("ShowDashboard=true");
            Run.SignIn(page, "hanna", "secret1");
            // The account view model showing the signed-in login confirms the sign-in completed
            // before the hub work starts.
            Wait(() => ((MainPageViewModel)page.DataContext).EditorMainPageViewModel.AccountViewModel.UserName == "hanna");
            // The sign-in's own work (the project it opens) ends first.
            Settle();

            // The Connected handler is attached before Start so that no join notification can be
            // missed.
            ChatHubProxy other = HubFactory.Create();
            ConnectedEventArgs otherSaw = null;
            other.Connected += (s, e) => otherSaw = e;
            other.Start().Wait();
            // This hub joins under the owner's login, so the program should list it as a known
            // team user.
            other.ConnectToProject("olaf", projectId.ToString()).Wait();
            try
            {
                // Called directly with the project id, in the same way the editor starts a session
                // when a project opens.
                CollaborationCommon.StartColaboration(projectId);
                Assert.True(CollaborationCommon.CollaborationStarted);

                // SingleOrDefault yields null while the list is empty, so the wait continues until
                // exactly one user appears; a second entry would throw instead.
                TeamUser member = Wait(() => CollaborationCommon.TeamList.SingleOrDefault());
                // Anonymous objects compare by value, so one assertion checks id, name and RoleId
                // together. It expects RoleId 2 for the owner, which is not the value 3 stored for
                // the team member.
                Assert.Equal(new { UserId = owner.UserId, UserName = "olaf", RoleId = 2 }, new { member.UserId, member.UserName, member.RoleId });
                Wait(() => otherSaw);
                // The other hub must have seen the program's own login join with the project id as
                // a string.
                Assert.Equal(new { UserName = "hanna", ProjectId = projectId.ToString() }, new { otherSaw.UserName, otherSaw.ProjectId });

                // A hub under a login the server does not know joins too: the program goes on without listing it.
                ChatHubProxy stranger = HubFactory.Create();
                // A third connection with a login the store never saw.
                stranger.Start().Wait();
                stranger.ConnectToProject("nobody", projectId.ToString()).Wait();
                // otherSaw holds the latest Connected event, so it changing to the unknown login
                // shows the join went out. Settle then lets the program finish handling it before
                // the list is checked.
                Wait(() => otherSaw.UserName == "nobody");
                Settle();
                // The unknown login is skipped, so the owner remains the only listed user.
                Assert.Equal(new[] { "olaf" }, CollaborationCommon.TeamList.Select(u => u.UserName));
                stranger.Stop();

                other.Stop();
                // Stopping the owner's hub must remove it, leaving the list empty.
                Wait(() => CollaborationCommon.TeamList.Count == 0);
            }
            finally
            {
                // Runs even when an assertion fails, so no session or hub outlives the test.
                EndSession();
            }
        }

        [Fact]
        public void ATeamProjectOpenedFromTheList_SharesEachChangeBothWays_ListsWhoIsIn_AndIsSavedWhenAnotherProjectLoads()
        {
            try
            {
                EditorMainPageView editorPage = OpenTeam("petra", "karl");
                ListBox teamList = Run.Below<ListBox>(editorPage).Single(l => l.Name == "TeamListViewer");
                // The team list box shows plain login strings as item content, so the member's row
                // is found by comparing Content.
                Wait(() => Run.Below<ListBoxItem>(teamList).Any(i => "karl".Equals(i.Content)));

                // Added from the toolbox, dragged and deleted: each step goes to the member.
                ScreenViewModel screen = ProjectViewModel.Instance.Model.SelectedItem;
                // The selected screen is captured before the button is added, because later checks
                // read its Controls.
                DashboardTests.AddButton(editorPage);
                // Requiring ActualWidth > 0 waits until the new view has been laid out, so its
                // position can be used for clicks.
                UIBaseView view = Wait(() => screen.Controls.LastOrDefault(v => v.ActualWidth > 0));
                BaseElement button = view.UIControl;
                double x = button.Position.X, y = button.Position.Y;
                // The press is not released here, so the following move becomes a drag. For
                // example, a press at (x+5, y+5) and a release at (x+45, y+15) move the button 40
                // right and 10 down, which the X assertion checks.
                Press(view, new Point(x + 5, y + 5), false);
                view.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(x + 45, y + 15)));
                view.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(x + 45, y + 15), 1));
                Assert.Equal(x + 40, button.Position.X);
                // The drag left the button selected, so Delete removes it and the screen ends up
                // empty.
                view.RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(Key.Delete));
                Assert.Empty(screen.Controls);
                // Each step comes as a message of its command (the drag's property change and a second remove of the
                // deleted selection come too); the member gets them in order.
                Func<CommandRecievedEventArgs, string> command = e => ((CommandMessage)new SharpSerializer(true).Deserialize(new MemoryStream(e.Command))).CommandType;
                // The remove is the last step taken, so waiting for it means every earlier message
                // has already arrived.
                Wait(() => received.Any(e => command(e) == "TeldeRex.Command.RemoveUIControlCommand"));
                // First takes the earliest message of each command type in arrival order. Any
                // extra change or second remove that follows is ignored.
                CommandRecievedEventArgs[] sent = new[] { "AddUIControlCommand", "UIControlChangedCommand", "RemoveUIControlCommand" }
                    .Select(name => received.First(e => command(e) == "TeldeRex.Command." + name)).ToArray();

                // The member's changes come back the same way: the button appears, moves and goes.
                member.SendCommand(team.Id.ToString(), "karl", sent[0].Type, sent[0].Command);
                BaseElement shown = Wait(() => screen.Controls.SingleOrDefault())?.UIControl;
                Assert.Equal(new { button.ID, X = x, Y = y }, new { shown.ID, shown.Position.X, shown.Position.Y });
                member.SendCommand(team.Id.ToString(), "karl", sent[1].Type, sent[1].Command);
                Wait(() => screen.Controls.Single().UIControl.Position.X == x + 40);
                member.SendCommand(team.Id.ToString(), "karl", sent[2].Type, sent[2].Command);
                Wait(() => screen.Controls.Count == 0);

                // The member leaves; then a screen is added and another project loaded: the session ends, saved.
                member.Stop();
                // The member's row must leave the list once its hub stops.
                Wait(() => !Run.Below<ListBoxItem>(teamList).Any(i => "karl".Equals(i.Content)));
                // The editor's AddButton adds a second screen, so the final save has two.
                Run.Click(Run.Below<Button>(editorPage).Single(b => b.Name == "AddButton"));
                // Run.Home brings back the dashboard page, which appears inside the CurrentPage
                // content control.
                var dashboard = Wait(() => ((ContentControl)Run.Home(page, "petra").FindName("CurrentPage")).Content as DashboardView);
                Run.Click(Wait(() => DashboardTests.RowButton(dashboard, "Projects", "Solo", "Open")));
                // Opening another project ends the session, and ending it saves the team project
                // to the server.
                Wait(() => !CollaborationCommon.CollaborationStarted);
                // The saved bytes hold the original screen plus the one added above.
                Wait(() => Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(team.Data)).Screens.Count == 2);
            }
            finally
            {
                EndSession();
            }
        }

        [Fact]
        public void BothMembersEndTheProgramDuringASession_TheServerKeepsItsChanges()
        {
            try
            {
                // This member also receives every command the program sends, through OpenTeam's
                // handler.
                EditorMainPageView editorPage = OpenTeam("vera", "emil");
                // A button added here and deleted comes back from the member; a screen is added here.
                ScreenViewModel screen = ProjectViewModel.Instance.Model.SelectedItem;
                DashboardTests.AddButton(editorPage);
                UIBaseView view = Wait(() => screen.Controls.LastOrDefault(v => v.ActualWidth > 0));
                // A full press and release selects the button, so Delete removes it.
                Press(view, new Point(view.UIControl.Position.X + 5, view.UIControl.Position.Y + 5), true);
                view.RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(Key.Delete));
                Assert.Empty(screen.Controls);
                // The add is the first command sent, so the first queued message is the one
                // replayed.
                CommandRecievedEventArgs add = Wait(() => received.FirstOrDefault());
                member.SendCommand(team.Id.ToString(), "emil", add.Type, add.Command);
                // The replayed add puts the button back, so the saved project should keep it.
                Wait(() => screen.Controls.Count == 1);
                Run.Click(Run.Below<Button>(editorPage).Single(b => b.Name == "AddButton"));

                member.Stop();
                // Ending the program must still leave the server with both the restored button and
                // the added screen.
                PluginHostSettings.Stop(Application.Current);
                // The pattern variable saved lets one expression deserialize once and test both
                // the screen count and the first screen's buttons.
                Wait(() => Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(team.Data)) is Project saved
                    && saved.Screens.Count == 2 && ((TeldeRex.ObjectModel.Screen)saved.Screens[0]).Controls.OfType<TeldeRex.ObjectModel.Button>().Count() == 1);
            }
            finally
            {
                EndSession();
            }
        }

        [Fact]
        public void AScreenRenamedAndMovedInTheScreenList_ReachesTheMember_AndIsSavedSo()
        {
            try
            {
                // OpenTeam returns the editor page, and the screen list is named inside it.
                ScreenListView screenList = (ScreenListView)OpenTeam("lena", "timo").FindName("ScreenManager");
                // Adds a second screen so the first screen's row has a slot to be dragged into.
                Run.Click((Button)screenList.FindName("AddButton"));
                ScreenViewModel first = ProjectViewModel.Instance.Model.Items[0], second = ProjectViewModel.Instance.Model.Items[1];
                var list = (ItemsControl)((ScrollViewer)screenList.FindName("ScreensList")).Content;
                // The row is looked up again on every call rather than kept, so each step uses
                // whatever row currently shows the first screen.
                Func<Grid> row = () => (Grid)System.Windows.Media.VisualTreeHelper.GetChild(list.ItemContainerGenerator.ContainerFromItem(first), 0);
                // The first screen's name is double-clicked, typed and entered; then its row is dragged to another slot.
                Action<string, Point, Point> renameAndDrag = (name, from, to) =>
                {
                    // Settle first lets the list finish building or reordering its rows before
                    // they are clicked.
                    Settle();
                    // Two press-and-release pairs act as a double-click and open the name box,
                    // which is child 5 of the row grid.
                    Press(row(), from, true);
                    Press(row(), from, true);
                    ((TextBox)row().Children[5]).Text = name;
                    row().Children[5].RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(Key.Enter));
                    // Pressed without release, then moved, then released at the target point, so
                    // the row is dragged.
                    Press(row(), from, false);
                    row().RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(to));
                    Settle();
                    row().RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(to, 1));
                };
                // The drag goes from y 10 to 37, down past the second row, so the two screens swap
                // places.
                renameAndDrag("Login", new Point(10, 10), new Point(12, 37));
                Assert.Equal(new[] { second, first }, ProjectViewModel.Instance.Model.Items);
                // The as cast yields null for messages that are not ScreenMessage, and the null
                // check skips them.
                Func<string, CommandRecievedEventArgs> got = command => Wait(() => received.FirstOrDefault(e =>
                    (new SharpSerializer(true).Deserialize(new MemoryStream(e.Command)) as ScreenMessage)?.Command == command));
                CommandRecievedEventArgs[] sent = { got("renameScreen"), got("orderScreen") };

                // Renamed and moved back here, the two as the member got them come back and do what they do in its list.
                renameAndDrag("Home", new Point(10, 37), new Point(14, 10));
                Assert.Equal(new[] { first, second }, ProjectViewModel.Instance.Model.Items);
                // The member's copies of the first rename and move are replayed in the order they
                // were sent.
                foreach (CommandRecievedEventArgs e in sent)
                    member.SendCommand(team.Id.ToString(), "timo", e.Type, e.Command);
                // The row's label, child 4, shows the replayed name, and the replayed move puts
                // the second screen first again.
                Wait(() => ((TextBlock)row().Children[4]).Text == "Login" && ProjectViewModel.Instance.Model.Items[0] == second);

                member.Stop();
                PluginHostSettings.Stop(Application.Current);
                // What was saved after the program ended must follow the replayed state: the
                // second screen first, then the renamed one.
                Wait(() => Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(team.Data)).Screens.Cast<TeldeRex.ObjectModel.Screen>()
                    .Select(s => s.Name).SequenceEqual(new[] { second.Name, "Login" }));
            }
            finally
            {
                EndSession();
            }
        }

        [Fact]
        public void AScreenRenamedInTheScreenList_ThenAnotherRowAndAControlsTextEdit_SendNoRenameForThatRow()
        {
            try
            {
                EditorMainPageView editorPage = OpenTeam("rosa", "paul");
                ScreenListView screenList = (ScreenListView)editorPage.FindName("ScreenManager");
                Run.Click((Button)screenList.FindName("AddButton"));
                Run.Click((Button)screenList.FindName("AddButton"));
                // With two screens added there are three, and the first and third are used below.
                ScreenViewModel first = ProjectViewModel.Instance.Model.Items[0], third = ProjectViewModel.Instance.Model.Items[2];
                var list = (ItemsControl)((ScrollViewer)screenList.FindName("ScreensList")).Content;
                Func<ScreenViewModel, Grid> row = screen => (Grid)System.Windows.Media.VisualTreeHelper.GetChild(list.ItemContainerGenerator.ContainerFromItem(screen), 0);
                Settle();
                // A double-click, then text and Enter, renames the first screen.
                Press(row(first), new Point(10, 10), true);
                Press(row(first), new Point(10, 10), true);
                ((TextBox)row(first).Children[5]).Text = "Login";
                row(first).Children[5].RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(Key.Enter));
                // One click on the third row must select it, moving selection away from the
                // renamed row.
                Press(row(third), new Point(10, 10), true);
                Assert.Same(third, ProjectViewModel.Instance.Model.SelectedItem);

                DashboardTests.AddButton(editorPage);
                UIBaseView view = Wait(() => third.Controls.LastOrDefault(v => v.ActualWidth > 0));
                Point at = new Point(view.UIControl.Position.X + 5, view.UIControl.Position.Y + 5);
                // A double-click on the control turns its IsEditing to Visible, which begins a
                // text edit on the third screen.
                Press(view, at, true);
                Press(view, at, true);
                Assert.Equal(Visibility.Visible, view.UIControl.IsEditing);

                // A screen added last: once the member has it, it has every message sent before.
                Run.Click((Button)screenList.FindName("AddButton"));
                Func<CommandRecievedEventArgs, object> message = e => new SharpSerializer(true).Deserialize(new MemoryStream(e.Command));
                Wait(() => received.Select(message).OfType<ScreenMessage>().Count(m => m.Command == "addScreen") == 3);
                // Distinct allows the rename to be sent more than once, but only the first
                // screen's ID may appear.
                Assert.Equal(new[] { first.ID }, received.Select(message).OfType<ScreenMessage>().Where(m => m.Command == "renameScreen").Select(m => m.ScreenId).Distinct());
            }
            finally
            {
                EndSession();
            }
        }

        /// <summary>
        /// The owner signs in (her last changed project, Solo, with no team, opens first) and opens Team from her dashboard's
        /// list; the other member's program, in its team, is on the hub and keeps what it gets. The editor, once the open has
        /// started the session.
        /// </summary>
        private EditorMainPageView OpenTeam(string ownerName, string memberName)
        {
            // The owner signs in; the member's login only joins through the hub.
            UserDTO owner = Run.AddUser(site, ownerName, "secret1"), editor = Run.AddUser(site, memberName, "secret1");
            owner.IsInformed = true;
            lock (site.Store)
            {
                team = site.Store.AddProject("Team", owner.UserId, Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject));
                team.Team.Add(new TeamMember { UserId = editor.UserId, Email = editor.Email, RoleId = 3 });
                // The team project's last change is moved a minute back, so the Solo project added
                // next is the most recent one.
                team.LastChanged = DateTime.Now.AddMinutes(-1);
                site.Store.AddProject("Solo", owner.UserId, Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject));
            }
            page = site.Start("ShowDashboard=true");
            DashboardView dashboard = Run.Dashboard(page, ownerName, "secret1");
            // The handler is hooked before Start and the hub joins before the open, so the member
            // is already in the team when the session starts.
            member = HubFactory.Create();
            member.CommandRecieved += (s, e) => received.Enqueue(e);
            member.Start().Wait();
            member.ConnectToProject(memberName, team.Id.ToString()).Wait();
            // No session may be running before the project is opened from the list.
            Assert.False(CollaborationCommon.CollaborationStarted);
            Run.Click(Wait(() => DashboardTests.RowButton(dashboard, "Projects", "Team", "Open")));
            var editorPage = Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);
            // Waiting for a selected screen as well ensures that callers can use the screen
            // straight away.
            Wait(() => CollaborationCommon.CollaborationStarted && ProjectViewModel.Instance.Model.SelectedItem != null);
            return editorPage;
        }

        /// <summary>
        /// When up is false the left button stays down, which callers use to begin a drag.
        /// </summary>
        private static void Press(UIElement element, Point at, bool up)
        {
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(at, 1));
            if (up)
                element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(at, 1));
        }

        /// <summary>Runs the program's dispatcher until it has had nothing to do for half a second.</summary>
        /// <summary>A test's end: its session finishes, the other member's hub leaves, and the program's queue settles.</summary>
        private void EndSession()
        {
            // Checked first because some tests have already ended the session themselves.
            if (CollaborationCommon.CollaborationStarted)
                CollaborationCommon.FinishColaboration();
            member?.Stop();
            Settle();
        }

        /// <summary>
        /// Restarts its half-second stopwatch whenever RunDispatcher reports work. It therefore
        /// returns only after 500 ms with nothing run, polling every 10 ms, and keeps looping while
        /// work keeps arriving.
        /// </summary>
        internal static void Settle()
        {
            var idle = Stopwatch.StartNew();
            while (idle.ElapsedMilliseconds < 500)
                if (PluginHostSettings.RunDispatcher() > 0)
                    idle.Restart();
                else
                    Thread.Sleep(10);
        }

        [Fact]
        public void AReviewersEditTileAndDroppedFile_ChangeNothing_AndTheServerKeepsNoneOfIt()
        {
            try
            {
                // Rita reviews Team (Ruth's; Otto edits it) and has a project of her own.
                UserDTO owner = Run.AddUser(site, "ruth", "secret1"), reviewer = Run.AddUser(site, "rita", "secret1"), editor = Run.AddUser(site, "otto", "secret1");
                // The reviewer is stored with RoleId 4 and the editor with 3, and the reviewer
                // owns the separate project opened later.
                lock (site.Store)
                {
                    team = site.Store.AddProject("Team", owner.UserId, Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject));
                    team.Team.Add(new TeamMember { UserId = reviewer.UserId, Email = reviewer.Email, RoleId = 4 });
                    team.Team.Add(new TeamMember { UserId = editor.UserId, Email = editor.Email, RoleId = 3 });
                    site.Store.AddProject("Solo", reviewer.UserId, Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject));
                }
                page = site.Start("ShowDashboard=true");
                // One expression signs in through the dashboard and clicks Team's Open button.
                Run.Click(Wait(() => DashboardTests.RowButton(Run.Dashboard(page, "rita", "secret1"), "Projects", "Team", "Open")));
                var editorPage = Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);
                // As in OpenTeam, the test waits for both the session and a selected screen.
                Wait(() => CollaborationCommon.CollaborationStarted && ProjectViewModel.Instance.Model.SelectedItem != null);
                ScreenViewModel screen = ProjectViewModel.Instance.Model.SelectedItem;

                // The Edit tile of the presentation strip, then a picture dropped on her screen.
                var presentation = (PresentationTools)editorPage.FindName("Presentation");
                ((UIElement)presentation.FindName("LayoutRoot")).RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(1, 1)));
                // The mouse move over the strip's layout root comes first; then the first item of
                // the tools menu is clicked.
                var tools = (FishMenu)presentation.FindName("Tools");
                Press((UIElement)tools.ItemContainerGenerator.ContainerFromItem(tools.Items.Cast<ResourceItem>().First()), new Point(1, 1), true);
                // After that click the view stays in presentation mode.
                Assert.Equal(ModeType.Presentation, ProjectViewModel.Instance.ViewMode.ModeType);
                // The dropped picture must not become a control on the screen.
                Dropped.Picture(screen, site.DataFolder);

                // Her own project opened from the dashboard ends the session, which saves Team: nothing but the
                // presentation's comment layer is in it.
                Run.Click(Wait(() => DashboardTests.RowButton(Wait(() => ((ContentControl)Run.Home(page, "rita").FindName("CurrentPage")).Content as DashboardView), "Projects", "Solo", "Open")));
                // Opening her own project ends the session, and Settle lets the save that follows
                // finish.
                Wait(() => !CollaborationCommon.CollaborationStarted);
                Settle();
                var saved = (TeldeRex.ObjectModel.Screen)Serializer.DeSerialize<Project>(Encoding.UTF8.GetString(team.Data)).Screens[0];
                // Assert.All also passes with no controls, so only FeedBack items, or none, may be
                // saved.
                Assert.All(saved.Controls, c => Assert.IsType<TeldeRex.ObjectModel.FeedBack>(c));
            }
            finally
            {
                EndSession();
            }
        }

        /// <summary>A file dropped from the desktop.</summary>
        internal sealed class Dropped : IDataObject
        {
            /// <summary>
            /// Holds a single file, which GetData returns for any requested format.
            /// </summary>
            private readonly FileInfo[] files;
            public Dropped(string path) { files = new[] { new FileInfo(path) }; }
            public object GetData(string format) { return files; }
            /// <summary>
            /// Only the "FileName" format is offered, yet GetDataPresent answers true for every
            /// format, and SetData discards what it gets.
            /// </summary>
            public string[] GetFormats() { return new[] { "FileName" }; }
            public bool GetDataPresent(string format) { return true; }
            public void SetData(string format, object data) { }

            /// <summary>A picture written to the folder and dropped on the screen's view.</summary>
            public static void Picture(ScreenViewModel screen, string folder)
            {
                // A 2×2 bitmap is encoded by ScreenToPng.GetBuffer and written into the given
                // folder, then dropped at (50, 50) on the screen view's Root element.
                string file = Path.Combine(folder, "dropped.png");
                File.WriteAllBytes(file, TeldeRex.Helpers.ScreenToPng.GetBuffer(new System.Windows.Media.Imaging.WriteableBitmap(2, 2), true));
                ((UIElement)screen.ScreenView.FindName("Root")).RaiseEvent(UIElement.DropEvent, new DragEventArgs(new Dropped(file), new Point(50, 50)));
            }
        }
    }
}
