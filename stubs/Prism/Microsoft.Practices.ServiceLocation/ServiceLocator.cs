// Stand-in for Microsoft.Practices.ServiceLocation.ServiceLocator (Common Service Locator 1.x): hands on to the
// CommonServiceLocator package, which keeps the same class under the namespace CommonServiceLocator.
using CommonServiceLocator;

namespace Microsoft.Practices.ServiceLocation
{
    public static class ServiceLocator
    {
        /// <summary>The locator the current provider gives (set by the bootstrapper's Run).</summary>
        public static IServiceLocator Current
        {
            get { return global::CommonServiceLocator.ServiceLocator.Current; }
        }

        public static void SetLocatorProvider(ServiceLocatorProvider newProvider)
        {
            global::CommonServiceLocator.ServiceLocator.SetLocatorProvider(newProvider);
        }
    }
}
