/*
 * Binds an ICommand to a Frame's Navigating event through the FrameNavigatingCommand attached
 * property, so a view model can react before the page changes. The change callback subscribes a
 * handler that hands the NavigatingCancelEventArgs to the command when CanExecute allows it.
 */
using System; using System.Windows; using System.Windows.Controls; using System.Windows.Input; using System.Windows.Navigation;

namespace TeldeRex.Helpers.Navigation
{
    public static class FrameNavigatingEventHelper
    {
        public static readonly DependencyProperty FrameNavigatingCommandProperty =
            DependencyProperty.RegisterAttached("FrameNavigatingCommand", typeof(ICommand), typeof(FrameNavigatingEventHelper), new PropertyMetadata(null, OnFrameNavigatingChanged));

        public static ICommand GetFrameNavigatingCommand(DependencyObject target)
        {
            return target.GetValue(FrameNavigatingCommandProperty) as ICommand;
        }

        public static void SetFrameNavigatingCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(FrameNavigatingCommandProperty, value);
        }

        private static void OnFrameNavigatingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var frame = d as Frame;
            var frameNavigatedCommand = GetFrameNavigatingCommand(d);

            if (frameNavigatedCommand != null)
            {
                // The command runs inside the event, before navigation proceeds, so it can set
                // Cancel on the args to stop it. The target must be a Frame. Setting the property
                // again adds another handler, and none is ever removed.
                frame.Navigating += (s, args) =>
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
