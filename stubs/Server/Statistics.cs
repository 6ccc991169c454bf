// Stand-in for the program's usage statistics service (Services/StatService.ashx): keeps each package the client's
// statistics tracker (013 SoftwareStatisticsTracker) posts, and answers the settings the tracker reads from it: no
// error, collect the events, send them, and no wait between posts, so the events of a run arrive as they happen.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Server
{
    public sealed partial class Store
    {
        /// <summary>The statistics packages posted, oldest first, as the tracker wrote them (a package element with its events).</summary>
        public readonly List<string> StatisticsPackages = new List<string>();
    }

    public static class Statistics
    {
        public const string Settings = "error_code=0,collect_data=1,send_data=1,wait_timeout=0";

        public static void Map(WebApplication app)
        {
            app.MapPost("/Services/StatService.ashx", async (HttpContext context, Store store) =>
            {
                string package;
                using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
                    package = await reader.ReadToEndAsync();
                lock (store)
                    store.StatisticsPackages.Add(package);
                return Results.Text(Settings);
            });
        }
    }
}
