namespace TeldeRex.ViewModel.SaveProject
{
    /// <summary>
    /// Folders inside a zipped project file.
    /// </summary>
    public static class PrefixConstants
    {
        public const string Images = "Images";
    }
}
