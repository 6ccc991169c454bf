/*
 * Extension method that strips leading and trailing space characters, one at a time.
 */
namespace TeldeRex.Common
{
	public static class StringUtility
	{
		public static string ClearUnusedSpases(this string str)
		{
			while (str.StartsWith(" "))
			{
				str = str.Remove(0, 1);
			}

			while (str.EndsWith(" "))
			{
				str = str.Remove(str.Length - 1, 1);
			}

			return str;
		}
	}
}
