namespace TeldeRex.ViewModel.EditorViewModel
{
    /// <summary>
    /// Event names and values of the usage statistics sent from the menu bar.
    /// </summary>
    public static class StatisticsEventValues
    {
        public const string HelpPanel = "HelpPanel";
        public const string Error = "Errors";
        public const string MenuBarTopUpdate = "MenuBarTopUpdate";
        public const string HelpAboutMenuBarItem = "HelpAboutMenuBarItem";
    }
}
