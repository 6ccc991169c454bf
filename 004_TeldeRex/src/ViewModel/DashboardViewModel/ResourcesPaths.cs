namespace TeldeRex.ViewModel.DashboardViewModel
{
    /// <summary>
    /// Address of the news feed (relative to the application's host) and the log texts about it.
    /// </summary>
    public static class ResourcesPaths
    {
        public const string RSSAdressFormat = "{0}rss.xml";
        public const string UnableToLoadRSSFeed = "Unable to load the RSS feed";
        public const string UnableToLoadRSS = "Unable to load RSS: {0} : {1} : {2}";
    }
}
