/*
 * Lets XAML bind an ICommand to a Frame's Navigated event through the FrameNavigatedCommand
 * attached property. Setting the property runs OnFrameNavigatedChanged, which subscribes a handler
 * that passes the navigation event args to the command when CanExecute allows it.
 */
using System; using System.Windows; using System.Windows.Controls; using System.Windows.Input; using System.Windows.Navigation;

namespace TeldeRex.Helpers.Navigation
{
    public static class FrameNavigatedEventHelper
    {
        public static readonly DependencyProperty FrameNavigatedCommandProperty =
            DependencyProperty.RegisterAttached("FrameNavigatedCommand", typeof(ICommand), typeof(FrameNavigatedEventHelper), new PropertyMetadata(null, OnFrameNavigatedChanged));

        public static ICommand GetFrameNavigatedCommand(DependencyObject target)
        {
            return target.GetValue(FrameNavigatedCommandProperty) as ICommand;
        }

        public static void SetFrameNavigatedCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(FrameNavigatedCommandProperty, value);
        }

        /// <summary>
        /// The target must be a Frame, or the subscription fails on a null frame. Each non-null
        /// assignment adds another handler that holds the command of that moment. Earlier handlers
        /// stay attached, and clearing the property removes none.
        /// </summary>
        private static void OnFrameNavigatedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var frame = d as Frame;
            var frameNavigatedCommand = GetFrameNavigatedCommand(d);

            if (frameNavigatedCommand != null)
            {
                frame.Navigated += (s, args) =>
                {
                    if (frameNavigatedCommand.CanExecute(args))
                    {
                        frameNavigatedCommand.Execute(args);
                    }
                };
            }
        }
    }
}
