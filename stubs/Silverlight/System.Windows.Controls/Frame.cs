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

        private readonly NavigationService service;
        private readonly Stack<Uri> back = new Stack<Uri>(), forward = new Stack<Uri>();
        private bool navigating;

        public Frame()
        {
            service = new NavigationService(this);
        }

        public Uri Source { get { return (Uri)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        public Uri CurrentSource { get; private set; }
        public bool CanGoBack { get { return back.Count > 0; } }
        public bool CanGoForward { get { return forward.Count > 0; } }

        public event NavigatedEventHandler Navigated;

        public event NavigatingCancelEventHandler Navigating;

        public event NavigationFailedEventHandler NavigationFailed;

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
                page = CreatePage(source);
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
            if (!f.navigating && e.NewValue != null) f.Navigate((Uri)e.NewValue);
        }
    }

    public class Page : UserControl
    {
        public NavigationService NavigationService { get; private set; }

        public string Title { get; set; }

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
