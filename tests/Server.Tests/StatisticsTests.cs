/*
 * Checks that a started program's tracker posts a package with the initialize-application event to
 * the shared server after sign-in. Packages parses every stored statistics body as XML under the
 * store's lock. The test counts the packages before start, so only newer ones are examined.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Common;
using Common.Helpers;
using TeldeRex;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.ViewModel;
using Xunit;
using static TeldeRex.Tests.Shared.ServerSite;

namespace Server.Tests
{
    /// <summary>The usage statistics of a run, as the program's tracker posts them to the server's statistics handler.</summary>
    [Collection("Server")]
    public class StatisticsTests
    {
        private readonly ServerSite site;

        public StatisticsTests(ServerSite site)
        {
            this.site = site;
            site.NewStore();
        }

        [Fact]
        public void TheStatisticsPackagesOfARun_ArriveAtTheServer_WithTheSignInEvent()
        {
            Run.AddUser(site, "ines", "secret1");
            int before = Packages().Count;

            MainPage page = site.Start("ShowDashboard=true");
            Wait(() => Packages().Count > before);
            // The tracker's first posts (the settings, then the events asked for) end first.
            var quiet = Stopwatch.StartNew();
            // Waits for one full second in which the dispatcher ran no work and no package
            // arrived. Any activity restarts the clock, so sign-in happens only after the
            // tracker's opening posts.
            for (int count = Packages().Count; quiet.ElapsedMilliseconds < 1000; Thread.Sleep(10))
                if (PluginHostSettings.RunDispatcher() > 0 || Packages().Count != count)
                {
                    count = Packages().Count;
                    quiet.Restart();
                }
            Run.SignIn(page, "ines", "secret1");

            // Skips the older packages and waits for one holding the initialize event. Its name
            // must be the product package, and its settings must allow collecting.
            XElement package = Wait(() => Packages().Skip(before).FirstOrDefault(p => p.Elements("event")
                .Any(e => (string)e.Attribute("name") == SoftwareStatisticsServiceConstants.InitializeApplicationEventNane)));
            Assert.Equal(SoftwareStatisticsServiceConstants.ProductPackage, (string)package.Attribute("name"));
            Assert.Contains("collect_data=1", (string)package.Attribute("settings"));
            HubTests.Settle();
        }

        private List<XElement> Packages()
        {
            // Returns a snapshot: the bodies are parsed under the lock, and the caller gets its
            // own list.
            lock (site.Store)
                return site.Store.StatisticsPackages.Select(XElement.Parse).ToList();
        }
    }
}
