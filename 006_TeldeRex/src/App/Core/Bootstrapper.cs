/*
 * Initialize, the instance constructor and the static constructor all have empty bodies, so none
 * of them runs any code.
 */
namespace App.Core
{
	internal class Bootstrapper
	{
		internal static void Initialize()
		{
		}
		public Bootstrapper()
		{
		}
		static Bootstrapper()
		{
		}
	}
}
