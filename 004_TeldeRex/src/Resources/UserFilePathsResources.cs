namespace Common.Assets.Resources
{
    /// <summary>
    /// Extensions of the project files the editor saves (see ApplicationStringsResources.SaveFileDialogFilter).
    /// </summary>
    public static class UserFilePathsResources
    {
        public const string TeldeRexExtension = ".mbx";
        public const string TeldeRexZipExtension = ".zip";
    }
}
