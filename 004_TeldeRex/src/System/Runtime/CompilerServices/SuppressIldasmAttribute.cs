/*
 * Declares an empty, sealed marker attribute that carries no data of its own.
 */
using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Suppress ILDASM
    /// </summary>
    public sealed class SuppressIldasmAttribute : Attribute
    {
        public SuppressIldasmAttribute ()
            : base()
        {
        }
    }
}
