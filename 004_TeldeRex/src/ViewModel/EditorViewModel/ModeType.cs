namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// Editing, presenting and read-only viewing. Normal is the editing mode.
    /// </summary>
    public enum ModeType
    {
        Editor,
        Presentation,
        Readonly,
        Normal = Editor
    }
}
