/*
 * Checks that a package under /ClientBin/ on port 8080 makes HubFactory.Create aim at the site
 * root plus signalr/.
 */
using System;
using System.Windows;
using SignalRProxies;
using Xunit;

namespace SignalRProxies.Tests
{
    public class HubFactoryTests
    {
        [Fact]
        public void Create_AimsAtTheSiteRootOfThePackage()
        {
            Application application = Application.Current ?? new Application();
            application.Host.Source = new Uri("http://localhost:8080/ClientBin/TeldeRex.xap");

            ChatHubProxy proxy = HubFactory.Create();

            Assert.Equal("http://localhost:8080/signalr/", proxy.Connection.Url);
        }
    }
}
