// Stand-in for Silverlight's TextBox: text with selection values; TextChanged raised when the text changes.
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextChangedEventArgs : RoutedEventArgs
    {
    }

    public class TextBox : TextBoxBase
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata("", OnTextChanged));
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(TextBox), new PropertyMetadata(0));
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBox), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBox), new PropertyMetadata(TextAlignment.Left));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value ?? ""); } }
        public int MaxLength { get { return (int)GetValue(MaxLengthProperty); } set { SetValue(MaxLengthProperty, value); } }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public TextAlignment TextAlignment { get { return (TextAlignment)GetValue(TextAlignmentProperty); } set { SetValue(TextAlignmentProperty, value); } }

        public string SelectedText
        {
            get
            {
                string t = Text ?? "";
                int start = Math.Min(SelectionStart, t.Length);
                return t.Substring(start, Math.Min(SelectionLength, t.Length - start));
            }
            set
            {
                string t = Text ?? "";
                int start = Math.Min(SelectionStart, t.Length);
                Text = t.Substring(0, start) + value + t.Substring(Math.Min(t.Length, start + SelectionLength));
                SelectionLength = (value ?? "").Length;
            }
        }

        public override void SelectAll()
        {
            Select(0, (Text ?? "").Length);
        }

        public event TextChangedEventHandler TextChanged;

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tb = (TextBox)d;
            if (tb.SelectionStart > ((string)e.NewValue ?? "").Length) tb.Select(((string)e.NewValue ?? "").Length, 0);
            if (tb.TextChanged != null) tb.TextChanged(tb, new TextChangedEventArgs { OriginalSource = tb });
        }
    }

}
