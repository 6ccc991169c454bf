namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Names under which a control model reports its property changes.
    /// </summary>
    public static class ControlPropertyNames
    {
        public const string Size = "ElementSize";
        public const string Color = "Color";
        public const string BackgroundColor = "BackColor";
        public const string FontSize = "FontSize";
        public const string FontStyle = "FontStyle";
    }
}
