namespace Common
{
    /// <summary>
    /// Names and values sent with the usage statistics of <see cref="SoftwareStatisticsService"/>
    /// </summary>
    public static class SoftwareStatisticsServiceConstants
    {
        /// <summary>
        /// Package name the statistics tracker reports for this product
        /// </summary>
        public const string ProductPackage = "Web";

        /// <summary>
        /// Name of event, that is added when user is logged in and the application is initialized
        /// </summary>
        public const string InitializeApplicationEventNane = "InitializeApplication";

        /// <summary>
        /// Name of parametr, that tells in which mode the browser plug-in runs
        /// </summary>
        public const string EventParamNameBrowserMode = "BrowserMode";

        /// <summary>
        /// Value of browser mode parametr; {0} is true when the application runs out of browser
        /// </summary>
        public const string EventParamBrowserMode = "OutOfBrowser={0}";
    }
}
