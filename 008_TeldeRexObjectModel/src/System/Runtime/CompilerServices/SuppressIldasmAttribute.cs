/*
 * An empty sealed attribute in System.Runtime.CompilerServices that has only a parameterless
 * constructor.
 */
using System;

namespace System.Runtime.CompilerServices
{
	public sealed class SuppressIldasmAttribute : Attribute
	{
	    public SuppressIldasmAttribute()
		{
		}
	}
}
