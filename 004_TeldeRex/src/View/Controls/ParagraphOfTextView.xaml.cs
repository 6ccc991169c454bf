/*
 * Renders the Words string into a templated TextBlock and turns simple markup into styled runs:
 * '*' toggles bold, '_' toggles italic, and text between '[' and ']' is blue and underlined.
 * Format does the rendering. It is called both by the Words change callback and by
 * OnApplyTemplate, so it works whichever of the text and the template arrives first.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using TeldeRex.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class ParagraphOfTextView : UIControlTextView 
    {
        /// <summary>
        /// Template part named "ptb". It stays null until OnApplyTemplate finds it, and while it is
        /// null both Format and the size handler do nothing.
        /// </summary>
        private TextBlock ptb;

        public ParagraphOfTextView()
        {
            this.DefaultStyleKey = typeof(ParagraphOfTextView);
            this.SizeChanged += new SizeChangedEventHandler(ParagraphOfTextView_SizeChanged);
            // The binding source is whatever DataContext holds as a ParagraphOfText at
            // construction. Later DataContext changes do not update it.
            var BindSite = new Binding
            {
                Source = (this.DataContext as ParagraphOfText),
                Path = new PropertyPath("Words")
            };
            this.SetBinding(WordsProperty, BindSite);
        }

        void ParagraphOfTextView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
           
            if (ptb != null)
            {
                // Acts only on a real width change, so the same size does not reset the block
                // again.
                if (ptb.Width != e.NewSize.Width)
                {
                    ptb.Width = e.NewSize.Width;
                    // NaN means auto size in WPF, so the block and the control take whatever
                    // height the wrapped text needs.
                    ptb.Height = double.NaN;
                    this.Height = double.NaN;
                }
            }
        }

        #region props

        public static readonly DependencyProperty WordsProperty = DependencyProperty.Register("Words", typeof(string), typeof(ParagraphOfTextView), new PropertyMetadata(null, new PropertyChangedCallback(OnTextChange)));

        public string Words
        {
            get { return (string)GetValue(WordsProperty); }
            set { SetValue(WordsProperty, value); }
        }

        #endregion

        #region methods

        private static void OnTextChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ParagraphOfTextView).Format();
        }

        private void Format()
        {
           
            // Text set before the template is applied is skipped here and drawn later by
            // OnApplyTemplate.
            if (ptb != null && Words != null)
            {
                // The flags start off on every call, so an unclosed marker only affects the rest
                // of this string. For example, "*abc" makes all three letters bold.
                int i = 0;
                bool StartBold = false;
                bool StartItalic = false;
                bool StartLink = false;
                    
                //Clear inlines
                ptb.Inlines.Clear();
                for (i = 0; i < Words.Length; i++)
                {
                    // One Run per visible character. Marker characters also create a Run, but it
                    // is never added, so markers never show.
                    Run r = new Run();
                    
                        //Replace stars and underlines
                        if (Words[i] == '*')
                        {
                            StartBold = !StartBold;
                        }
                        else if (Words[i] == '_')
                        {
                            StartItalic = !StartItalic;
                        }
                        else if (Words[i] == '[')
                        {
                            StartLink = true;
                        }
                        else if (Words[i] == ']')
                        {
                            StartLink = false;
                        }
                        else
                        {
                            // Styles stack. In "*[ab]*" both letters are bold, blue and
                            // underlined, and the four markers produce nothing.
                            if (StartBold)
                            {
                                r.FontWeight = FontWeights.Bold;
                            }
                            if (StartItalic)
                            {
                                r.FontStyle = System.Windows.FontStyles.Italic;
                            }
                            if (StartLink)
                            {
                                r.TextDecorations = TextDecorations.Underline;
                                r.Foreground = new SolidColorBrush(Colors.Blue);
                            }
                            r.Text = Words[i].ToString();
                            ptb.Inlines.Add(r);
                        }
                    
                }

               
            }
        }

        #endregion



        

        #region overrides

        /// <summary>
        /// The base call runs first so the template is in place, then the part is fetched and any
        /// text that arrived earlier is drawn.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //Put words into the text block
            this.ptb = this.GetTemplateChild("ptb") as TextBlock;
            this.Format();
        }

        #endregion
    }
}
