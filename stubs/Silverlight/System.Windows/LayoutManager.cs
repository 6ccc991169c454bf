// Stand-in for the plug-in's layout pass: no real measuring, but an element joining a Canvas or a list without a set size
// takes the size its content wants. A change that invalidates layout queues one pass on the dispatcher (later changes
// join the pending one); the pass measures and arranges again each element whose measure was invalidated (and the
// parent of each element that joined), then raises LayoutUpdated on every element that has a handler, then Loaded on
// the elements that joined the running root's tree.
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    internal static class LayoutManager
    {
        private static readonly List<WeakReference<FrameworkElement>> subscribers = new List<WeakReference<FrameworkElement>>();
        private static readonly List<FrameworkElement> joined = new List<FrameworkElement>();
        private static readonly List<FrameworkElement> invalid = new List<FrameworkElement>();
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

        /// <summary>Queues the pass that then raises Loaded on an element that has joined the running root's tree.</summary>
        internal static void LoadAfterPass(FrameworkElement element)
        {
            lock (sync) joined.Add(element);
            Invalidate(element.VisualParent as FrameworkElement ?? element);
        }

        /// <summary>Queues a layout pass on the dispatcher, unless one is already waiting there, that measures and arranges
        /// the element again.</summary>
        internal static void Invalidate(FrameworkElement element)
        {
            Dispatcher dispatcher = DependencyObject.MainDispatcher;
            lock (sync)
            {
                if (!invalid.Contains(element)) invalid.Add(element);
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

        /// <summary>The pass: the invalidated elements still in the tree measured and arranged again, LayoutUpdated on each
        /// element that still has handlers, then Loaded on the elements that joined the tree since the last pass; a pass
        /// queued before is then done.</summary>
        internal static void RunPass()
        {
            var elements = new List<FrameworkElement>();
            FrameworkElement[] loaded, layout;
            lock (sync)
            {
                pending = null;
                loaded = joined.ToArray();
                joined.Clear();
                layout = invalid.ToArray();
                invalid.Clear();
                subscribers.RemoveAll(w =>
                {
                    FrameworkElement e;
                    if (!w.TryGetTarget(out e) || !e.HasLayoutUpdatedHandlers) return true;
                    elements.Add(e);
                    return false;
                });
            }
            foreach (FrameworkElement e in layout) if (e.IsLoaded) e.Relayout();
            foreach (FrameworkElement e in loaded) SizeOnCanvas(e);
            foreach (FrameworkElement e in elements) e.RaiseLayoutUpdated();
            foreach (FrameworkElement e in loaded) e.RaiseLoaded();
        }

        /// <summary>An element without a set size on a Canvas, or an item of a list, takes the size its content wants.</summary>
        private static void SizeOnCanvas(FrameworkElement e)
        {
            if (!(e.VisualParent is Controls.Canvas || e.VisualParent is Controls.ItemsControl) || !(double.IsNaN(e.Width) || double.IsNaN(e.Height))) return;
            SizingOnCanvas = true;
            e.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            SizingOnCanvas = false;
            e.Arrange(new Rect(0, 0, e.DesiredSize.Width, e.DesiredSize.Height));
        }

        /// <summary>True while SizeOnCanvas measures an element.</summary>
        [ThreadStatic] internal static bool SizingOnCanvas;
    }
}
