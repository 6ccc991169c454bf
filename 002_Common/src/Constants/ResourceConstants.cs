/*
 * Holds a single string constant, the key name for the unsubscribe link.
 */
namespace Common.Constants
{
    public sealed class ResourceConstants
    {
        public const string UNSUBSCRIBE_LINK_KEY = "UnsubscribeLink";
    }
}
