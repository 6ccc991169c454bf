using TeldeRex.StringProtection;

namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// The icon names of the side editors are kept in the protected string table; they are read
    /// from it by their offset.
    /// </summary>
    internal static class Resource
    {
        internal static string Load(int offset)
        {
            return ResourceStringLoader.GetString(offset);
        }
    }
}
