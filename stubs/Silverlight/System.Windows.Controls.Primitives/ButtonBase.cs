// Stand-in for Silverlight's button primitives: ButtonBase (Click, Command) and ToggleButton (IsChecked, Checked/Unchecked).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace System.Windows.Controls.Primitives
{
    public enum ClickMode
    {
        Release,
        Press,
        Hover
    }

    public abstract class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), new PropertyMetadata(null));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), new PropertyMetadata(null));
        public static readonly DependencyProperty ClickModeProperty = DependencyProperty.Register("ClickMode", typeof(ClickMode), typeof(ButtonBase), new PropertyMetadata(ClickMode.Release));
        public static readonly DependencyProperty IsPressedProperty = DependencyProperty.Register("IsPressed", typeof(bool), typeof(ButtonBase), new PropertyMetadata(false));
        public static readonly DependencyProperty IsMouseOverProperty = DependencyProperty.Register("IsMouseOver", typeof(bool), typeof(ButtonBase), new PropertyMetadata(false));

        /// <summary>Not in Silverlight's API: the key of the Click event, so a host can raise it with RaiseEvent.</summary>
        public static readonly RoutedEvent ClickEvent = new RoutedEvent("Click", false);

        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public ClickMode ClickMode { get { return (ClickMode)GetValue(ClickModeProperty); } set { SetValue(ClickModeProperty, value); } }
        public bool IsPressed { get { return (bool)GetValue(IsPressedProperty); } protected internal set { SetValue(IsPressedProperty, value); } }
        public bool IsMouseOver { get { return (bool)GetValue(IsMouseOverProperty); } }
        public bool IsFocused { get; internal set; }

        public event RoutedEventHandler Click { add { AddHandler(ClickEvent, value, false); } remove { RemoveHandler(ClickEvent, value); } }

        /// <summary>Raises Click and runs Command (what a press and release of the mouse does).</summary>
        protected virtual void OnClick()
        {
            RaiseEvent(ClickEvent, new RoutedEventArgs { OriginalSource = this });
            ICommand command = Command;
            if (command != null && command.CanExecute(CommandParameter)) command.Execute(CommandParameter);
        }

        internal void PerformClick()
        {
            if (IsEnabled) OnClick();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Hover is never acted on, since no mouse-enter handling exists here, so a Hover
            // button clicks only by keyboard or PerformClick, while Silverlight clicks it when the
            // mouse enters.
            if (ClickMode == ClickMode.Press) { e.Handled = true; PerformClick(); return; }
            IsPressed = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            // No mouse capture is taken on press, so a release outside the button never reaches
            // here; IsPressed stays true and the next release over it clicks, unlike Silverlight,
            // which captures the mouse while pressed.
            if (!IsPressed) return;
            IsPressed = false;
            e.Handled = true;
            if (ClickMode == ClickMode.Release) PerformClick();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Both keys click on key down in every ClickMode, Hover included, whereas Silverlight
            // presses on Space down and clicks on its release, and ignores both keys in Hover
            // mode.
            if (e.Key == Key.Enter || e.Key == Key.Space)
            {
                e.Handled = true;
                PerformClick();
            }
        }
    }

    public class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false, OnIsCheckedChanged));
        public static readonly DependencyProperty IsThreeStateProperty = DependencyProperty.Register("IsThreeState", typeof(bool), typeof(ToggleButton), new PropertyMetadata(false));

        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }
        public bool IsThreeState { get { return (bool)GetValue(IsThreeStateProperty); } set { SetValue(IsThreeStateProperty, value); } }

        public event RoutedEventHandler Checked;

        public event RoutedEventHandler Unchecked;

        public event RoutedEventHandler Indeterminate;

        protected override void OnClick()
        {
            OnToggle();
            base.OnClick();
        }

        protected internal virtual void OnToggle()
        {
            if (IsChecked == true) IsChecked = IsThreeState ? (bool?)null : false;
            else IsChecked = IsChecked.HasValue;
        }

        protected virtual void OnChecked(RoutedEventArgs e)
        {
            if (Checked != null) Checked(this, e);
        }

        protected virtual void OnUnchecked(RoutedEventArgs e)
        {
            if (Unchecked != null) Unchecked(this, e);
        }

        protected virtual void OnIndeterminate(RoutedEventArgs e)
        {
            if (Indeterminate != null) Indeterminate(this, e);
        }

        private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var t = (ToggleButton)d;
            var args = new RoutedEventArgs { OriginalSource = t };
            var value = (bool?)e.NewValue;
            if (value == true) t.OnChecked(args);
            else if (value == false) t.OnUnchecked(args);
            else t.OnIndeterminate(args);
        }
    }
}
