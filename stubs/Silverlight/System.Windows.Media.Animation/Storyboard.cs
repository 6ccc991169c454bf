// Stand-in for Silverlight's Storyboard: Begin "plays" at once (targets take their end values, Completed is raised unless it
// repeats forever); Stop puts back the values the storyboard replaced.
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace System.Windows.Media.Animation
{
    [ContentProperty("Children")]
    public sealed class Storyboard : TimelineGroup
    {
        public static readonly DependencyProperty TargetNameProperty = DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), new PropertyMetadata(null));
        public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), new PropertyMetadata(null));

        private static readonly DependencyProperty TargetProperty = DependencyProperty.RegisterAttached("Target", typeof(DependencyObject), typeof(Storyboard), new PropertyMetadata(null));

        private readonly List<Action> undo = new List<Action>();
        private ClockState state = ClockState.Stopped;

        /// <summary>The names of the XAML the storyboard was read from (TargetName is looked up here).</summary>
        internal IDictionary<string, object> NameScope { get; set; }

        public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.SetValue(TargetProperty, target); }
        public static DependencyObject GetTarget(Timeline timeline) { return (DependencyObject)timeline.GetValue(TargetProperty); }
        public static void SetTargetName(Timeline element, string name) { element.SetValue(TargetNameProperty, name); }
        public static string GetTargetName(Timeline element) { return (string)element.GetValue(TargetNameProperty); }
        public static void SetTargetProperty(Timeline element, PropertyPath path) { element.SetValue(TargetPropertyProperty, path); }
        public static PropertyPath GetTargetProperty(Timeline element) { return (PropertyPath)element.GetValue(TargetPropertyProperty); }

        public void Begin()
        {
            Stop();
            state = ClockState.Filling;
            bool forever = RepeatBehavior.IsForever;
            foreach (Timeline child in Children)
            {
                forever |= child.RepeatBehavior.IsForever;
                if (child.AutoReverse || child.FillBehavior == FillBehavior.Stop) continue;
                Apply(child);
            }
            if (forever)
            {
                state = ClockState.Active;
                return;
            }
            foreach (Timeline child in Children) child.RaiseCompleted();
            RaiseCompleted();
        }

        public void Stop()
        {
            for (int i = undo.Count - 1; i >= 0; i--) undo[i]();
            undo.Clear();
            state = ClockState.Stopped;
        }

        /// <summary>
        /// Pause, Resume, Seek, SeekAlignedToLastTick and SkipToFill do nothing in this stub,
        /// unlike Silverlight, where they act on the storyboard's running clock. The state and the
        /// target values stay as Begin or Stop left them.
        /// </summary>
        public void Pause() { }

        public void Resume() { }

        public void Seek(TimeSpan offset) { }

        public void SeekAlignedToLastTick(TimeSpan offset) { }

        public void SkipToFill() { }

        public ClockState GetCurrentState() { return state; }

        /// <summary>
        /// Always zero in this stub, unlike Silverlight, which reports how far the storyboard has
        /// run.
        /// </summary>
        public TimeSpan GetCurrentTime() { return TimeSpan.Zero; }

        private void Apply(Timeline child)
        {
            DependencyObject target = GetTarget(child) ?? GetTarget(this);
            string name = GetTargetName(child) ?? GetTargetName(this);
            if (target == null && name != null)
            {
                object found;
                if (NameScope != null && NameScope.TryGetValue(name, out found)) target = found as DependencyObject;
            }
            PropertyPath path = GetTargetProperty(child) ?? GetTargetProperty(this);
            // A timeline whose target or property cannot be found is skipped here without an
            // error, and so is any path step below that resolves to null. Silverlight's Begin
            // throws an InvalidOperationException when a TargetName or TargetProperty cannot be
            // resolved.
            if (target == null || path == null) return;
            object owner = target;
            string[] parts = SplitPath(path.Path);
            for (int i = 0; i < parts.Length - 1 && owner != null; i++) owner = Get(owner, parts[i]);
            if (owner == null || parts.Length == 0) return;
            string last = parts[parts.Length - 1];
            object current = Get(owner, last);
            object end = child.EndValue(current);
            if (end == DependencyProperty.UnsetValue) return;
            Set(owner, last, end);
            object keep = owner;
            undo.Add(() => Set(keep, last, current));
        }

        /// <summary>"(UIElement.RenderTransform).(CompositeTransform.TranslateX)" gives RenderTransform, TranslateX.</summary>
        private static string[] SplitPath(string path)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= path.Length; i++)
            {
                if (i < path.Length && path[i] == '(') depth++;
                else if (i < path.Length && path[i] == ')') depth--;
                else if (i == path.Length || (path[i] == '.' && depth == 0))
                {
                    string p = path.Substring(start, i - start).Trim().Trim('(', ')');
                    if (p.Contains(".")) p = p.Substring(p.LastIndexOf('.') + 1);
                    if (p.Length > 0) parts.Add(p);
                    start = i + 1;
                }
            }
            return parts.ToArray();
        }

        private static object Get(object owner, string name)
        {
            var d = owner as DependencyObject;
            DependencyProperty dp = d != null ? DependencyProperty.FromName(owner.GetType(), name) : null;
            if (dp != null) return d.GetValue(dp);
            PropertyInfo p = owner.GetType().GetProperty(name);
            return p != null ? p.GetValue(owner, null) : null;
        }

        private static void Set(object owner, string name, object value)
        {
            var d = owner as DependencyObject;
            DependencyProperty dp = d != null ? DependencyProperty.FromName(owner.GetType(), name) : null;
            Type type = dp != null ? dp.PropertyType : owner.GetType().GetProperty(name) != null ? owner.GetType().GetProperty(name).PropertyType : null;
            if (type == null) return;
            if (value is string) value = XamlValues.Convert((string)value, type, null);
            if (dp != null) d.SetValue(dp, value);
            else owner.GetType().GetProperty(name).SetValue(owner, XamlValues.Coerce(value, type), null);
        }
    }

}
