/*
 * Runs SoftwareStatisticsTracker against StatServer, a local HTTP listener that keeps every posted
 * body and answers each by its zero-based index. The test thread stands in for the dispatcher's
 * thread. WaitFor pumps its queue until the handler attached in Start has collected the expected
 * number of posts. Each instance points isolated storage at a fresh temp folder and clears the
 * tracker's folder there. That way events left by one tracker reach only the second tracker of the
 * same test. The tests check a package's XML, events carried over to the next run, and a failed
 * post keeping its events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows;
using System.Xml.Linq;
using StatService;
using Xunit;

namespace StatService.Tests
{
    /// <summary>
    /// The tracker as SoftwareStatisticsService drives it, against a statistics server on 127.0.0.1.
    /// The test thread plays the UI thread: it pumps the dispatcher while it waits.
    /// </summary>
    public class SoftwareStatisticsTrackerTests : IDisposable
    {
        private const string TrackerFolder = "StatService";

        public SoftwareStatisticsTrackerTests()
        {
            if (Application.Current == null)
                new Application();
            // Makes this thread the dispatcher's, so work the tracker queues runs when WaitFor
            // calls ProcessQueue.
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            // A store of its own: the test projects run at once, and a program started by another one writes its events too.
            PluginHostSettings.IsolatedStorageFolder = Path.Combine(Path.GetTempPath(), "StatService.Tests." + Guid.NewGuid().ToString("N"));
            ClearStorage();
        }

        public void Dispose()
        {
            ClearStorage();
            // After clearing the tracker's files, the whole temp folder is removed recursively.
            Directory.Delete(PluginHostSettings.IsolatedStorageFolder, true);
        }

        [Fact]
        public void Events_AreStored_AndPostedAsOnePackage_AlsoByTheNextRun()
        {
            // Every post gets a reply that turns both collecting and sending on.
            using (var server = new StatServer(n => "collect_data=1,send_data=1"))
            {
                var sent = new List<TrackerEventDataSentEventArgs>();
                SoftwareStatisticsTracker first = Start(server, sent);
                // The first post asks for the settings; the server asks for the events at once.
                WaitFor(sent, 2);

                var export = new SoftwareStatisticsEvent("export", DateTime.Now);
                export.AddParam("format", "png");
                export.AddParam("screens", 3);
                first.AddCustomEvent(export);
                WaitFor(sent, 3);

                // Bodies[2] is the third post, the one that followed the export event.
                XElement package = XElement.Parse(server.Bodies[2]);
                Assert.Equal("key", (string)package.Attribute("product"));
                Assert.Equal("package", (string)package.Attribute("name"));
                XElement e = Assert.Single(package.Elements("event"));
                Assert.Equal("export", (string)e.Attribute("name"));
                Assert.Equal(first.InstallationKey, (string)e.Attribute("installation"));
                Assert.Equal(first.ExecutionKey, (string)e.Attribute("execution"));
                // Params renders each param as name:type:value, so the string param shows as Text
                // and the integer as Numeric.
                Assert.Equal(new[] { "format:Text:png", "screens:Numeric:3" }, Params(e));
                Assert.All(sent, s => Assert.Null(s.ErrorText));
                // The exception is reported before Dispose, and it must turn up as an event in the
                // next run's package.
                PluginHostSettings.ReportUnhandledException(new InvalidOperationException("boom"));
                first.Dispose();

                // The next run reads back what the first left in isolated storage.
                SoftwareStatisticsTracker second = Start(server, sent);
                // Five posts in all: three from the first tracker and two from the second.
                WaitFor(sent, 5);
                package = XElement.Parse(server.Bodies[4]);
                Assert.Equal(new[] { "app-failure", "app-finish", "app-start" }, package.Elements("event").Select(x => (string)x.Attribute("name")));
                XElement failure = package.Elements("event").First();
                // The failure event's ord attribute is int.MaxValue.
                Assert.Equal(int.MaxValue.ToString(), (string)failure.Attribute("ord"));
                Assert.Equal(new[] { "System.InvalidOperationException:Error:boom" }, Params(failure));
                XElement finish = package.Elements("event").ElementAt(1);
                XElement start = package.Elements("event").Last();
                Assert.Equal(first.ExecutionKey, (string)finish.Attribute("execution"));
                Assert.NotNull(finish.Attribute("value"));
                Assert.Equal(second.ExecutionKey, (string)start.Attribute("execution"));
                // The installation key survives the restart, while each run has its own execution
                // key.
                Assert.Equal(first.InstallationKey, second.InstallationKey);
                Assert.StartsWith("app-version::", Params(start).First());
                second.Dispose();
            }
        }

        [Fact]
        public void FailedPost_KeepsTheEvents_ForTheNextPost()
        {
            // Only the post with index 2 gets status 500; every other post succeeds.
            using (var server = new StatServer(n => n == 2 ? null : "collect_data=1,send_data=1"))
            {
                var sent = new List<TrackerEventDataSentEventArgs>();
                SoftwareStatisticsTracker tracker = Start(server, sent);
                WaitFor(sent, 2);

                var failed = new SoftwareStatisticsEvent("save", DateTime.Now);
                failed.AddLog("log", "saving");
                failed.AddException("System.IO.IOException", "disk full");
                tracker.AddCustomEvent(failed);
                WaitFor(sent, 3);
                // The third post, the one the server fails, reports StatHttpError.
                Assert.Contains("StatHttpError", sent[2].ErrorText);

                tracker.AddCustomEvent(new SoftwareStatisticsEvent("retry", DateTime.Now));
                WaitFor(sent, 4);
                Assert.Null(sent[3].ErrorText);
                XElement package = XElement.Parse(sent[3].EventDataXml);
                // The fourth post carries the failed save event and the new retry event, in that
                // order.
                Assert.Equal(new[] { "save", "retry" }, package.Elements("event").Select(x => (string)x.Attribute("name")));
                // AddLog gives a param of type Log, and AddException gives one of type Error named
                // after the exception type.
                Assert.Equal(new[] { "log:Log:saving", "System.IO.IOException:Error:disk full" }, Params(package.Elements("event").First()));
                tracker.Dispose();
            }
        }

        private static SoftwareStatisticsTracker Start(StatServer server, List<TrackerEventDataSentEventArgs> sent)
        {
            // ServerUrl is set at construction, and the two keys are set between BeginInit and
            // EndInit.
            var tracker = new SoftwareStatisticsTracker { ServerUrl = server.Url };
            // The handler and WaitFor both take the list's lock, so posts reported from any thread
            // are seen consistently.
            tracker.TrackerEventDataSentEvent += (s, e) => { lock (sent) sent.Add(e); };
            tracker.BeginInit();
            tracker.ProductKey = "key";
            tracker.ProductPackage = "package";
            tracker.EndInit();
            return tracker;
        }

        private static IEnumerable<string> Params(XElement e)
        {
            // The name and value attributes are read with .Value, which throws if either is
            // missing. A missing type attribute gives an empty string.
            return e.Elements("param").Select(p => p.Attribute("name").Value + ":" + (string)p.Attribute("type") + ":" + p.Attribute("value").Value);
        }

        /// <summary>
        /// Pumps the dispatcher until <paramref name="count"/> posts were reported, at most 10 s.
        /// </summary>
        private static void WaitFor(List<TrackerEventDataSentEventArgs> sent, int count)
        {
            // The deadline is ten seconds from now.
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (true)
            {
                // Runs whatever the dispatcher queued for this thread on each turn.
                Deployment.Current.Dispatcher.ProcessQueue();
                lock (sent)
                    if (sent.Count >= count)
                        break;
                // Fails with the number of posts seen once the deadline has passed.
                Assert.True(DateTime.UtcNow < end, "posts reported: " + sent.Count + " of " + count);
                Thread.Sleep(5);
            }
            // After the count is reached, the method waits 50 ms and then requires the exact
            // count, so an extra post also fails the test.
            Thread.Sleep(50);
            lock (sent)
                Assert.Equal(count, sent.Count);
        }

        private static void ClearStorage()
        {
            using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // A store without the tracker's folder has nothing to clear.
                if (!storage.DirectoryExists(TrackerFolder))
                    return;
                // GetFileNames returns bare file names, so the folder is added again before each
                // delete.
                foreach (string file in storage.GetFileNames(Path.Combine(TrackerFolder, "*")))
                    storage.DeleteFile(Path.Combine(TrackerFolder, file));
            }
        }

        /// <summary>
        /// Statistics server on 127.0.0.1: answers post n with reply(n), or with status 500 when
        /// that is null.
        /// </summary>
        private sealed class StatServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly Func<int, string> reply;
            public readonly List<string> Bodies = new List<string>();

            public StatServer(Func<int, string> reply)
            {
                this.reply = reply;
                // Binding to port 0 lets the system pick a free port. The probe is stopped so the
                // listener can take that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/stat/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // A background thread, so it does not keep the test process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url { get; private set; }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        // Blocks until the next request arrives.
                        HttpListenerContext context = listener.GetContext();
                        int n;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            lock (Bodies)
                            {
                                Bodies.Add(reader.ReadToEnd());
                                // n is the zero-based index of the body just added, which is what
                                // reply receives.
                                n = Bodies.Count - 1;
                            }
                        string answer = reply(n);
                        // A null reply becomes status 500 with an empty body, and any other reply
                        // becomes status 200 with that text.
                        context.Response.StatusCode = answer == null ? 500 : 200;
                        byte[] data = System.Text.Encoding.UTF8.GetBytes(answer ?? string.Empty);
                        context.Response.OutputStream.Write(data, 0, data.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Dispose()
            {
                // Closing the listener makes the blocked GetContext throw one of the exceptions
                // caught in Serve, which ends its loop.
                listener.Close();
            }
        }
    }
}
