// Stand-in for Microsoft.Practices.Unity.ContainerControlledLifetimeManager (Unity 2): the Unity package's own
// manager (namespace Unity.Lifetime): one shared instance for the container's lifetime.
namespace Microsoft.Practices.Unity
{
    public class ContainerControlledLifetimeManager : global::Unity.Lifetime.ContainerControlledLifetimeManager
    {
    }
}
