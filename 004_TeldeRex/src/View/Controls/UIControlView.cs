/*
 * Drives a templated view's visual states from a ControlStates flag value. AttachUIControl binds
 * State to the attached element's State, and each change reaches ApplyState through the property
 * callback. OnApplyTemplate replays the current State once the template's states exist. The class
 * attributes declare the states it switches between in the common, focus and selection groups.
 */
using System.Windows;
using System.Windows.Controls;
using TeldeRex.Controls;
using TeldeRex.ObjectModel;
using System.Windows.Data;
using TeldeRex.ObjectModel.Base;
namespace TeldeRex.View.Controls
{
    [TemplateVisualState(Name = VisualStates.StateNormal, GroupName = VisualStates.GroupCommon)]
    [TemplateVisualState(Name = VisualStates.StateMouseOver, GroupName = VisualStates.GroupCommon)]
    [TemplateVisualState(Name = VisualStates.StateDisabled, GroupName = VisualStates.GroupCommon)]
    [TemplateVisualState(Name = VisualStates.StatePressed, GroupName = VisualStates.GroupCommon)]
    [TemplateVisualState(Name = VisualStates.StateFocused, GroupName = VisualStates.GroupFocus)]
    [TemplateVisualState(Name = VisualStates.StateUnfocused, GroupName = VisualStates.GroupFocus)]
    [TemplateVisualState(Name = VisualStates.StateSelected, GroupName = VisualStates.GroupSelection)]
    [TemplateVisualState(Name = VisualStates.StateUnselected, GroupName = VisualStates.GroupSelection)]
    public class UIControlView : UIBaseView
    {
        /// <summary>
        /// Defaults to Normal; the default raises no change callback, so OnApplyTemplate is what
        /// first applies it.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State",
          typeof(ControlStates), typeof(UIControlView), new PropertyMetadata(ControlStates.Normal, OnStatePropertyChanged));
        public ControlStates State
        {
            get { return (ControlStates)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }
        private static void OnStatePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            UIControlView control = (UIControlView)(obj);
            control.ApplyState((ControlStates)args.NewValue);
        }
        public UIControlView()
            : base()
        {
        }
        /// <summary>
        /// States requested before the template is applied have nothing to act on, so the current
        /// State is applied again here.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ApplyState(State);
        }
        /// <summary>
        /// Calls GoToState in a fixed order, and within the common group the last call wins, so
        /// MouseOver beats Pressed, which beats Normal. For example, Normal | MouseOver | Focused
        /// ends in MouseOver, Unselected and Focused. Transitions are off, so changes show
        /// immediately.
        /// </summary>
        protected void ApplyState(ControlStates state)
        {
            // Resets the common, focus and selection groups first, so a cleared flag does not leave its
            // old state showing.
            VisualStateManager.GoToState(this, VisualStates.StateDisabled, false);
            VisualStateManager.GoToState(this, VisualStates.StateUnfocused, false);
            VisualStateManager.GoToState(this, VisualStates.StateUnselected, false);
            if ((state & ControlStates.Normal) == ControlStates.Normal)
            {
                VisualStateManager.GoToState(this, VisualStates.StateNormal, false);
            }
            // Checked (radio button, metro check box) shows as Selected.
            if ((state & (ControlStates.Selected | ControlStates.Checked)) != 0)
            {
                VisualStateManager.GoToState(this, VisualStates.StateSelected, false);
            }
            if ((state & ControlStates.Pressed) == ControlStates.Pressed)
            {
                VisualStateManager.GoToState(this, VisualStates.StatePressed, false);
            }
            if ((state & ControlStates.MouseOver) == ControlStates.MouseOver)
            {
                VisualStateManager.GoToState(this, VisualStates.StateMouseOver, false);
            }
            if ((state & ControlStates.Focused) == ControlStates.Focused)
            {
                VisualStateManager.GoToState(this, VisualStates.StateFocused, false);
            }
        }
        /// <summary>
        /// After the base attach, State follows the element's State property through a binding
        /// sourced on that element, so later changes on the model update the visuals via
        /// OnStatePropertyChanged.
        /// </summary>
        protected override void AttachUIControl(BaseElement control)
        {
            base.AttachUIControl(control);
            SetBinding(StateProperty, new Binding("State")
            {
                Source = control
            });
        }
    }
}
