namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// Event names of the usage statistics, by the part of the project the event is about.
    /// </summary>
    public static class DictionaryEventIdType
    {
        public const string Project = "ProjectViewModel";
    }
}
