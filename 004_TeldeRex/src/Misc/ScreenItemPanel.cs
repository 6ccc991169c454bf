/*
 * Stacks its children vertically and lets the user drag one child to a new slot. A left press
 * picks the child under the pointer, and each mouse move during the drag stores the pointer and
 * invalidates measure. The next arrange pass lays out the other children with the dragged one
 * inserted at the slot under the pointer, and records that slot's index. On release, the original
 * and new indexes go to the ItemsOrderChanged command and the drag state is cleared, while leaving
 * the panel cancels a drag without sending anything. All of this runs only while
 * EnableOrderChanges is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.Misc{
    public class ScreenItemPanel : Panel
    {
        /// <summary>
        /// Stores Panel's orientation (horizonal/vertical)
        /// </summary>
        private Orientation _orientation;

        public Orientation Orientation {
            get { return _orientation; }
            set{ _orientation = value; }
        }

        private ScreenViewModel _selectedItem;
        public ScreenViewModel SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }
        /// <summary>
        /// Receives a ChangeOrderArgs built from the original index and the drop slot's index. The
        /// panel itself never reorders Children.
        /// </summary>
        public static readonly DependencyProperty ItemsOrderChangedProperty = DependencyProperty.Register("ItemsOrderChanged", typeof(System.Windows.Input.ICommand), typeof(ScreenItemPanel), new PropertyMetadata(null));
        public System.Windows.Input.ICommand ItemsOrderChanged {
            get { return (System.Windows.Input.ICommand)GetValue(ItemsOrderChangedProperty); }
            set { SetValue(ItemsOrderChangedProperty, value); }
        }
        /// <summary>
        /// Child being dragged, or null when no drag is in progress.
        /// </summary>
        UIElement _selectedElement;
        bool _isDragging = false;
        /// <summary>
        /// Pointer position relative to the panel, updated only by mouse moves during a drag.
        /// </summary>
        Point _mousePositionNow;
        /// <summary>
        /// Value of _mousePositionNow at the last press, compared with it on release.
        /// </summary>
        Point _prevMousePos;
        /// <summary>
        /// Slot index where the dragged child last landed in a drag-mode arrange pass.
        /// </summary>
        int _selectedChildIndex;
        /// <summary>
        /// Index the dragged child had in Children when the press started.
        /// </summary>
        int _currentChildIndex;
        Size desSize;

        /// <summary>
        /// Hit test by height only. Returns the first child whose vertical span, in panel
        /// coordinates, contains pos.Y, or null below the last child or when there are no children.
        /// </summary>
        UIElement currentPanel(Point pos)
        {
            foreach (UIElement ctrl in Children)
            {
                Point tranPos = ctrl.TransformToVisual(this).Transform(new Point());
                if (pos.Y >= tranPos.Y)
                    if (pos.Y <= tranPos.Y + ctrl.DesiredSize.Height)
                        return ctrl;


            }
            return null;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            double maxWidth = 0;
            Size desiredSize = new Size(0, 0);
            for (int i = 0; i < Children.Count; i++)
            {
                UIElement child = Children[i];
                // Infinite space lets each child report its natural size. The desired size is the
                // sum of heights by the widest width: children 28 and 40 high, 150 and 210 wide,
                // give 210 by 68.
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                desiredSize.Height += child.DesiredSize.Height;
                maxWidth = Math.Max(child.DesiredSize.Width, maxWidth);

            }
            desSize = new Size(maxWidth, desiredSize.Height);
            // Published through dependency properties so bindings can read the last measured size.
            MesureWidth = desSize.Width;
            MesureHeight = desSize.Height;
           
            return desSize;
        }
        protected override Size ArrangeOverride(Size finalSize)
        {
            double maxWidth = 0;
            double totalHeight = 0;
            Size renderSize = new Size(0, 0);
            double width = 0;
            // Drag-mode layout, which reruns on each move because OnMouseMove invalidates measure.
            if (EnableOrderChanges && _selectedElement != null)
            {
                // Starts at the original index, so when the pointer lies over no slot the recorded
                // index is unchanged and release sends nothing.
                _selectedChildIndex = _currentChildIndex;
                int i = 0;
                // When the pointer is within the top slot, sized like the dragged child, the child
                // is placed first at index 0.
                if (_mousePositionNow.X >= 0 && _mousePositionNow.X < _selectedElement.DesiredSize.Width && _mousePositionNow.Y >= 0 && _mousePositionNow.Y < _selectedElement.DesiredSize.Height)
                {
                    _selectedElement.Arrange(new Rect(renderSize.Width, renderSize.Height, _selectedElement.DesiredSize.Width, _selectedElement.DesiredSize.Height));
                    _selectedChildIndex = i;
                    i++;
                    renderSize.Height += _selectedElement.DesiredSize.Height;
                    width = Math.Max(_selectedElement.DesiredSize.Width, width);
                }
                // i counts the slots filled so far. Every other child is stacked at the running
                // height with a fixed width of 200.
                for (int k = 0; k < Children.Count; k++)
                {
                    UIElement child = Children[k];
                    if (child != _selectedElement)
                    {
                        child.Arrange(new Rect(0, renderSize.Height, 200, child.DesiredSize.Height));
                        i++;
                        renderSize.Height += child.DesiredSize.Height;
                        width = child.DesiredSize.Width;
                    }
                    // Checked after every child, including the dragged one, against a slot of the
                    // dragged child's size at the current height. The height then moves past the
                    // pointer, so the dragged child is placed at most once. Example with three
                    // 28-high children, child 0 dragged and the pointer at Y=40: the top slot 0-28
                    // misses and child 0 is skipped. Child 1 goes to 0 with i=1, then slot 28-56
                    // holds Y=40, so the dragged child lands there with index 1.
                    if (_mousePositionNow.X >= (renderSize.Width) && _mousePositionNow.X < (renderSize.Width + _selectedElement.DesiredSize.Width) && _mousePositionNow.Y >= renderSize.Height && _mousePositionNow.Y < (renderSize.Height + _selectedElement.DesiredSize.Height))
                    {
                        _selectedElement.Arrange(new Rect(0, renderSize.Height, _selectedElement.DesiredSize.Width, _selectedElement.DesiredSize.Height));
                        _selectedChildIndex = i;
                        i++;
                        renderSize.Height += _selectedElement.DesiredSize.Height;
                        width = child.DesiredSize.Width;
                    }
                    
                }
                // Returns the offered size rather than the stacked size.
                return finalSize;
                
            }

            // Outside a drag, every child gets a fixed 210 by 28 row regardless of its desired
            // size, so n children take 210 by 28n.
            foreach (UIElement child in Children)
            {
                    Rect rect = new Rect(0, totalHeight, 210, 28);
                    child.Arrange(rect);
                    maxWidth = 210;
                    totalHeight += 28;
            }
          
            return new Size(maxWidth, totalHeight);
        }

        #region Dragging

        public ScreenItemPanel()
        {
            Orientation = Orientation.Vertical;

            // handledEventsToo is true, so presses and releases already handled by child controls
            // still start and end a drag.
            this.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(OnMouseLeftButtonDown), true);
            this.AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(OnMouseLeftButtonUp), true);
            this.MouseMove += new MouseEventHandler(OnMouseMove);
            MouseLeave += new MouseEventHandler(ScreenItemPanel_MouseLeave);
        }

        /// <summary>
        /// Leaving the panel drops the drag and restores the child's z-order without raising
        /// ItemsOrderChanged. The recorded indexes are left as they are.
        /// </summary>
        private void ScreenItemPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            if (_selectedElement != null)
            {
                Canvas.SetZIndex(_selectedElement, 0);
            }
            _selectedElement = null;
            _isDragging = false;
        }

        void OnMouseMove(object sender, MouseEventArgs e)
        {

            if (EnableOrderChanges && _isDragging)
            {
                _mousePositionNow = e.GetPosition(this);
                InvalidateMeasure();
            }

        }

        void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (EnableOrderChanges)
            {
                // Stores the pointer from the previous drag. _mousePositionNow changes only during
                // drag moves, so release can tell whether this drag moved.
                _prevMousePos = _mousePositionNow;
                 UIElement control = currentPanel(e.GetPosition(this));
                if (control != null)
                {
                    _selectedElement = control;
                    Cursor = Cursors.Hand;
                    // One above the child count raises the dragged child above its siblings while
                    // it moves.
                    Canvas.SetZIndex(_selectedElement, Children.Count + 1);
                    _isDragging = true;
                    _currentChildIndex = Children.IndexOf(_selectedElement);
                }
            }
        }

        void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
           
            // Sends only when both coordinates differ between the stored and latest drag
            // positions. A click with no moves, or a drag whose last position repeats either
            // stored coordinate, sends no command.
            if (EnableOrderChanges && _prevMousePos.X != _mousePositionNow.X && _prevMousePos.Y != _mousePositionNow.Y)
            {
                // Nothing is sent when the drop slot equals the original index.
                if (ItemsOrderChanged != null && _currentChildIndex != _selectedChildIndex)
                {
                    ItemsOrderChanged.Execute(new ChangeOrderArgs(_currentChildIndex,_selectedChildIndex));                  
                }
                // Cleared after a moved drag; the next press sets _currentChildIndex again.
                _currentChildIndex = 0;
                _selectedChildIndex = 0;
            }

            //Reset...
            if (_selectedElement != null)
            {
                // Runs for every release, whether or not a command was sent.
                Canvas.SetZIndex(_selectedElement, 0);
            }
            _selectedElement = null;
            _isDragging = false;
        }

       
        #endregion
        #region Attached Properties

        public static void SetRect(UIElement element, Rect rect)
        {
            element.SetValue(RectProperty, rect);
        }
        public static Rect GetRect(UIElement element)
        {
            return (Rect)element.GetValue(RectProperty);
        }

        #region Rect

        public static readonly DependencyProperty RectProperty = DependencyProperty.RegisterAttached("RectProperty",
            typeof(Rect),
            typeof(ScreenItemPanel),
            new PropertyMetadata(new Rect(0, 0, 0, 0), null));

        #endregion Rect
        #endregion

        #region EnableOrderChanges

        public static readonly DependencyProperty EnableOrderChangesProperty = DependencyProperty.Register("EnableOrderChanges", typeof(bool), typeof(ScreenItemPanel), new PropertyMetadata(false, OnEnableOrderChangesPropertyChanged));

        private static void OnEnableOrderChangesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ScreenItemPanel)d).OnEnableOrderChangesPropertyChanged();
        }

        private void OnEnableOrderChangesPropertyChanged()
        {
            
        }

        public bool EnableOrderChanges
        {
            get { return (bool)GetValue(EnableOrderChangesProperty); }
            set { SetValue(EnableOrderChangesProperty, value); }
        }
        #endregion

        public static readonly DependencyProperty MesureWidthProperty = DependencyProperty.Register("MesureWidth", typeof(double), typeof(ScreenItemPanel), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MesureHeightProperty = DependencyProperty.Register("MesureHeight", typeof(double), typeof(ScreenItemPanel), new PropertyMetadata(0.0));

        public static readonly DependencyProperty AvailableWidthProperty = DependencyProperty.Register("AvailableWidth", typeof(double), typeof(ScreenItemPanel), new PropertyMetadata(0.0, OnWidthChanged));

        private static void OnWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ScreenItemPanel)d).OnAvailableWidthChanged((double)e.NewValue, (double)e.OldValue);
        }

        private void OnAvailableWidthChanged(double newValue, double oldValue)
        {
            // The check is queued on the dispatcher so it runs after the property change returns.
            // Only growth remeasures: 250 to 300 does, 300 to 250 does not.
            Dispatcher.BeginInvoke(() =>
            {
                if (newValue > oldValue)
                {
                    this.InvalidateMeasure();
                } 
            }
            );
        }

        public double MesureWidth
        {
            get { return (double)GetValue(MesureWidthProperty); }
            set { SetValue(MesureWidthProperty, value); }
        }
        public double MesureHeight
        {
            get { return (double)GetValue(MesureHeightProperty); }
            set { SetValue(MesureHeightProperty, value); }
        }
        public double AvailableWidth
        {
            get { return (double)GetValue(AvailableWidthProperty); }
            set { SetValue(AvailableWidthProperty, value); }
        }
    
    }
}
