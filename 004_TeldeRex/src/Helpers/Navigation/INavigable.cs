/*
 * Requires implementers to expose a navigation service that callers can both read and assign.
 */
namespace TeldeRex.Helpers.Navigation
{
    using global::Common.IServices;

    public interface INavigable
    {
        INavigationService NavigationService { get; set;}
    }
}
