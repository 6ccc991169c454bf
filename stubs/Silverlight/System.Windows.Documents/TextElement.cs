// Stand-in for Silverlight's text elements: TextElement, Inline, Run and the inline collection of a TextBlock.
using System.Collections.Generic;
using System.Text;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Documents
{
    public abstract class TextElement : DependencyObject
    {
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(TextElement), new PropertyMetadata(11.0));
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register("FontWeight", typeof(FontWeight), typeof(TextElement), new PropertyMetadata(FontWeights.Normal));
        public static readonly DependencyProperty FontStyleProperty = DependencyProperty.Register("FontStyle", typeof(FontStyle), typeof(TextElement), new PropertyMetadata(FontStyles.Normal));
        /// <summary>
        /// FontFamily and Foreground default to null in this stub, whereas in Silverlight they
        /// default to the Portable User Interface font and a black brush.
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register("FontFamily", typeof(FontFamily), typeof(TextElement), new PropertyMetadata(null));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(TextElement), new PropertyMetadata(null));

        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontWeight FontWeight { get { return (FontWeight)GetValue(FontWeightProperty); } set { SetValue(FontWeightProperty, value); } }
        public FontStyle FontStyle { get { return (FontStyle)GetValue(FontStyleProperty); } set { SetValue(FontStyleProperty, value); } }
        public FontFamily FontFamily { get { return (FontFamily)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public string Name { get; set; }

        internal abstract void AppendText(StringBuilder sb);
    }

    public abstract class Inline : TextElement
    {
        /// <summary>
        /// This is a plain property here, so styles and bindings cannot set it; in Silverlight it
        /// is backed by a dependency property.
        /// </summary>
        public TextDecorationCollection TextDecorations { get; set; }
    }

    [ContentProperty("Text")]
    public sealed class Run : Inline
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(Run), new PropertyMetadata(""));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }

        internal override void AppendText(StringBuilder sb) { sb.Append(Text); }
    }

    public class TextElementCollection<T> : PresentationFrameworkCollection<T> where T : TextElement
    {
    }

    public sealed class InlineCollection : TextElementCollection<Inline>
    {
        /// <summary>A plain string added in code or XAML becomes a Run.</summary>
        public void Add(string text)
        {
            Add(new Run { Text = text });
        }

        internal string GetText()
        {
            var sb = new StringBuilder();
            foreach (Inline i in this) i.AppendText(sb);
            return sb.ToString();
        }
    }
}
