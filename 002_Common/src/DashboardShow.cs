/*
 * Static relay that raises the dashboard and login-window delegates when they have a subscriber;
 * with no subscriber, each call does nothing.
 */
namespace Common
{
    public class DashboardShow
    {
        public static ShowDashboardtEventHandler ShowDashboardtEventHandler;
        public static ShowLoginWindowEventHandler ShowLoginWindowEventHandler;

        public static void Show()
        {
            if (ShowDashboardtEventHandler != null)
            {
                ShowDashboardtEventHandler(new object());
            }
        }

        public static void ShowLoginWindow(string message)
        {
            if (ShowLoginWindowEventHandler != null)
            {
                // The delegate has only a sender parameter, so the message string travels as the
                // sender.
                ShowLoginWindowEventHandler(message);
            }
        }
    }
}
