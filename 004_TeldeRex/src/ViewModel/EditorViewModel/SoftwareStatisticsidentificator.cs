namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// Event name under which ProjectViewModel reports its errors to the usage statistics.
    /// </summary>
    public static class SoftwareStatisticsidentificator
    {
        public const string Description = "Errors";
    }
}
