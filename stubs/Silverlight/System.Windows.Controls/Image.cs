// Stand-in for Silverlight's Image, Viewbox and WebBrowser: sources and stretch values kept, nothing is decoded, drawn or browsed.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public sealed class Image : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(Image), new PropertyMetadata(null));
        public static readonly DependencyProperty StretchProperty = DependencyProperty.Register("Stretch", typeof(Stretch), typeof(Image), new PropertyMetadata(Stretch.Uniform));

        public ImageSource Source { get { return (ImageSource)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        public Stretch Stretch { get { return (Stretch)GetValue(StretchProperty); } set { SetValue(StretchProperty, value); } }

        /// <summary>
        /// Never raised here, since no image is decoded; Silverlight raises ImageFailed or
        /// ImageOpened once the source fails or loads.
        /// </summary>
        public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;

        public event EventHandler<RoutedEventArgs> ImageOpened;
    }

    public enum StretchDirection
    {
        UpOnly,
        DownOnly,
        Both
    }

    [ContentProperty("Child")]
    public sealed class Viewbox : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Viewbox), new PropertyMetadata(null, OnChildChanged));

        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public Stretch Stretch { get; set; }
        /// <summary>
        /// As a plain auto-property this starts at UpOnly, the enum's first value, unlike
        /// Silverlight's Viewbox, which defaults to Both.
        /// </summary>
        public StretchDirection StretchDirection { get; set; }

        private static void OnChildChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var v = (Viewbox)d;
            if (e.OldValue != null) v.RemoveLogicalChild(e.OldValue);
            if (e.NewValue != null) v.AddLogicalChild(e.NewValue);
        }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get
            {
                if (Child != null) yield return Child;
            }
        }
    }

    /// <summary>Stand-in for the out-of-browser WebBrowser: the address or HTML it is given is kept, nothing is shown.</summary>
    public sealed class WebBrowser : FrameworkElement
    {
        public Uri Source { get; set; }

        /// <summary>
        /// LoadCompleted fires before Navigate returns, with null content; Silverlight raises it
        /// later, once the page has loaded.
        /// </summary>
        public void Navigate(Uri uri) { Source = uri; if (LoadCompleted != null) LoadCompleted(this, new Navigation.NavigationEventArgs(null, uri, Navigation.NavigationMode.New)); }

        public event EventHandler<Navigation.NavigationEventArgs> LoadCompleted;
    }
}
