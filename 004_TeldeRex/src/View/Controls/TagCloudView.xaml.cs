/*
 * Shows the Words string as a tag cloud. Runs of spaces are collapsed, the text is split into
 * words, and each word becomes a Run with a trailing space and a random font size. Format is
 * called from the Words change callback and after the template supplies the TextBlock named "ptb".
 * Size changes keep that block's width matched to the control.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using System.Windows.Documents;
using System;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class TagCloudView : UIBaseTextView 
    {
        /// <summary>
        /// Filled in by OnApplyTemplate and null until then.
        /// </summary>
        private TextBlock ptb;

        public TagCloudView()
        {
            this.DefaultStyleKey = typeof(TagCloudView);
            this.SizeChanged += new SizeChangedEventHandler(TagCloudView_SizeChanged);
            var BindSite = new Binding
            {
                Source = (this.DataContext as TagCloud),
                Path = new PropertyPath("Words")
            };
            this.SetBinding(WordsProperty, BindSite);
        }

        void TagCloudView_SizeChanged(object sender, SizeChangedEventArgs e)
        {

            if (ptb != null)
            {
                if (ptb.Width != e.NewSize.Width)
                {
                    ptb.Width = e.NewSize.Width;
                    ptb.Height = double.NaN;
                    this.Height = double.NaN;
                }
            }
        }

        #region props

        public static readonly DependencyProperty WordsProperty = DependencyProperty.Register("Words", typeof(string), typeof(TagCloudView), new PropertyMetadata(null, new PropertyChangedCallback(OnTextChange)));

        public string Words
        {
            get { return (string)GetValue(WordsProperty); }
            set { SetValue(WordsProperty, value); }
        }

        #endregion

        #region methods

        private static void OnTextChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TagCloudView).Format((string)e.NewValue);
        }

        private void Format(object v)
        {
           
            // Nothing is drawn until both the template part and Words exist.
            if (ptb != null && Words != null)
            {
                //Clear inlines
                ptb.Inlines.Clear();
                var list = TrimmedSplit(Words);
                // A new Random is created on each call, so every reformat re-rolls all the sizes.
                Random r = new Random();
                
                
                foreach (var item in list)
                {
                    Run tag = new Run();
                    tag.Text = item + " ";
                    // The upper bound is exclusive, so sizes range from 12 to 23.
                    tag.FontSize = r.Next(12,24);
                    ptb.Inlines.Add(tag);
                }
                
            }
        }

        /// <summary>
        /// Example: "a  b   c" becomes "a b  c", then "a b c", then the loop stops because the
        /// length no longer changes, giving a, b and c. A leading or trailing space survives as a
        /// single space and produces an empty entry, which is drawn as a lone space.
        /// </summary>
        private static string[] TrimmedSplit(string text)
        {

            int length = 0;

            do
            {
                length = text.Length;
                text = text.Replace("  ", " ");
            } while (length != text.Length);

            var list = text.Split(' ');

            return list;
        }

        #endregion



        
        #region overrides

        /// <summary>
        /// The base call runs first, then the part is fetched and any text that arrived before the
        /// template is drawn.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //Put words into the text block
            this.ptb = this.GetTemplateChild("ptb") as TextBlock;
            this.Format(null);
        }

        #endregion
    }
}
