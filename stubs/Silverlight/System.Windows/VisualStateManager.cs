// Stand-in for Silverlight's VisualStateManager: GoToState finds the state in the groups of the control's template root
// (or a UserControl's content root) and plays its storyboard at once (see Storyboard).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace System.Windows
{
    public class VisualStateManager : DependencyObject
    {
        public static readonly DependencyProperty VisualStateGroupsProperty = DependencyProperty.RegisterAttached("VisualStateGroups", typeof(IList), typeof(VisualStateManager), new PropertyMetadata(null));
        public static readonly DependencyProperty CustomVisualStateManagerProperty = DependencyProperty.RegisterAttached("CustomVisualStateManager", typeof(VisualStateManager), typeof(VisualStateManager), new PropertyMetadata(null));

        public static IList GetVisualStateGroups(FrameworkElement obj)
        {
            var groups = (IList)obj.GetValue(VisualStateGroupsProperty);
            if (groups == null)
            {
                groups = new ObservableCollection<VisualStateGroup>();
                obj.SetValue(VisualStateGroupsProperty, groups);
            }
            return groups;
        }

        public static VisualStateManager GetCustomVisualStateManager(FrameworkElement obj)
        {
            return (VisualStateManager)obj.GetValue(CustomVisualStateManagerProperty);
        }

        public static void SetCustomVisualStateManager(FrameworkElement obj, VisualStateManager value)
        {
            obj.SetValue(CustomVisualStateManagerProperty, value);
        }

        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            if (control == null) throw new ArgumentNullException("control");
            if (stateName == null) throw new ArgumentNullException("stateName");
            FrameworkElement root = control.TemplateRoot as FrameworkElement;
            var user = control as UserControl;
            if (root == null && user != null) root = user.Content as FrameworkElement;
            if (root == null) return false;
            var groups = (IList)root.GetValue(VisualStateGroupsProperty);
            if (groups == null) return false;
            foreach (VisualStateGroup group in groups)
            {
                foreach (VisualState state in group.States)
                {
                    if (state.Name != stateName) continue;
                    VisualStateManager custom = GetCustomVisualStateManager(root);
                    if (custom != null) return custom.GoToStateCore(control, root, stateName, group, state, useTransitions);
                    // useTransitions and the group's Transitions are never read. In Silverlight,
                    // when useTransitions is true, a matching VisualTransition or generated
                    // animation runs before the new state's storyboard.
                    group.GoTo(control, state);
                    return true;
                }
            }
            return false;
        }

        protected virtual bool GoToStateCore(Control control, FrameworkElement templateRoot, string stateName, VisualStateGroup group, VisualState state, bool useTransitions)
        {
            group.GoTo(control, state);
            return true;
        }
    }

    [ContentProperty("States")]
    public sealed class VisualStateGroup : DependencyObject
    {
        private readonly Collection<VisualState> states = new Collection<VisualState>();
        private readonly Collection<VisualTransition> transitions = new Collection<VisualTransition>();

        public string Name { get; internal set; }

        public IList States { get { return states; } }

        public IList Transitions { get { return transitions; } }

        public VisualState CurrentState { get; private set; }

        public event EventHandler<VisualStateChangedEventArgs> CurrentStateChanging;

        public event EventHandler<VisualStateChangedEventArgs> CurrentStateChanged;

        internal void GoTo(Control control, VisualState state)
        {
            VisualState old = CurrentState;
            if (old == state) return;
            var args = new VisualStateChangedEventArgs(old, state, control);
            if (CurrentStateChanging != null) CurrentStateChanging(this, args);
            if (old != null && old.Storyboard != null) old.Storyboard.Stop();
            CurrentState = state;
            if (state.Storyboard != null) state.Storyboard.Begin();
            // Fires right after Begin returns, whereas Silverlight raises CurrentStateChanged only
            // once the transition into the new state has finished.
            if (CurrentStateChanged != null) CurrentStateChanged(this, args);
        }
    }

    [ContentProperty("Storyboard")]
    public sealed class VisualState : DependencyObject
    {
        public string Name { get; internal set; }

        public Storyboard Storyboard { get; set; }
    }

    public sealed class VisualTransition : DependencyObject
    {
        public string From { get; set; }

        public string To { get; set; }

        public Duration GeneratedDuration { get; set; }

        public Storyboard Storyboard { get; set; }

        public IEasingFunction GeneratedEasingFunction { get; set; }
    }

    public sealed class VisualStateChangedEventArgs : EventArgs
    {
        internal VisualStateChangedEventArgs(VisualState oldState, VisualState newState, Control control)
        {
            OldState = oldState;
            NewState = newState;
            Control = control;
        }

        public VisualState OldState { get; private set; }

        public VisualState NewState { get; private set; }

        public Control Control { get; private set; }
    }
}
