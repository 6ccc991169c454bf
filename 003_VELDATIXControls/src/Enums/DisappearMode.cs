namespace VELDATIX.Controls.Enums
{
    /// <summary>
    /// When open sub menus of a MenuBar close.
    /// </summary>
    public enum DisappearMode
    {
        /// <summary>
        /// When the mouse leaves the item.
        /// </summary>
        MouseMove,

        /// <summary>
        /// When the mouse leaves the item or the focus leaves the MenuBar.
        /// </summary>
        FocusLossAndMouseMove
    }
}
