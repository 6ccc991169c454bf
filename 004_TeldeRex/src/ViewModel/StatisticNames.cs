namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Event names of the usage statistics.
    /// </summary>
    public static class StatisticNames
    {
        public const string SoftwarUsing = "SoftwareUsing";
        public const string OutBrowser = "OutOfBrowser";
    }
}
