namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Names under which a control model reports its property changes.
    /// </summary>
    public static class ExPropertyName
    {
        public const string Value = "Value";
        public const string Width = "Width";
    }
}
