/*
 * Declares an empty, sealed attribute class with no members or usage restrictions.
 */
using System; 

namespace System.Runtime.CompilerServices
{
    public sealed class SuppressIldasmAttribute : Attribute
    { 
    }
}
