// Stand-in for Silverlight's TextBlock: text, inlines and font values (nothing is drawn; the size is estimated from the text).
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    [ContentProperty("Inlines")]
    public sealed class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata("", OnTextChanged));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(TextBlock), new PropertyMetadata(new SolidColorBrush(Colors.Black)));
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(TextBlock), new PropertyMetadata(11.0));
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register("FontFamily", typeof(FontFamily), typeof(TextBlock), new PropertyMetadata(new FontFamily("Portable User Interface")));
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register("FontWeight", typeof(FontWeight), typeof(TextBlock), new PropertyMetadata(FontWeights.Normal));
        public static readonly DependencyProperty FontStyleProperty = DependencyProperty.Register("FontStyle", typeof(FontStyle), typeof(TextBlock), new PropertyMetadata(FontStyles.Normal));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBlock), new PropertyMetadata(TextAlignment.Left));
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBlock), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextTrimmingProperty = DependencyProperty.Register("TextTrimming", typeof(TextTrimming), typeof(TextBlock), new PropertyMetadata(TextTrimming.None));
        public static readonly DependencyProperty TextDecorationsProperty = DependencyProperty.Register("TextDecorations", typeof(TextDecorationCollection), typeof(TextBlock), new PropertyMetadata(null));
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(TextBlock), new PropertyMetadata(new Thickness()));

        private readonly InlineCollection inlines = new InlineCollection();
        private bool syncing;

        static TextBlock()
        {
            foreach (DependencyProperty dp in new[] { FontFamilyProperty, FontSizeProperty, FontWeightProperty, FontStyleProperty, ForegroundProperty }) dp.InheritAsOne();
        }

        public TextBlock()
        {
            inlines.Added = i => SyncText();
            inlines.Removed = i => SyncText();
        }

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontFamily FontFamily { get { return (FontFamily)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        public FontWeight FontWeight { get { return (FontWeight)GetValue(FontWeightProperty); } set { SetValue(FontWeightProperty, value); } }
        public FontStyle FontStyle { get { return (FontStyle)GetValue(FontStyleProperty); } set { SetValue(FontStyleProperty, value); } }
        public TextAlignment TextAlignment { get { return (TextAlignment)GetValue(TextAlignmentProperty); } set { SetValue(TextAlignmentProperty, value); } }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public TextTrimming TextTrimming { get { return (TextTrimming)GetValue(TextTrimmingProperty); } set { SetValue(TextTrimmingProperty, value); } }
        public TextDecorationCollection TextDecorations { get { return (TextDecorationCollection)GetValue(TextDecorationsProperty); } set { SetValue(TextDecorationsProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }

        public InlineCollection Inlines { get { return inlines; } }

        private void SyncText()
        {
            if (syncing) return;
            syncing = true;
            try { Text = inlines.GetText(); }
            finally { syncing = false; }
        }

        /// <summary>No fonts here: while an element on a Canvas takes its content's size (see LayoutManager), each character
        /// is taken as 0.6 and each line as 1.33 of the font size; otherwise the text takes no room.</summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            if (!LayoutManager.SizingOnCanvas) return new Size();
            // Lines are counted only at '\n', and wrapping, padding, weight and family leave the
            // estimate unchanged, where Silverlight measures the rendered glyphs. For example,
            // "Hello" at the default size of 11 comes to 5 × 11 × 0.6 = 33 wide and 1 × 11 × 1.33
            // = 14.63 tall.
            string[] lines = (Text ?? "").Split('\n');
            int longest = 0;
            foreach (string line in lines) longest = Math.Max(longest, line.Length);
            return new Size(longest * FontSize * 0.6, lines.Length * FontSize * 1.33);
        }

        /// <summary>As Silverlight's, the text keeps the size it measured, however large the slot it is arranged in.</summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            Thickness m = Margin;
            return new Size(Math.Max(0, DesiredSize.Width - m.Left - m.Right), Math.Max(0, DesiredSize.Height - m.Top - m.Bottom));
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tb = (TextBlock)d;
            if (tb.syncing) return;
            tb.syncing = true;
            try
            {
                tb.inlines.Clear();
                if (!string.IsNullOrEmpty((string)e.NewValue)) tb.inlines.Add(new Run { Text = (string)e.NewValue });
            }
            finally { tb.syncing = false; }
        }
    }
}
