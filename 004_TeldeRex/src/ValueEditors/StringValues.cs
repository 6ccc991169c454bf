/*
 * Holds the string keys that editor selection matches against: the first group names properties
 * and the second names control types. Both groups are compile-time constants, so their text is
 * copied into every caller when that caller is compiled. A changed value only takes effect once
 * the code that uses it is rebuilt.
 */
namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// Property names and control types for which EditorService picks a particular value editor.
    /// </summary>
    public static class StringValues
    {
        /// <summary>
        /// These are property names, one for each property whose editor is chosen by name; most
        /// constants' text equals the constant's name without the Value suffix.
        /// </summary>
        public const string AppearanceValue = "Appearance";
        public const string ArrowHeight1Value = "ArrowHeight1";
        public const string ArrowHeight2Value = "ArrowHeight2";
        public const string ArrowHeightValue = "ArrowHeight";
        public const string ArrowWidthValue = "ArrowWidth";
        public const string BkColorValue = "BkColor";
        public const string BorderStyleValue = "BorderStyle";
        public const string ButtonsToShowValue = "ButtonsToShow";
        public const string ButtonsValue = "Buttons";
        public const string ChildWindowImageListBoxValue = "ChildWindowImageListBox";
        public const string ColorValue = "Color";
        /// <summary>
        /// Holds the same text as ComboBoxId below, so a lookup by this property name and one by
        /// that control type compare against one string.
        /// </summary>
        public const string ComboBoxValue = "ComboBox";
        public const string DividerValue = "Divider";
        public const string ExpandDirectionValue = "ExpandDirection";
        public const string ExpandedValue = "Expanded";
        public const string FillColorValue = "FillColor";
        public const string FontStyleValue = "FontStyle";
        public const string HasCloseValue = "HasClose";
        public const string HasIconValue = "HasIcon";
        public const string HasResizeValue = "HasResize";
        public const string HideArrowValue = "HideArrow";
        public const string HideExpandValue = "HideExpand";
        public const string HideMinimizeValue = "HideMinimize";
        public const string HidePlaceHolderValue = "HidePlaceHolder";
        public const string IconValue = "Icon";
        public const string ImageListBoxValue = "ImageListBox";
        public const string ImageValue = "Image";
        public const string IsCheckedValue = "IsChecked";
        public const string IsIndeterminateValue = "IsIndeterminate";
        public const string IsLockedValue = "IsLocked";
        public const string IsSelectedValue = "IsSelected";
        public const string MinimumValue = "Minimum";
        public const string NormalLabelValue = "NormalLabel";
        public const string NumberValue = "Number";
        /// <summary>
        /// PointA and PointB break the Value naming pattern but belong to the property names.
        /// </summary>
        public const string PointA = "PointA";
        public const string PointB = "PointB";
        public const string ShapeValue = "Shape";
        public const string ShowArrowsValue = "ShowArrows";
        public const string ShowGlyphValue = "ShowGlyph";
        public const string ShowToTopValue = "ShowToTop";
        public const string TextDecorationsValue = "TextDecorations";

        /// <summary>
        /// These are control type identifiers; some carry an Id or Control suffix and some have
        /// none, and the suffix is never part of the text.
        /// </summary>
        public const string Avatar = "Avatar";
        public const string ButtonControl = "Button";
        public const string ComboBoxId = "ComboBox";
        public const string ComboButton = "ComboButton";
        public const string ComboControl = "Combo";
        public const string ContactAvatar = "ContactAvatar";
        public const string ExpanderId = "Expander";
        public const string Hyperlink = "Hyperlink";
        public const string LikesBarId = "LikesBar";
        public const string LinkId = "Link";
        public const string ListControl = "List";
        public const string MediaSeekBarId = "MediaSeekBar";
        public const string MediumButtonControl = "MediumButton";
        public const string MenuId = "Menu";
        public const string PanelBarId = "PanelBar";
        public const string RectId = "Rect";
        public const string SmallButtonControl = "SmallButton";
        /// <summary>
        /// TabControl and TabControlId hold the same text, so either constant matches the same
        /// control type.
        /// </summary>
        public const string TabControl = "TabControl";
        public const string TabControlId = "TabControl";
    }
}
