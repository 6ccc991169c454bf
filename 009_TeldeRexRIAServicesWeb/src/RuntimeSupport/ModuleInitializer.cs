/*
 * Gives an internal Initialize method with an empty body, so calling it changes no state.
 */
namespace RuntimeSupport
{
    
    
    internal class ModuleInitializer
    {
        private static bool initialized;
        
        internal static void Initialize()
        {
        }
    }
}
