// Stand-in for Silverlight's DispatcherSynchronizationContext: posts to a Dispatcher.
using System.Threading;

namespace System.Windows.Threading
{
    public class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher dispatcher;

        public DispatcherSynchronizationContext() : this(Deployment.Current.Dispatcher)
        {
        }

        public DispatcherSynchronizationContext(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            dispatcher.BeginInvoke(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (dispatcher.CheckAccess())
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                dispatcher.BeginInvoke(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }
    }
}
