// Stand-in for the plug-in's layout pass: no real measuring. A change that invalidates layout queues one pass on the
// dispatcher (later changes join the pending one); the pass raises LayoutUpdated on every element that has a handler.
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    internal static class LayoutManager
    {
        private static readonly List<WeakReference<FrameworkElement>> subscribers = new List<WeakReference<FrameworkElement>>();
        private static readonly object sync = new object();
        private static Dispatcher pending;

        /// <summary>Remembers an element whose LayoutUpdated got its first handler.</summary>
        internal static void Subscribe(FrameworkElement element)
        {
            lock (sync)
            {
                FrameworkElement e;
                if (!subscribers.Exists(w => w.TryGetTarget(out e) && e == element)) subscribers.Add(new WeakReference<FrameworkElement>(element));
            }
        }

        /// <summary>Queues a layout pass on the dispatcher unless one is already waiting there.</summary>
        internal static void Invalidate()
        {
            Dispatcher dispatcher = DependencyObject.MainDispatcher;
            lock (sync)
            {
                if (pending == dispatcher) return;
                pending = dispatcher;
            }
            dispatcher.BeginInvoke(() =>
            {
                lock (sync)
                {
                    if (pending != dispatcher) return;
                }
                RunPass();
            });
        }

        /// <summary>The pass: LayoutUpdated on each element that still has handlers; a pass queued before is then done.</summary>
        internal static void RunPass()
        {
            var elements = new List<FrameworkElement>();
            lock (sync)
            {
                pending = null;
                subscribers.RemoveAll(w =>
                {
                    FrameworkElement e;
                    if (!w.TryGetTarget(out e) || !e.HasLayoutUpdatedHandlers) return true;
                    elements.Add(e);
                    return false;
                });
            }
            foreach (FrameworkElement e in elements) e.RaiseLayoutUpdated();
        }
    }
}
