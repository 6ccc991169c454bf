// Stand-in for the Silverlight SDK's Frame and Page: a navigation creates the page class the XAML at the address names (its x:Class).
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace System.Windows.Controls
{
    public class Frame : ContentControl
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(Uri), typeof(Frame), new PropertyMetadata(null, OnSourceChanged));
        public static readonly DependencyProperty ContentLoaderProperty = DependencyProperty.Register("ContentLoader", typeof(INavigationContentLoader), typeof(Frame), new PropertyMetadata(null));

        private readonly NavigationService service;
        private readonly Stack<Uri> back = new Stack<Uri>(), forward = new Stack<Uri>();
        private bool navigating;

        public Frame()
        {
            service = new NavigationService(this);
        }

        public Uri Source { get { return (Uri)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        /// <summary>Loads the content for an address; without one, the page class of the XAML at the address is created.</summary>
        public INavigationContentLoader ContentLoader { get { return (INavigationContentLoader)GetValue(ContentLoaderProperty); } set { SetValue(ContentLoaderProperty, value); } }
        public Uri CurrentSource { get; private set; }
        public bool CanGoBack { get { return back.Count > 0; } }
        public bool CanGoForward { get { return forward.Count > 0; } }

        public event NavigatedEventHandler Navigated;

        public event NavigatingCancelEventHandler Navigating;

        public event NavigationFailedEventHandler NavigationFailed;

        /// <summary>
        /// Unlike the SDK Frame, which loads content asynchronously, this stub navigates
        /// synchronously: the new content is in place and Navigated has been raised before Navigate
        /// returns.
        /// </summary>
        public bool Navigate(Uri source)
        {
            return NavigateCore(source, NavigationMode.New);
        }

        public void GoBack()
        {
            if (!CanGoBack) throw new InvalidOperationException("No entries in back journal.");
            Uri target = back.Peek();
            if (NavigateCore(target, NavigationMode.Back)) back.Pop();
        }

        public void GoForward()
        {
            if (!CanGoForward) throw new InvalidOperationException("No entries in forward journal.");
            Uri target = forward.Peek();
            if (NavigateCore(target, NavigationMode.Forward)) forward.Pop();
        }

        public void Refresh()
        {
            if (CurrentSource != null) NavigateCore(CurrentSource, NavigationMode.Refresh);
        }

        /// <summary>
        /// Has an empty body: loads finish inside the navigate call here, so no navigation is ever
        /// pending for this to stop, unlike the SDK, where it cancels a navigation still in
        /// progress.
        /// </summary>
        public void StopLoading()
        {
        }

        private bool NavigateCore(Uri source, NavigationMode mode)
        {
            if (source == null) return false;
            var cancel = new NavigatingCancelEventArgs(source, mode);
            if (Navigating != null) Navigating(this, cancel);
            var oldPage = Content as Page;
            if (!cancel.Cancel && oldPage != null) oldPage.CallNavigatingFrom(cancel);
            if (cancel.Cancel) return false;
            object page;
            try
            {
                page = ContentLoader != null ? Load(ContentLoader, source, CurrentSource) : CreatePage(source);
            }
            catch (Exception e)
            {
                var failed = new NavigationFailedEventArgs(source, e);
                if (NavigationFailed != null) NavigationFailed(this, failed);
                if (!failed.Handled) throw;
                return false;
            }
            if (mode == NavigationMode.New && CurrentSource != null)
            {
                back.Push(CurrentSource);
                forward.Clear();
            }
            else if (mode == NavigationMode.Back && CurrentSource != null) forward.Push(CurrentSource);
            else if (mode == NavigationMode.Forward && CurrentSource != null) back.Push(CurrentSource);
            var args = new NavigationEventArgs(page, source, mode);
            if (oldPage != null) oldPage.CallNavigatedFrom(args);
            CurrentSource = source;
            navigating = true;
            try { Source = source; }
            finally { navigating = false; }
            var newPage = page as Page;
            if (newPage != null) newPage.Attach(service, source);
            Content = page;
            if (newPage != null) newPage.CallNavigatedTo(args);
            if (Navigated != null) Navigated(this, args);
            return true;
        }

        private static object Load(INavigationContentLoader loader, Uri source, Uri current)
        {
            if (!loader.CanLoad(source, current)) throw new InvalidOperationException("The content loader cannot load '" + source + "'.");
            // Calls EndLoad straight after BeginLoad with no callback, instead of waiting for the
            // loader to report completion as the SDK Frame does, so the loader has to finish its
            // work inside BeginLoad.
            return loader.EndLoad(loader.BeginLoad(source, current, null, null)).LoadedContent;
        }

        /// <summary>The address names an embedded XAML ("/Views/X.xaml" or "/Asm;component/Views/X.xaml"); its x:Class is created.</summary>
        private static object CreatePage(Uri uri)
        {
            string path = uri.OriginalString.Split('?', '#')[0];
            Assembly app = Application.Current != null ? Application.Current.GetType().Assembly : Assembly.GetEntryAssembly();
            using (Stream s = XamlLoader.OpenResource(new Uri(path, UriKind.RelativeOrAbsolute), app))
            {
                if (s == null) throw new InvalidOperationException("No XAML was found at the location '" + uri + "'.");
                XAttribute cls = XDocument.Load(s).Root.Attribute(XName.Get("Class", XamlLoader.XamlNs));
                Type type = cls == null ? null : XamlLoader.FindTypeByName(cls.Value, null);
                if (type == null) throw new InvalidOperationException("The page at '" + uri + "' has no class to create.");
                return Activator.CreateInstance(type);
            }
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var f = (Frame)d;
            // As in Silverlight, a Source given before the frame is on the page is navigated to once it joins the page
            // (when the bindings of its XAML, such as ContentLoader, are in place).
            if (!f.navigating && e.NewValue != null && f.IsLoaded) f.Navigate((Uri)e.NewValue);
        }

        internal override void OnJoiningTree()
        {
            base.OnJoiningTree();
            if (CurrentSource == null && Source != null) Navigate(Source);
        }
    }

    public class Page : UserControl
    {
        public NavigationService NavigationService { get; private set; }

        public string Title { get; set; }

        /// <summary>
        /// The uri argument is ignored here; the SDK Page builds a NavigationContext with the query
        /// string from it, which this stub does not have.
        /// </summary>
        internal void Attach(NavigationService service, Uri uri)
        {
            NavigationService = service;
        }

        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }

        protected virtual void OnNavigatedFrom(NavigationEventArgs e) { }

        protected virtual void OnNavigatingFrom(NavigatingCancelEventArgs e) { }

        internal void CallNavigatedTo(NavigationEventArgs e) { OnNavigatedTo(e); }

        internal void CallNavigatedFrom(NavigationEventArgs e) { OnNavigatedFrom(e); }

        internal void CallNavigatingFrom(NavigatingCancelEventArgs e) { OnNavigatingFrom(e); }
    }
}
