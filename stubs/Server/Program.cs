// Stand-in for the program's web site, the server the client is loaded from and talks to: the RIA domain service, the
// .asmx/.svc services and the handlers the client calls, answered from an in-memory store for the run, files
// in a data folder, mail kept in an outbox printed to the console. Each area of the site has its own file (Accounts.cs,
// ...): its part of the Store, its domain operations, its SOAP services and its handlers, registered below.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using SoapCore;

namespace Server
{
    public static class Program
    {
        /// <summary>
        /// Arguments are key=value: urls (where it listens, default http://localhost:5080), data (the folder for the
        /// files, default a folder under the temp folder).
        /// </summary>
        public static int Main(string[] args)
        {
            WebApplication app = Create(args);
            app.Start();
            Console.WriteLine("TeldeRex server: listening on " + string.Join(", ", app.Urls) + ", data in " + app.Services.GetRequiredService<Store>().DataFolder);
            Console.WriteLine("Start the program with: dotnet run --project stubs/PluginHost -- source=" + LocalAddress(app) + "ClientBin/TeldeRex.xap");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>The site, ready to start, with the services and handlers of each area.</summary>
        public static WebApplication Create(params string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            if (builder.Configuration["urls"] == null)
                builder.WebHost.UseUrls("http://localhost:5080");
            string dataFolder = builder.Configuration["data"] ?? Path.Combine(Path.GetTempPath(), "TeldeRexServer");
            builder.Services.AddSingleton(new Store(dataFolder));
            builder.Services.AddSingleton<Outbox>();
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<AuthenticationService>();
            builder.Services.AddSingleton<AuthenticationHelperService>();
            builder.Services.AddSingleton<ProjectSharingService>();
            builder.Services.AddSingleton<TeldeRexFTPService>();
            builder.Services.AddSingleton<OfficeGenerationService>();
            builder.Services.AddSingleton<ChatHub>();

            WebApplication app = builder.Build();
            IEndpointRouteBuilder endpoints = app;
            endpoints.UseSoapEndpoint<AuthenticationService>("/Services/AuthenticationService.asmx", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            endpoints.UseSoapEndpoint<AuthenticationHelperService>("/Services/AuthenticationHelperService.asmx", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            endpoints.UseSoapEndpoint<ProjectSharingService>("/Services/ProjectSharingService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            endpoints.UseSoapEndpoint<TeldeRexFTPService>("/Services/TeldeRexFTPService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            endpoints.UseSoapEndpoint<OfficeGenerationService>("/Services/OfficeGenerationService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            DomainService.Map(app);
            Accounts.Map(app);
            Files.Map(app);
            Plans.Map(app);
            ChatHub.Map(app);
            Statistics.Map(app);
            return app;
        }

        /// <summary>The started site's address on this machine, as http://localhost:port/.</summary>
        public static string LocalAddress(WebApplication app)
        {
            foreach (string url in app.Urls)
                return "http://localhost:" + new Uri(url).Port + "/";
            return null;
        }
    }
}
