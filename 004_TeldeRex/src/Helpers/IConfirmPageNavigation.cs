namespace TeldeRex.Helpers
{
    /// <summary>
    /// Marks the view model of a page that is asked before the main frame navigates away from it.
    /// </summary>
    public interface IConfirmPageNavigation
    {
    }
}
