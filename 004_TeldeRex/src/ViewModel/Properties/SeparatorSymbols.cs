namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Markers in the text of menu bars and radio-button groups: the item separator, the leading
    /// characters that are dropped, and the prefixes (current and older) that mark a line checked or
    /// disabled. A line wrapped in Right and Left is shown selected or disabled.
    /// </summary>
    public static class SeparatorSymbols
    {
        public const string NewSelectorItem = ",";
        public const string SelectorChar = " ";
        public const string CheckBoxChar = " ";

        public const string EnabledState = "(x)";
        public const string EnabledRadioButtonState = "(o)";
        public const string OldEnabledCheckBoxState = "[x]";
        public const string OldEnabledRadioButtonState = "[*]";

        public const string DisabledState = "(-)";
        public const string DisbledRadioButtonState = "(~)";
        public const string OldDisabledCheckBoxState = "[o]";
        public const string OldDisabledRadioButtonState = "[-]";

        public const string Right = "-";
        public const string Left = "-";
    }
}
