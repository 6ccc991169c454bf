namespace TeldeRex.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Tool menu. A press on an item followed by a release selects it; a press followed by a move
    /// drags it. Either raises SelectionChanged once, with the item as sender.
    /// </summary>
    public class FishMenu : ItemsControl
    {
        /// <summary>
        /// How far the pointer must move with the button down before the press counts as a drag.
        /// </summary>
        private const double DragDistance = 4;

        private object _pressedItem;
        private Point _pressPoint;

        public event EventHandler<SelectionArgs> SelectionChanged;

        public FishMenu()
        {
            DefaultStyleKey = typeof(FishMenu);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // The elements an item is shown with carry the item as their DataContext.
            FrameworkElement source = e.OriginalSource as FrameworkElement;
            _pressedItem = source != null && Items.Contains(source.DataContext) ? source.DataContext : null;
            _pressPoint = e.GetPosition(this);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point point = e.GetPosition(this);
            if (_pressedItem != null && Math.Abs(point.X - _pressPoint.X) + Math.Abs(point.Y - _pressPoint.Y) >= DragDistance)
            {
                Select(true, e);
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (_pressedItem != null)
            {
                Select(false, e);
            }
        }

        private void Select(bool isDrag, MouseEventArgs e)
        {
            object item = _pressedItem;
            _pressedItem = null;
            if (SelectionChanged != null)
                SelectionChanged(item, new SelectionArgs { IsDrag = isDrag, Mouse = e });
        }
    }
}
