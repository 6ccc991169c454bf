// Stand-in for Silverlight's System.Windows.Deployment: holds the application's one Dispatcher.
using System.Windows.Threading;

namespace System.Windows
{
    public class Deployment : DependencyObject
    {
        private static Deployment current = new Deployment();

        public static Deployment Current
        {
            get { return current; }
        }
    }
}
