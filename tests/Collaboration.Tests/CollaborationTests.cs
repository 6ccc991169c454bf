/*
 * Tests the collaboration page and the round trip of commands through the hub. An xUnit class
 * fixture builds one MainPage, and its view model serves both tests. The round-trip test starts a
 * ServerSite and registers services, with project 7 as the loaded project. It then connects a
 * second hub client that echoes every command and sends a screen command and a control command
 * through CollaborationCommon's static API. Pump drives the dispatcher until each echo comes back.
 * The test then checks the echoed values, the history list and the save comment raised on finish,
 * and the finally block unhooks the static handlers and stops the collaboration so later tests do
 * not inherit them.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Common;
using Common.IServices;
using Common.Models;
using Common.Services;
using Common.StaticInformation;
using SignalRProxies;
using TeldeRex.Collaboration;
using TeldeRex.Collaboration.History;
using TeldeRex.Collaboration.ViewModel;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using Unity;
using Xunit;

namespace Collaboration.Tests
{
    public class CollaborationTests : IClassFixture<CollaborationTests.PageFixture>
    {
        /// <summary>The collaboration page, made once: its view model answers CollaborationCommon's static events.</summary>
        public sealed class PageFixture
        {
            /// <summary>
            /// Created once, when xUnit creates the fixture for this class, so both tests read the
            /// same page and view model.
            /// </summary>
            public readonly MainPage Page = new MainPage();
        }

        /// <summary>The editor's loaded project, as far as the collaboration start reads it.</summary>
        private sealed class LoadedProject : ILoadProjectService
        {
            /// <summary>
            /// Every other member throws NotSupportedException, so a path that calls one of them
            /// fails the test instead of passing quietly.
            /// </summary>
            public ProjectInfoModel LoadedProjectInformation { get; set; }
            public void LoadTemplate(string projectName, Action<LoadedProjectResultModel> loadProjectCallback) { throw new NotSupportedException(); }
            public void LoadProjectFromStream(string fileName, Stream filestream) { throw new NotSupportedException(); }
            public void LoadPreviouseSession() { throw new NotSupportedException(); }
            public void LoadProjectFromDataBase(int projectId, bool startProject, bool startCollaboration, Action<LoadedProjectResultModel> loadProjectCallback) { throw new NotSupportedException(); }
            public Task<bool> LoadProjectFromBinaryArray(ProjectModel project, byte[] data, bool startProject, bool startCollaboration) { throw new NotSupportedException(); }
            public void LoadProjectFromFileSystem() { throw new NotSupportedException(); }
            public void LoadEmptyProject() { throw new NotSupportedException(); }
            public void StartProjectInEdotor(string projectData, int projectId, bool startCollaboration, CurrentLoadProjectType currentLoadProjectType) { throw new NotSupportedException(); }
            public void StartProjectInEdotor(byte[] projectData, int projectId, bool startCollaboration, CurrentLoadProjectType currentLoadProjectType, Action<LoadedProjectResultModel> loadProjectCallback) { throw new NotSupportedException(); }
        }

        private readonly PageFixture fixture;

        public CollaborationTests(PageFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void MainPage_is_built_from_its_xaml()
        {
            // Assert.IsType demands the exact type, so FindName must return a Grid itself, not a
            // subclass.
            var layoutRoot = Assert.IsType<Grid>(fixture.Page.FindName("LayoutRoot"));
            var teamList = Assert.IsType<ListBox>(fixture.Page.FindName("TeamListViewer"));

            Assert.Same(layoutRoot, fixture.Page.Content);
            Assert.Same(teamList, Assert.Single(layoutRoot.Children));
            Assert.IsType<CollaborationViewModel>(fixture.Page.DataContext);
        }

        [Fact]
        public void Commands_go_through_the_hub_and_come_back_equal_recorded_in_order()
        {
            using (var site = new ServerSite())
            {
                // Reuses the Application when one already exists in the process, instead of
                // building a second one.
                Application application = Application.Current ?? new Application();
                application.Host.Source = new Uri(site.Source);
                UnityContainer container = BootstrapperServices.Register();
                // Registered after BootstrapperServices.Register, so for Unity this later
                // registration is the one resolved for ILoadProjectService. ProjectID 7 matches
                // the "7" the member joins and the 7 passed to StartColaboration.
                container.RegisterInstance<ILoadProjectService>(new LoadedProject { LoadedProjectInformation = new ProjectInfoModel { ProjectID = 7 } });
                UserInformation.CurrentUserModel.Name = "anna";
                UserInformation.CurrentUserModel.IsAuthorized = true;
                // Ties the dispatcher to the test thread; Pump then runs its queue from here.
                Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
                // Another member of the project, on the server's hub, sends back each command it gets.
                ChatHubProxy member = HubFactory.Create();
                // The echo reuses the received project id, type and payload under the sender
                // "bob", and these echoes are the callbacks the test waits for.
                member.CommandRecieved += (s, e) => member.SendCommand(e.ProjectId, "bob", e.Type, e.Command);
                // Both waits block, so the member is connected and in project 7 before any command
                // is sent.
                member.Start().Wait();
                member.ConnectToProject("bob", "7").Wait();

                var viewModel = (CollaborationViewModel)fixture.Page.DataContext;
                // The byte 250 is above 127, so the payload is not plain ASCII and must survive
                // the trip byte for byte.
                var sent = new CommandMessage
                {
                    CommandType = "AddControl", Command = new byte[] { 1, 2, 250 }, ScreenId = "s1", ControlId = "c1",
                    Type = "Button", ControlName = "TeldeRex.ObjectModel.Button", SenderId = Guid.NewGuid()
                };
                CommandMessage executed = null;
                string executedScreen = null, comment = null;
                EventHandler<CollaborationCommandMessageEventArgs> onCommand = (s, e) => executed = e.Message;
                Common.Services.ExecuteScreenCommandEventHandler onScreen = (s, projectId, screenId, screenName, command, order, linkId, duplicatedScreenId) =>
                    executedScreen = projectId + " " + screenId + " " + screenName + " " + command + " " + order + " " + linkId + " " + duplicatedScreenId;
                ProjectSaveInDBEventHandler onSave = (s, projectId, userId, text, isLogOut) => comment = projectId + " " + text;
                // The events are static and outlive the test, which is why the finally block
                // removes each handler again.
                CollaborationCommon.ExecuteCommandEventHandler += onCommand;
                CollaborationCommon.ExecuteScreenCommandEventHandler += onScreen;
                CollaborationCommon.ProjectSaveToDBStartEventHandler += onSave;
                try
                {
                    CollaborationCommon.StartColaboration(7);
                    Assert.Equal(Visibility.Visible, viewModel.CollaborationVisibility);

                    CollaborationCommon.SendScreenCommand("s2", "Login", "AddScreen", 1, "l1", "s0");
                    // The screen command is awaited before the control command is sent, which
                    // fixes the history order checked below.
                    Pump(() => executedScreen != null);
                    CollaborationCommon.SendCommand(sent);
                    Pump(() => executed != null);

                    // The handler joins its parameters with spaces: project 7, screen s2, name
                    // Login, command AddScreen, order 1, link l1 and duplicated screen s0.
                    Assert.Equal("7 s2 Login AddScreen 1 l1 s0", executedScreen);
                    // Both sides are anonymous objects, whose equality compares each property. The
                    // byte arrays are turned into Base64 strings because arrays compare by
                    // reference.
                    Assert.Equal(new { sent.CommandType, Command = Convert.ToBase64String(sent.Command), sent.ScreenId, sent.ControlId, sent.Type, sent.ControlName, sent.SenderId },
                                 new { executed.CommandType, Command = Convert.ToBase64String(executed.Command), executed.ScreenId, executed.ControlId, executed.Type, executed.ControlName, executed.SenderId });

                    // One screen entry, then one control entry, in the order the echoes arrived.
                    Assert.Collection(viewModel.HistoryList,
                        h => Assert.Equal("Добавлен экран \"Login\"", Assert.IsType<HistoryScreen>(h).Description),
                        h => Assert.Equal("Добавлен контрол Button", Assert.IsType<HistoryControl>(h).Description));

                    CollaborationCommon.FinishColaboration();
                    // Uses the current culture's short date, the form the expected save text
                    // contains.
                    string day = DateTime.Now.ToShortDateString();
                    // onSave stores the project id, a space, then the save text, hence the leading
                    // "7 ".
                    Assert.Equal("7 " + day + " Дэйсмэй -Добавлен экран \"Login\"," + day + " Изменен контрол, на экране.", comment);
                }
                finally
                {
                    CollaborationCommon.ExecuteCommandEventHandler -= onCommand;
                    CollaborationCommon.ExecuteScreenCommandEventHandler -= onScreen;
                    CollaborationCommon.ProjectSaveToDBStartEventHandler -= onSave;
                    // Finishes only when a collaboration is still running, which covers an
                    // assertion failing before the finish call above.
                    if (CollaborationCommon.CollaborationStarted)
                        CollaborationCommon.FinishColaboration();
                    member.Stop();
                }
            }
        }

        /// <summary>Runs the dispatcher's queue, as the host's loop does, until the condition holds (at most 10 s).</summary>
        private static void Pump(Func<bool> done)
        {
            // Measured in UTC, so a local clock shift does not stretch or cut the 10 s limit.
            DateTime deadline = DateTime.UtcNow.AddSeconds(10);
            while (!done())
            {
                Assert.True(DateTime.UtcNow < deadline, "timed out");
                Deployment.Current.Dispatcher.ProcessQueue();
                // The short sleep leaves time for hub callbacks on other threads to queue their
                // work.
                Thread.Sleep(10);
            }
        }
    }
}
