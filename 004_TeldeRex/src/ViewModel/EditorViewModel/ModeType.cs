namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// Editing and presenting are the only two modes.
    /// </summary>
    public enum ModeType
    {
        Editor,
        Presentation
    }
}
