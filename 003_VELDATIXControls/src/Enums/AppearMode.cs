namespace VELDATIX.Controls.Enums
{
    /// <summary>
    /// When a MenuBarItem opens its sub menu.
    /// </summary>
    public enum AppearMode
    {
        /// <summary>
        /// First-level items open on click, nested items on mouse over.
        /// </summary>
        Hybrid,

        OnMouseOver,

        OnClick
    }
}
