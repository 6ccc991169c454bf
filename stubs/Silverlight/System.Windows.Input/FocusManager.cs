// Stand-in for Silverlight's FocusManager: remembers the focused element and raises GotFocus/LostFocus when it changes.
using System.Windows;

namespace System.Windows.Input
{
    public static class FocusManager
    {
        private static object focused;

        public static object GetFocusedElement()
        {
            return focused;
        }

        internal static void SetFocused(UIElement element)
        {
            if (focused == element) return;
            var old = focused as UIElement;
            focused = element;
            if (old != null) old.RaiseEvent(UIElement.LostFocusEvent, new RoutedEventArgs { OriginalSource = old });
            if (element != null) element.RaiseEvent(UIElement.GotFocusEvent, new RoutedEventArgs { OriginalSource = element });
        }
    }
}
