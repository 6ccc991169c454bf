namespace TeldeRex.ObjectModel
{
    /// <summary>
    /// Colours as the model stores them: ARGB packed in an Int32. Internal, so views that import
    /// both this namespace and System.Windows.Media still see only the media Colors.
    /// </summary>
    internal static class Colors
    {
        public const int Black = -16777216;

        public const int White = -1;
    }
}
