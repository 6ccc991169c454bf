/*
 * Holds an internal static Initialize method with an empty body and a private static flag.
 */
namespace ModuleInit
{
    internal class ModuleInitializer
    {
        private static bool initialized;
        internal static void Initialize()
        {
        }
    }
}
