/*
 * Declares an empty, sealed attribute that can be applied only to modules.
 */
using System;

namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Module)]
    public sealed class SuppressIldasmAttribute : Attribute {
    }
}
