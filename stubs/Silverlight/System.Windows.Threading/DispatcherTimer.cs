// Stand-in for Silverlight's DispatcherTimer: ticks are run by the host's loop (PluginHostSettings.RunDispatcher) when due.
using System.Collections.Generic;
using System.Diagnostics;

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        private static readonly List<DispatcherTimer> running = new List<DispatcherTimer>();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private TimeSpan due;

        /// <summary>
        /// Any TimeSpan is accepted here, including a negative one, while Silverlight's Interval
        /// setter throws ArgumentOutOfRangeException for a negative interval.
        /// </summary>
        public TimeSpan Interval { get; set; }

        public bool IsEnabled { get { lock (running) return running.Contains(this); } }

        public event EventHandler Tick;

        public void Start()
        {
            lock (running)
            {
                due = clock.Elapsed + Interval;
                if (!running.Contains(this)) running.Add(this);
            }
        }

        public void Stop()
        {
            lock (running) running.Remove(this);
        }

        /// <summary>Runs the Tick of every started timer whose interval has passed; returns how many ticked.</summary>
        internal static int RunDue()
        {
            List<DispatcherTimer> dueNow = new List<DispatcherTimer>();
            lock (running)
            {
                TimeSpan now = clock.Elapsed;
                foreach (DispatcherTimer t in running)
                {
                    if (t.due <= now)
                    {
                        dueNow.Add(t);
                        t.due = now + t.Interval;
                    }
                }
            }
            foreach (DispatcherTimer t in dueNow)
            {
                if (!t.IsEnabled || t.Tick == null) continue;
                try
                {
                    t.Tick(t, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    if (!PluginHostSettings.ReportUnhandledException(e)) throw;
                }
            }
            return dueNow.Count;
        }
    }
}
