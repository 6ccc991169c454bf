// Stand-in for the Silverlight browser plug-in's part of a start: takes the address the application was loaded from, its init
// parameters and the hosting page (cookies, query string) from the command line, creates TeldeRex.App, raises Startup, runs the
// dispatcher loop (queued work and timers) until Ctrl+C or the given time, raises Exit, and prints what the run left.
// The application's own checks (host, payment, plan limits) run as they would in the browser; nothing here passes them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using TeldeRex.Logger.Target;

namespace PluginHost
{
    public static class Program
    {
        public const string DefaultSource = "http://localhost/ClientBin/TeldeRex.xap";

        /// <summary>
        /// Arguments are key=value: source (the application's address), cookies ("a=1; b=2"), query ("a=1&amp;b=2"),
        /// seconds (how long the loop runs; 0 runs until Ctrl+C), log (how many log lines to print), updateAvailable (true:
        /// the update check finds a newer version), quota (the isolated store's quota in MB); any other key is an init
        /// parameter (projectTemplate, balsamicUrl, bgUrl, TemplateGallery, ShowDashboard).
        /// </summary>
        public static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        public static int Run(string[] args, TextWriter output)
        {
            var initParams = new Dictionary<string, string>();
            string source = DefaultSource;
            double seconds = 10;
            int logLines = 10;

            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (eq <= 0)
                {
                    output.WriteLine("Ignored argument (not key=value): " + arg);
                    continue;
                }
                string key = arg.Substring(0, eq), value = arg.Substring(eq + 1);
                switch (key)
                {
                    case "source": source = value; break;
                    case "cookies": PluginHostSettings.Cookies = value; break;
                    case "query": PluginHostSettings.QueryString = ParseQuery(value); break;
                    case "seconds": seconds = double.Parse(value, System.Globalization.CultureInfo.InvariantCulture); break;
                    case "log": logLines = int.Parse(value); break;
                    case "updateAvailable": PluginHostSettings.UpdateAvailable = bool.Parse(value); break;
                    case "quota": PluginHostSettings.IsolatedStorageQuota = long.Parse(value) * 1024 * 1024; break;
                    default: initParams[key] = value; break;
                }
            }

            // The plug-in runs the application on one thread: its dispatcher's, where awaited work comes back to.
            SynchronizationContext hostContext = SynchronizationContext.Current;
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());

            long logStart = LogLength();
            var stop = new ManualResetEventSlim();
            ConsoleCancelEventHandler cancel = (s, e) => { e.Cancel = true; stop.Set(); };
            Console.CancelKeyPress += cancel;
            int result = 0;
            Application app = null;
            try
            {
                app = new TeldeRex.App();
                app.Host.Source = new Uri(source, UriKind.Absolute);
                Run(() => PluginHostSettings.Start(app, initParams));

                var clock = Stopwatch.StartNew();
                while (!stop.IsSet && (seconds <= 0 || clock.Elapsed.TotalSeconds < seconds))
                {
                    if (PluginHostSettings.RunDispatcher() == 0)
                    {
                        stop.Wait(10);
                    }
                }

                Run(() => PluginHostSettings.Stop(app));
                // Work queued at Exit runs, and what the App sent to the server (its saves) gets there before the process ends.
                // A request ends through the dispatcher, so the queue runs on every pass; the loop ends when none was in flight
                // before the pass and the pass ran nothing.
                while (true)
                {
                    int inFlight = PluginHostSettings.RequestsInFlight;
                    if (PluginHostSettings.RunDispatcher() > 0)
                    {
                        continue;
                    }
                    if (inFlight == 0)
                    {
                        break;
                    }
                    Thread.Sleep(10);
                }
            }
            catch (Exception e)
            {
                // As in the plug-in, an exception no UnhandledException handler took ends the application.
                output.WriteLine("The application stopped: " + e);
                result = 1;
            }
            finally
            {
                Console.CancelKeyPress -= cancel;
                SynchronizationContext.SetSynchronizationContext(hostContext);
            }

            Print(app, source, logStart, logLines, output);
            return result;
        }

        /// <summary>Work the plug-in calls into the application: an exception goes to Application.UnhandledException first.</summary>
        private static void Run(Action work)
        {
            try
            {
                work();
            }
            catch (Exception e)
            {
                if (!PluginHostSettings.ReportUnhandledException(e)) throw;
            }
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            var values = new Dictionary<string, string>();
            foreach (string pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                values[eq < 0 ? pair : pair.Substring(0, eq)] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return values;
        }

        private static void Print(Application app, string source, long logStart, int logLines, TextWriter output)
        {
            UIElement root = app != null ? app.RootVisual : null;
            Frame frame = root != null ? FindFrame(root) : null;
            output.WriteLine("Host: " + source);
            output.WriteLine("Root visual: " + (root != null ? root.GetType().FullName : "none"));
            output.WriteLine("Page shown: " + (frame == null || frame.Content == null ? "none" : frame.Content.GetType().FullName + " (" + frame.CurrentSource + ")"));
            output.WriteLine("Cookies: " + PluginHostSettings.Cookies);
            List<string> lines = ReadLog(logStart);
            output.WriteLine("Log, last " + Math.Min(logLines, lines.Count) + " of " + lines.Count + " lines of this run (" + IsolatedStorageTarget.DefaultFileName + " in the isolated store):");
            foreach (string line in lines.Skip(Math.Max(0, lines.Count - logLines)))
            {
                output.WriteLine("  " + line);
            }
        }

        private static Frame FindFrame(DependencyObject element)
        {
            var frame = element as Frame;
            if (frame != null) return frame;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                frame = FindFrame(VisualTreeHelper.GetChild(element, i));
                if (frame != null) return frame;
            }
            return null;
        }

        private static long LogLength()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!store.FileExists(IsolatedStorageTarget.DefaultFileName)) return 0;
                using (var stream = store.OpenFile(IsolatedStorageTarget.DefaultFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return stream.Length;
                }
            }
        }

        /// <summary>The lines the application's log target wrote to its file since the given length.</summary>
        private static List<string> ReadLog(long from)
        {
            var lines = new List<string>();
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!store.FileExists(IsolatedStorageTarget.DefaultFileName)) return lines;
                using (var stream = store.OpenFile(IsolatedStorageTarget.DefaultFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    stream.Seek(Math.Min(from, stream.Length), SeekOrigin.Begin);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        lines.Add(line);
                    }
                }
            }
            return lines;
        }
    }
}
