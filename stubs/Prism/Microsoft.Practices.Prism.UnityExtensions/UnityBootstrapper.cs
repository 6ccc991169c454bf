// Stand-in for Prism 4's UnityBootstrapper (Silverlight): Run creates the Unity container (which registers itself
// as IUnityContainer), makes it the service locator's provider and calls CreateShell, keeping the shell it returns.
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Unity;

namespace Microsoft.Practices.Prism.UnityExtensions
{
    public abstract class UnityBootstrapper
    {
        public IUnityContainer Container { get; protected set; }

        /// <summary>The shell CreateShell returned.</summary>
        protected DependencyObject Shell { get; set; }

        public void Run()
        {
            Container = new UnityContainer();
            UnityServiceLocatorAdapter locator = new UnityServiceLocatorAdapter(Container);
            ServiceLocator.SetLocatorProvider(() => locator);
            Shell = CreateShell();
        }

        protected abstract DependencyObject CreateShell();
    }
}
