namespace Common.StaticInformation
{
    /// <summary>
    /// Fixed markers of the data-grid text and of the error texts.
    /// </summary>
    public static class ApplicationConstants
    {
        /// <summary>
        /// Ends a link in a data-grid cell ("[text@http://...]").
        /// </summary>
        public const char LINK_CONTAINER_EOT = ']';

        public const string COLUMN_DELIMITER = ",";
        public const string ESCAPED_COLUMN_DELIMITER = "\\,";

        /// <summary>
        /// Put between an error message and its stack trace.
        /// </summary>
        public const string StackTrace = " Stack trace: ";
    }
}
