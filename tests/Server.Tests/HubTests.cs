using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Common.Assets.Resources;
using Common.Helpers;
using Common.Services;
using SignalRProxies;
using TeldeRex;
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
        private readonly ServerSite site;

        public HubTests(ServerSite site)
        {
            this.site = site;
            site.NewStore();
        }

        [Fact]
        public void G5_TwoSignedInUsersOnOneProject_EachGetTheOther_AndTheOneWhoLeavesIsGone()
        {
            UserDTO editor = Run.AddUser(site, "hanna", "secret1"), owner = Run.AddUser(site, "olaf", "secret1");
            int projectId;
            lock (site.Store)
            {
                StoredProject project = site.Store.AddProject("Team", owner.UserId, Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject));
                project.Team.Add(new TeamMember { UserId = editor.UserId, Email = editor.Email, RoleId = 3 });
                projectId = project.Id;
            }
            MainPage page = site.Start("ShowDashboard=true");
            Run.SignIn(page, "hanna", "secret1");
            Wait(() => ((MainPageViewModel)page.DataContext).EditorMainPageViewModel.AccountViewModel.UserName == "hanna");
            // The sign-in's own work (the project it opens) ends first.
            Settle();

            ChatHubProxy other = HubFactory.Create();
            ConnectedEventArgs otherSaw = null;
            other.Connected += (s, e) => otherSaw = e;
            other.Start().Wait();
            other.ConnectToProject("olaf", projectId.ToString()).Wait();
            try
            {
                CollaborationCommon.StartColaboration(projectId);
                Assert.True(CollaborationCommon.CollaborationStarted);

                TeamUser member = Wait(() => CollaborationCommon.TeamList.SingleOrDefault());
                Assert.Equal(new { UserId = owner.UserId, UserName = "olaf", RoleId = 2 }, new { member.UserId, member.UserName, member.RoleId });
                Wait(() => otherSaw);
                Assert.Equal(new { UserName = "hanna", ProjectId = projectId.ToString() }, new { otherSaw.UserName, otherSaw.ProjectId });

                other.Stop();
                Wait(() => CollaborationCommon.TeamList.Count == 0);
            }
            finally
            {
                if (CollaborationCommon.CollaborationStarted)
                    CollaborationCommon.FinishColaboration();
                Settle();
            }
        }

        /// <summary>Runs the program's dispatcher until it has had nothing to do for half a second.</summary>
        internal static void Settle()
        {
            var idle = Stopwatch.StartNew();
            while (idle.ElapsedMilliseconds < 500)
                if (PluginHostSettings.RunDispatcher() > 0)
                    idle.Restart();
                else
                    Thread.Sleep(10);
        }
    }
}
