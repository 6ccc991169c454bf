// Stand-in for the text-box base the code names (TextBoxBase): read-only flag, return/tab acceptance and the selection.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace System.Windows.Controls.Primitives
{
    public abstract class TextBoxBase : Control
    {
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TextBoxBase), new PropertyMetadata(false));
        public static readonly DependencyProperty AcceptsReturnProperty = DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(TextBoxBase), new PropertyMetadata(false));
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.Register("HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextBoxBase), new PropertyMetadata(ScrollBarVisibility.Hidden));
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextBoxBase), new PropertyMetadata(ScrollBarVisibility.Hidden));

        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public bool AcceptsReturn { get { return (bool)GetValue(AcceptsReturnProperty); } set { SetValue(AcceptsReturnProperty, value); } }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); } set { SetValue(HorizontalScrollBarVisibilityProperty, value); } }
        public ScrollBarVisibility VerticalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); } set { SetValue(VerticalScrollBarVisibilityProperty, value); } }

        public int SelectionStart { get; set; }

        public int SelectionLength { get; set; }

        public event RoutedEventHandler SelectionChanged;

        /// <summary>
        /// The arguments are stored unchecked, while Silverlight's TextBox throws on a negative
        /// start or length.
        /// </summary>
        public void Select(int start, int length)
        {
            SelectionStart = start;
            SelectionLength = length;
            if (SelectionChanged != null) SelectionChanged(this, new RoutedEventArgs { OriginalSource = this });
        }

        /// <summary>
        /// The body is empty, so nothing is selected and SelectionChanged is not raised, while a
        /// Silverlight text box selects its whole text.
        /// </summary>
        public virtual void SelectAll()
        {
        }
    }
}
