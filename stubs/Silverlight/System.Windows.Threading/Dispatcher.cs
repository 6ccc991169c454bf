// Stand-in for the Silverlight Dispatcher: work queued here runs when the host (stubs/PluginHost or a test) pumps the loop.
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly object sync = new object();
        private Thread thread;

        public Dispatcher()
        {
            thread = Thread.CurrentThread;
        }

        /// <summary>The thread that pumps this dispatcher; set by the host that runs the loop.</summary>
        public Thread Thread
        {
            get { return thread; }
            set { thread = value; }
        }

        public bool CheckAccess()
        {
            return Thread.CurrentThread == thread;
        }

        public DispatcherOperation BeginInvoke(Action a)
        {
            lock (sync) queue.Enqueue(a);
            return new DispatcherOperation();
        }

        public DispatcherOperation BeginInvoke(Delegate d, params object[] args)
        {
            return BeginInvoke(() => d.DynamicInvoke(args));
        }

        /// <summary>Runs queued work until the queue is empty; returns how many items ran.</summary>
        public int ProcessQueue()
        {
            int count = 0;
            while (true)
            {
                Action next;
                lock (sync)
                {
                    if (queue.Count == 0) return count;
                    next = queue.Dequeue();
                }
                try
                {
                    next();
                }
                catch (Exception e)
                {
                    // As in the plug-in: an exception in queued work goes to Application.UnhandledException; unhandled, it ends the run.
                    if (!PluginHostSettings.ReportUnhandledException(e)) throw;
                }
                count++;
            }
        }

        public bool HasPendingWork
        {
            get { lock (sync) return queue.Count > 0; }
        }
    }

    public class DispatcherOperation
    {
    }
}
