/*
 * Runs an ICommand when a Control raises Loaded, with the command set through the
 * PageLoadedCommand attached property. Setting the property subscribes a handler that checks
 * CanExecute and then calls Execute.
 */
using System; using System.Windows; using System.Windows.Controls; using System.Windows.Input;

namespace TeldeRex.Helpers
{
    public static class PageLoadedEventHelpers
    {
        public static readonly DependencyProperty PageLoadedCommandProperty =
           DependencyProperty.RegisterAttached("PageLoadedCommand", typeof(ICommand), typeof(PageLoadedEventHelpers),
           new PropertyMetadata(null, OnPageLoadedChanged));

        public static ICommand GetPageLoadedCommand(DependencyObject target)
        {
            return target.GetValue(PageLoadedCommandProperty) as ICommand;
        }

        public static void SetPageLoadedCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(PageLoadedCommandProperty, value);
        }

        private static void OnPageLoadedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Control c = d as Control;
            ICommand pageLoadedCommand = GetPageLoadedCommand(d);

            if (pageLoadedCommand != null)
            {
                // Unlike the frame helpers, this passes the sender, which is the loaded control
                // itself, as the command parameter instead of the event args. The target must be a
                // Control, and every non-null assignment adds another Loaded handler.
                c.Loaded += (s, args) =>
                {
                    if (pageLoadedCommand.CanExecute(s))
                    {
                        pageLoadedCommand.Execute(s);
                    }
                };
            }
        }
    }

}
