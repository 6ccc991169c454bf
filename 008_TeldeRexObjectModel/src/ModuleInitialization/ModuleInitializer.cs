/*
 * A static flag, two constructors and a Run method, all with empty bodies, so calling Run has no
 * effect.
 */
namespace ModuleInitialization
{
    internal class ModuleInitializer
    {
        private static bool _initialized;

        public ModuleInitializer()
        {
        }

        static ModuleInitializer() { }

        internal static void Run() { }
    }
}
