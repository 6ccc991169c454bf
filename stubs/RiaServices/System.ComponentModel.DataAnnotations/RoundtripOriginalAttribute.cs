// Stand-in for System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute (WCF RIA Services): marks the members
// whose original values go back to the server with a change.
namespace System.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}
