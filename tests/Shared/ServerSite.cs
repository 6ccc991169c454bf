using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Server;

namespace TeldeRex.Tests.Shared
{
    /// <summary>
    /// The replacement server (stubs/Server) started in this process on a free port of this machine, with a data folder
    /// of its own; the application is loaded from it at Source.
    /// </summary>
    public sealed class ServerSite : IDisposable
    {
        public readonly WebApplication App;
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "TeldeRexServer.Tests." + Guid.NewGuid().ToString("N"));

        public ServerSite()
        {
            App = Server.Program.Create("urls=http://127.0.0.1:0", "data=" + DataFolder);
            App.StartAsync().Wait();
            Address = Server.Program.LocalAddress(App);
        }

        /// <summary>http://localhost:port/</summary>
        public string Address { get; private set; }

        /// <summary>The address the application is loaded from.</summary>
        public string Source
        {
            get { return Address + "ClientBin/TeldeRex.xap"; }
        }

        public Store Store
        {
            get { return App.Services.GetRequiredService<Store>(); }
        }

        public Outbox Outbox
        {
            get { return App.Services.GetRequiredService<Outbox>(); }
        }

        public void Dispose()
        {
            App.StopAsync().Wait();
            Directory.Delete(DataFolder, true);
        }
    }
}
