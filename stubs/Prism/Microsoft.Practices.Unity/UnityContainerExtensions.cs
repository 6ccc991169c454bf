// Stand-in for the RegisterType extensions of Microsoft.Practices.Unity (Unity 2): hand on to the Unity package's
// extensions, which live in the namespace Unity that the callers do not name.
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity
{
    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return global::Unity.UnityContainerExtensions.RegisterType<TFrom, TTo>(container, injectionMembers);
        }

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, ITypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return global::Unity.UnityContainerExtensions.RegisterType<TFrom, TTo>(container, lifetimeManager, injectionMembers);
        }

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, params InjectionMember[] injectionMembers)
        {
            return global::Unity.UnityContainerExtensions.RegisterType<T>(container, injectionMembers);
        }
    }
}
