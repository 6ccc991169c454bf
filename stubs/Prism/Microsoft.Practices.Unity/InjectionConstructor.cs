// Stand-in for Microsoft.Practices.Unity.InjectionConstructor (Unity 2): the Unity package's own (namespace
// Unity.Injection): builds the type through the constructor that takes the given values.
namespace Microsoft.Practices.Unity
{
    public class InjectionConstructor : global::Unity.Injection.InjectionConstructor
    {
        public InjectionConstructor(params object[] parameterValues)
            : base(parameterValues)
        {
        }
    }
}
