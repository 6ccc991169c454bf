// Stand-in for the Silverlight SDK's navigation: NavigationService over a Frame, its events and arguments, UriMapper.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace System.Windows.Navigation
{
    public enum NavigationMode
    {
        New,
        Back,
        Forward,
        Refresh
    }

    public sealed class NavigationService
    {
        private readonly Frame frame;

        internal NavigationService(Frame frame)
        {
            this.frame = frame;
        }

        public Uri Source
        {
            get { return frame.Source; }
            set { frame.Navigate(value); }
        }

        public Uri CurrentSource
        {
            get { return frame.CurrentSource; }
        }

        public bool CanGoBack { get { return frame.CanGoBack; } }

        public bool CanGoForward { get { return frame.CanGoForward; } }

        public bool Navigate(Uri source) { return frame.Navigate(source); }

        public void GoBack() { frame.GoBack(); }

        public void GoForward() { frame.GoForward(); }

        public void Refresh() { frame.Refresh(); }

        public void StopLoading() { }

        public event NavigatedEventHandler Navigated { add { frame.Navigated += value; } remove { frame.Navigated -= value; } }

        public event NavigatingCancelEventHandler Navigating { add { frame.Navigating += value; } remove { frame.Navigating -= value; } }

        public event NavigationFailedEventHandler NavigationFailed { add { frame.NavigationFailed += value; } remove { frame.NavigationFailed -= value; } }
    }

    public sealed class NavigationContext
    {
        internal NavigationContext(IDictionary<string, string> queryString)
        {
            QueryString = queryString;
        }

        public IDictionary<string, string> QueryString { get; private set; }
    }

    public sealed class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(object content, Uri uri, NavigationMode mode)
        {
            Content = content;
            Uri = uri;
            NavigationMode = mode;
        }

        public object Content { get; private set; }

        public Uri Uri { get; private set; }

        public NavigationMode NavigationMode { get; private set; }
    }

    public sealed class NavigatingCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        internal NavigatingCancelEventArgs(Uri uri, NavigationMode mode)
        {
            Uri = uri;
            NavigationMode = mode;
        }

        public Uri Uri { get; private set; }

        public NavigationMode NavigationMode { get; private set; }
    }

    public sealed class NavigationFailedEventArgs : EventArgs
    {
        internal NavigationFailedEventArgs(Uri uri, Exception error)
        {
            Uri = uri;
            Exception = error;
        }

        public Uri Uri { get; private set; }

        public Exception Exception { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigatingCancelEventHandler(object sender, NavigatingCancelEventArgs e);

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);

    public abstract class UriMapperBase : DependencyObject
    {
        public abstract Uri MapUri(Uri uri);
    }

    [ContentProperty("UriMappings")]
    public sealed class UriMapper : UriMapperBase
    {
        private readonly Collection<UriMapping> mappings = new Collection<UriMapping>();

        public Collection<UriMapping> UriMappings { get { return mappings; } }

        public override Uri MapUri(Uri uri)
        {
            foreach (UriMapping m in mappings)
            {
                Uri mapped = m.MapUri(uri);
                if (mapped != null) return mapped;
            }
            return uri;
        }
    }

    /// <summary>Maps an address like "/Page/{id}" to "/Views/Page.xaml?id={id}".</summary>
    public sealed class UriMapping
    {
        public Uri Uri { get; set; }

        public Uri MappedUri { get; set; }

        public Uri MapUri(Uri uri)
        {
            if (Uri == null || MappedUri == null || uri == null) return null;
            string[] pattern = Uri.OriginalString.Trim('/').Split('/'), input = uri.OriginalString.Split('?')[0].Trim('/').Split('/');
            if (pattern.Length != input.Length) return null;
            string result = MappedUri.OriginalString;
            for (int i = 0; i < pattern.Length; i++)
            {
                if (pattern[i].StartsWith("{") && pattern[i].EndsWith("}")) result = result.Replace(pattern[i], input[i]);
                else if (!string.Equals(pattern[i], input[i], StringComparison.OrdinalIgnoreCase)) return null;
            }
            return new Uri(result, UriKind.RelativeOrAbsolute);
        }
    }
}
