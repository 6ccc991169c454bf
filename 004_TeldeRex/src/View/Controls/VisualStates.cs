/*
 * Gathers the string names of three state groups (common, focus and selection) and of the states
 * in each, so code can name a template's states by constant. Each value must equal the name
 * written in the template, because states are matched by name.
 */
namespace TeldeRex.View.Controls
{
    /// <summary>
    /// Names of the visual states and state groups a control template declares.
    /// </summary>
    internal static class VisualStates
    {
        public const string GroupCommon = "CommonStates";
        public const string StateNormal = "Normal";
        public const string StateMouseOver = "MouseOver";
        public const string StatePressed = "Pressed";
        public const string StateDisabled = "Disabled";

        public const string GroupFocus = "FocusStates";
        public const string StateFocused = "Focused";
        public const string StateUnfocused = "Unfocused";

        public const string GroupSelection = "SelectionStates";
        public const string StateSelected = "Selected";
        public const string StateUnselected = "Unselected";
    }
}
