// Stand-in for the Silverlight SDK's navigation: NavigationService over a Frame, its events and arguments.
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

        public Uri Source { get { return frame.Source; } set { frame.Navigate(value); } }

        public Uri CurrentSource { get { return frame.CurrentSource; } }

        public bool CanGoBack { get { return frame.CanGoBack; } }

        public bool CanGoForward { get { return frame.CanGoForward; } }

        public bool Navigate(Uri source) { return frame.Navigate(source); }

        public void GoBack() { frame.GoBack(); }

        public void GoForward() { frame.GoForward(); }

        public void Refresh() { frame.Refresh(); }

        /// <summary>
        /// This does nothing here, while Silverlight's stops a pending navigation.
        /// </summary>
        public void StopLoading() { }

        public event NavigatedEventHandler Navigated { add { frame.Navigated += value; } remove { frame.Navigated -= value; } }

        public event NavigatingCancelEventHandler Navigating { add { frame.Navigating += value; } remove { frame.Navigating -= value; } }

        public event NavigationFailedEventHandler NavigationFailed { add { frame.NavigationFailed += value; } remove { frame.NavigationFailed -= value; } }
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

    /// <summary>Maps an address like "/Page/{id}" to "/Views/Page.xaml?id={id}".</summary>
}
