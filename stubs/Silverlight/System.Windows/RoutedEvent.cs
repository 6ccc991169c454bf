// Stand-in for Silverlight's routed events: RoutedEvent, RoutedEventArgs and the common handler delegates.
namespace System.Windows
{
    public sealed class RoutedEvent
    {
        internal RoutedEvent(string name, bool bubbles)
        {
            Name = name;
            Bubbles = bubbles;
        }

        internal string Name { get; private set; }

        internal bool Bubbles { get; private set; }

        public override string ToString() { return Name; }
    }

    /// <summary>
    /// Handled sits on every RoutedEventArgs here, whereas Silverlight's RoutedEventArgs has only
    /// OriginalSource and keeps Handled on derived args such as KeyEventArgs and
    /// MouseButtonEventArgs.
    /// </summary>
    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; internal set; }

        /// <summary>Set by a handler to stop the event going further up the tree.</summary>
        public bool Handled { get; set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public delegate void ExceptionRoutedEventHandler(object sender, ExceptionRoutedEventArgs e);

    public class ExceptionRoutedEventArgs : RoutedEventArgs
    {
        public ExceptionRoutedEventArgs() { }

        internal ExceptionRoutedEventArgs(Exception error) { ErrorException = error; }

        public Exception ErrorException { get; private set; }
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public class SizeChangedEventArgs : RoutedEventArgs
    {
        internal SizeChangedEventArgs(Size previousSize, Size newSize)
        {
            PreviousSize = previousSize;
            NewSize = newSize;
        }

        public Size PreviousSize { get; private set; }

        public Size NewSize { get; private set; }
    }

    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }
    }
}
