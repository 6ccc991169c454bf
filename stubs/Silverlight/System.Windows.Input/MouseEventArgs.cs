// Stand-in for Silverlight's mouse input arguments and handlers; positions are those the raiser gives (there is no pointer here).
using System.Windows;

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs
    {
        private readonly Point position;

        public MouseEventArgs()
        {
        }

        public MouseEventArgs(Point position)
        {
            this.position = position;
        }

        /// <summary>The pointer position; relative offsets are not computed (no layout), so it is the raiser's point.</summary>
        public Point GetPosition(UIElement relativeTo)
        {
            return position;
        }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        public MouseButtonEventArgs()
        {
        }

        public MouseButtonEventArgs(Point position, int clickCount) : base(position)
        {
            ClickCount = clickCount;
        }

        public int ClickCount { get; private set; }
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
