namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Режим работы приложения.
    /// </summary>
    public enum ModeType
    {
        /// <summary>
        /// Only one mode applies at a time; members are listed in declaration order.
        /// </summary>
        Editor,
        Presentation,
        Standalone
    }
}
