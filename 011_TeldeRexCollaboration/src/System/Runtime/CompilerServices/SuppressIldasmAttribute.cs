/*
 * Defines a sealed, memberless attribute with only a parameterless constructor.
 */
namespace System.Runtime.CompilerServices
{
    public sealed class SuppressIldasmAttribute : Attribute
    {
        public SuppressIldasmAttribute() { }
    }
}
