namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Property names the property view models listen for, and the markers they use when they turn
    /// a control's text into items.
    /// </summary>
    public static class ConstService
    {
        public const string BASEELEMENTHEIGHT_PROPERTY = "Height";
        public const string BASEELEMENTWIDTH_PROPERTY = "Width";
        public const string BASEELEMENTX_PROPERTY = "Position";
        public const string BASEELEMENTY_PROPERTY = "PositionForPropertyGrid";
        public const string BASEELEMENTFONTSIZE_PROPERTY = "FontSize";
        public const string HORIZONTALSCROLLVALUE_PROPERTY = "MaxValue";
        public const string CONTROL_VALUE = "Value";
        public const string CONTROL_FONT_FAMILY = "FontFamily";

        /// <summary>
        /// Joins a ">" sub-line to the name of the item before it.
        /// </summary>
        public const string CONTROL_SYMBOL_END = "\n";

        /// <summary>
        /// Separates the link names in a link bar's text.
        /// </summary>
        public const string VIEWSEPARATORSTRING = ",";

        /// <summary>
        /// Name of the divider item put between two links.
        /// </summary>
        public const string LINKBAR_DIVIDER = "|";

        /// <summary>
        /// Items the link bar adds by itself (the dividers); they are not links.
        /// </summary>
        public const string AUTOCONVERT_MARKER = LINKBAR_DIVIDER;
    }
}
