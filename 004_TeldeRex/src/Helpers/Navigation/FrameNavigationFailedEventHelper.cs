/*
 * Routes a Frame's NavigationFailed event to an ICommand set through the
 * FrameNavigationFailedCommand attached property. The change callback subscribes a handler that
 * passes the NavigationFailedEventArgs, with its Exception, to the command when CanExecute returns
 * true.
 */
using System; using System.Windows; using System.Windows.Controls; using System.Windows.Input; using System.Windows.Navigation;

namespace TeldeRex.Helpers.Navigation
{
    public static class FrameNavigationFailedEventHelper
    {
        public static readonly DependencyProperty FrameNavigationFailedCommandProperty =
            DependencyProperty.RegisterAttached("FrameNavigationFailedCommand", typeof(ICommand), typeof(FrameNavigationFailedEventHelper), new PropertyMetadata(null, OnFrameNavigationFailedChanged));

        public static ICommand GetFrameNavigationFailedCommand(DependencyObject target)
        {
            return target.GetValue(FrameNavigationFailedCommandProperty) as ICommand;
        }

        public static void SetFrameNavigationFailedCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(FrameNavigationFailedCommandProperty, value);
        }

        private static void OnFrameNavigationFailedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var frame = d as Frame;
            var frameNavigatedCommand = GetFrameNavigationFailedCommand(d);

            if (frameNavigatedCommand != null)
            {
                // The command runs synchronously in the event, so it may mark the args Handled. d
                // must be a Frame. Each non-null assignment subscribes one more handler, and
                // handlers are never detached.
                frame.NavigationFailed += (s, args) =>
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
