/*
 * Tests for a substring under a chosen StringComparison, using IndexOf.
 */
using System;
namespace Common.Helpers.Extensions
{
	public static class StringExt
	{
		public static bool Contains(this string strA, string strB, StringComparison options)
		{
			return strA.IndexOf(strB, options) != -1;
		}
	}
}
