namespace Common.StaticInformation
{
    /// <summary>
    /// Inicialization parameters, readed from server
    /// </summary>
    public static class InicializeParameters
    {
        /// <summary>
        /// Gets content for ProjectTemplate
        /// </summary>
        public static string ProjectTemplate { get; set; }

        /// <summary>
        /// Gets content for GallertTemplate
        /// </summary>
        public static string GallertTemplate { get; set; }

        /// <summary>
        /// Gets or sets value indicating is application will show dashboard or projectview on initialize
        /// </summary>
        public static bool ShowDashboard { get; set; }
    }
}
