namespace Common.StaticInformation
{
    /// <summary>
    /// Constants for <see cref="VersionInfo"/>
    /// </summary>
    public static class VersionInfoConstants
    {
        /// <summary>
        /// Format of deployed version: {0} is version without revision, {1} is revision.
        /// The version part is followed by a space, ShortVersion cuts there.
        /// </summary>
        public const string VersionDeploy = "{0} (build {1})";
    }
}
