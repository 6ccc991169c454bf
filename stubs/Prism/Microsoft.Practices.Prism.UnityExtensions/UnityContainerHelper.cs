// Stand-in for Prism 4's TryResolve extension on the Unity container: resolves the type, or gives null when the
// container cannot build it.
using Unity;

namespace Microsoft.Practices.Prism.UnityExtensions
{
    public static class UnityContainerHelper
    {
        public static T TryResolve<T>(this IUnityContainer container)
        {
            try
            {
                return (T)container.Resolve(typeof(T), null);
            }
            catch (ResolutionFailedException)
            {
                return default(T);
            }
        }
    }
}
