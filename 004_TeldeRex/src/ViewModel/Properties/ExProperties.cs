namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Display names of the control states offered in the property panel.
    /// </summary>
    public static class ExProperties
    {
        public static class Text
        {
            public const string Enabled = "Enabled";
            public const string Disabled = "Disabled";
            public const string Checked = "Checked";
            public const string Selected = "Selected";
        }
    }
}
