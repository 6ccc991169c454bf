using System.Windows;
using System.Windows.Input;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Attached property that runs a command when a key is released over an element. The released
    /// Key is the command parameter.
    /// </summary>
    public static class KeyUpEventHelper
    {
        public static readonly DependencyProperty KeyUpCommandProperty =
           DependencyProperty.RegisterAttached("KeyUpCommand", typeof(ICommand), typeof(KeyUpEventHelper),
           new PropertyMetadata(null, OnKeyUpCommandChanged));

        public static ICommand GetKeyUpCommand(DependencyObject target)
        {
            return target.GetValue(KeyUpCommandProperty) as ICommand;
        }

        public static void SetKeyUpCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(KeyUpCommandProperty, value);
        }

        private static void OnKeyUpCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The handler reads the command at the time of the key, so a rebound command replaces
            // the old one.
            UIElement element = (UIElement)d;
            if (e.OldValue == null)
            {
                element.KeyUp += (s, args) =>
                {
                    ICommand command = GetKeyUpCommand(element);
                    if (command != null && command.CanExecute(args.Key))
                    {
                        command.Execute(args.Key);
                    }
                };
            }
        }
    }
}
