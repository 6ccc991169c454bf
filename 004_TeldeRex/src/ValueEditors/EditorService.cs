/*
 * Maps a property-grid item to the editor control that edits it, choosing by the property's name,
 * then by its type, and in some branches by the type of the selected control. GetEditor tests its
 * cases in a fixed order and the first match wins. Most branches keep one editor per key in a
 * static dictionary, create it on the first request, and call UpdateEditor on every request so the
 * shared instance is rebound to the current label and property before it is returned. A few cases,
 * and the final string fallback, build a fresh editor on each call. The cache and cachedKey are
 * static, so all callers share them, and nothing in this class removes a cache entry.
 */
#region Using Directives

using TeldeRex.Common;
using TeldeRex.ViewModel.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

#endregion Using Directives

/// <summary>
/// Namespace for the Value Editors.
/// </summary>
namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// This Class returns the Requested Editor, not as a new instance, it instead stores the editor to be reused by other controls if needed.
    /// </summary>
    public static class EditorService
    {
        #region Private Fields

        /// <summary>
        /// Holds the composite key built in the BorderStyle and enum branches. Each branch assigns
        /// it before reading it within the same call, so the value left over from an earlier call
        /// is never used.
        /// </summary>
        private static string cachedKey;

        /// <summary>
        /// This private Static Field Stores the Instance of the Editor for Future User. Not Making them a new instance each time.
        /// </summary>
        private static readonly Dictionary<string, ValueEditorBase> ValueEditors = new Dictionary<string, ValueEditorBase>();

        #endregion Private Fields

        #region Public Methods and Operators

        /// <summary>
        /// This method gets the editor needed for the specified property. If an Instance does not exist, it is created and stored.
        /// If an Instance Exists, the editor is updated and returned without a new instance being made.
        /// </summary>
        /// <param name = "controlViewModel">The Control's ViewModel.</param>
        /// <param name = "label">The Label that goes with the Editor.</param>
        /// <param name = "property">The Property to get the Editor for.</param>
        /// <returns>An Editor For the Property.</returns>
        public static ValueEditorBase GetEditor(UIBaseViewModel controlViewModel, TextBlock label, PropertyItem property)
        {
            // Every cached branch follows the same sequence: test for the key, add a new editor if
            // it is absent, then update and return the entry. For example, a first call with label
            // A creates the editor from A and then updates it with A again. A second call with
            // label B skips creation and rebinds that same instance to B, so both calls return one
            // object.
            if (property.Name.Equals(StringValues.ComboBoxValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ComboBoxValueEditor(label, property));
                }
                // This runs even right after creation because a cached instance still holds the
                // label and property of the call that built it. Without the update, a reused
                // editor would keep editing the earlier property.
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            // Same create-then-update sequence as the combo box case, keyed by the property name
            // alone, so one FontStyleValueEditor serves every control that exposes this property.
            if (property.Name.Equals(StringValues.FontStyleValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new FontStyleValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            // This case is not cached: each call builds a new image collection editor with the
            // "Icon_Parts" string and two nulls. No state carries over from an editor handed out
            // earlier.
            if (property.Name.Equals(StringValues.IconValue))
            {
                return new ChildWindowImageCollectionValueEditor(label, property, "Icon_Parts", null, null);
            }
            // Like the icon case, this returns a new list box editor on every call, passing
            // "Image_Collection_Parts" and two nulls. The dictionary is never touched here.
            if (property.Name.Equals(StringValues.ImageListBoxValue))
            {
                return new MetroListBoxValueEditor(label, property, "Image_Collection_Parts", null, null);
            }
            // Bool-button cases pass a name, a converter looked up by name from
            // ConvertersInstaceList, and a last argument that is 2 here. The cast is needed
            // because only BoolButtonValueEditor has this wider UpdateEditor overload. It relies
            // on the entry under this key having been created as a BoolButtonValueEditor in this
            // branch.
            if (property.Name.Equals(StringValues.HideArrowValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    // On the first request the converter is looked up twice, once for the
                    // constructor and once for the update that follows. Later requests look it up
                    // only once.
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "HideArrow", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HideArrowConverter"), 2));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "HideArrow", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HideArrowConverter"), 2);
                return ValueEditors[property.Name];
            }
            // HideExpand, HideMinimize and HidePlaceHolder repeat the HideArrow pattern with their
            // own name and converter, passing 3 as the last argument instead of 2.
            if (property.Name.Equals(StringValues.HideExpandValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "HideExpand", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HideExpandConverter"), 3));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "HideExpand", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HideExpandConverter"), 3);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.HideMinimizeValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "HideMinimize", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HideMinimizeConverter"), 3));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "HideMinimize", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HideMinimizeConverter"), 3);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.HidePlaceHolderValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "HidePlaceholder", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HidePlaceholderConverter"), 3));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "HidePlaceholder", Controls.Converters.ConvertersInstaceList.GetConverterInstance("HidePlaceholderConverter"), 3);
                return ValueEditors[property.Name];
            }
            // From Divider through IsIndeterminate, the bool-button editors pass null as the last
            // argument. Otherwise they use the same name-plus-converter pattern, each keyed by its
            // property name.
            if (property.Name.Equals(StringValues.DividerValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "Divider", Controls.Converters.ConvertersInstaceList.GetConverterInstance("DividerConverter"), null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "Divider", Controls.Converters.ConvertersInstaceList.GetConverterInstance("DividerConverter"), null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ExpandedValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "Expanded", Controls.Converters.ConvertersInstaceList.GetConverterInstance("ExpandedConverter"), null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "Expanded", Controls.Converters.ConvertersInstaceList.GetConverterInstance("ExpandedConverter"), null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.IsSelectedValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "IsSelected", Controls.Converters.ConvertersInstaceList.GetConverterInstance("IsSelectedConverter"), null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "IsSelected", Controls.Converters.ConvertersInstaceList.GetConverterInstance("IsSelectedConverter"), null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.IsCheckedValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "IsChecked", Controls.Converters.ConvertersInstaceList.GetConverterInstance("IsCheckedConverter"), null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "IsChecked", Controls.Converters.ConvertersInstaceList.GetConverterInstance("IsCheckedConverter"), null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.TextDecorationsValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "TextDecorations", Controls.Converters.ConvertersInstaceList.GetConverterInstance("TextDecorationsConverter"), null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "TextDecorations", Controls.Converters.ConvertersInstaceList.GetConverterInstance("TextDecorationsConverter"), null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.IsIndeterminateValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "IsIndeterminate", Controls.Converters.ConvertersInstaceList.GetConverterInstance("IsIndeterminateConverter"), null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "IsIndeterminate", Controls.Converters.ConvertersInstaceList.GetConverterInstance("IsIndeterminateConverter"), null);
                return ValueEditors[property.Name];
            }
            // ShowGlyph picks its converter from the selected control's type but caches under the
            // property name alone. One instance therefore serves Expander, Link and list-like
            // controls, and each call swaps in the current converter. For example, an Expander
            // request creates it with ExpanderShowGlyphConverter, and a later Link request updates
            // that same object with LinkShowGlyphConverter.
            if (property.Name.Equals(StringValues.ShowGlyphValue))
            {
                // This is one of only three branches, with BorderStyle and FillColor, that
                // dereference controlViewModel.Control. A null view model reaching these checks
                // throws a NullReferenceException.
                if (controlViewModel.Control.ControlType.Equals(StringValues.ExpanderId))
                {
                    if (!ValueEditors.ContainsKey(property.Name))
                    {
                        ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "ShowGlyph", Controls.Converters.ConvertersInstaceList.GetConverterInstance("ExpanderShowGlyphConverter"), null));
                    }
                    ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "ShowGlyph", Controls.Converters.ConvertersInstaceList.GetConverterInstance("ExpanderShowGlyphConverter"), null);
                    return ValueEditors[property.Name];
                }
                if (controlViewModel.Control.ControlType.Equals(StringValues.LinkId))
                {
                    if (!ValueEditors.ContainsKey(property.Name))
                    {
                        ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "ShowGlyph", Controls.Converters.ConvertersInstaceList.GetConverterInstance("LinkShowGlyphConverter"), null));
                    }
                    ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "ShowGlyph", Controls.Converters.ConvertersInstaceList.GetConverterInstance("LinkShowGlyphConverter"), null);
                    return ValueEditors[property.Name];
                }
                // Eight control types share the list converter. If the control type matches none
                // of the three groups, nothing is returned here and the later checks continue,
                // ending at the string editor unless a later case matches.
                if (controlViewModel.Control.ControlType.Equals(StringValues.ListControl) || controlViewModel.Control.ControlType.Equals(StringValues.ComboBoxId) || controlViewModel.Control.ControlType.Equals(StringValues.ComboControl) || controlViewModel.Control.ControlType.Equals(StringValues.ComboButton) || controlViewModel.Control.ControlType.Equals(StringValues.MenuId) || controlViewModel.Control.ControlType.Equals(StringValues.PanelBarId) || controlViewModel.Control.ControlType.Equals(StringValues.TabControlId) || controlViewModel.Control.ControlType.Equals(StringValues.TabControl))
                {
                    if (!ValueEditors.ContainsKey(property.Name))
                    {
                        ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, "ShowGlyph", Controls.Converters.ConvertersInstaceList.GetConverterInstance("ListShowGlyphConverter"), null));
                    }
                    ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "ShowGlyph", Controls.Converters.ConvertersInstaceList.GetConverterInstance("ListShowGlyphConverter"), null);
                    return ValueEditors[property.Name];
                }
            }
            // BorderStyle uses a different editor class for each control type, so the key joins
            // the property name and the control type. With the name alone, the casts to
            // SidesValueEditor or SideValueEditor would meet whichever class was cached first and
            // throw InvalidCastException. Unlisted control types fall through to the later checks.
            if (property.Name.Equals(StringValues.BorderStyleValue))
            {
                if (controlViewModel.Control.ControlType.Equals(StringValues.ButtonControl))
                {
                    // Concatenation here and string.Format below build the same text. A property
                    // named N on a control of type T always maps to the key "N_T", whichever form
                    // is used.
                    cachedKey = property.Name + "_" + controlViewModel.Control.ControlType;
                    if (!ValueEditors.ContainsKey(cachedKey))
                    {
                        ValueEditors.Add(cachedKey, new SideOrientationValueEditor(label, property));
                    }
                    // The button's side-orientation editor uses the base UpdateEditor, so no cast
                    // is needed. That is safe only because this key always holds a
                    // SideOrientationValueEditor.
                    ValueEditors[cachedKey].UpdateEditor(label, property);
                    return ValueEditors[cachedKey];
                }
                // Avatar and ContactAvatar both use SidesValueEditor, one vertical and one
                // horizontal. Their keys differ by control type, so each keeps its own instance,
                // and the orientation is passed again on update.
                if (controlViewModel.Control.ControlType.Equals(StringValues.Avatar))
                {
                    cachedKey = string.Format("{0}_{1}", property.Name, controlViewModel.Control.ControlType);
                    if (!ValueEditors.ContainsKey(cachedKey))
                    {
                        ValueEditors.Add(cachedKey, new SidesValueEditor(label, property, Orientation.Vertical));
                    }
                    ((SidesValueEditor)ValueEditors[cachedKey]).UpdateEditor(label, property, Orientation.Vertical);
                    return ValueEditors[cachedKey];
                }
                if (controlViewModel.Control.ControlType.Equals(StringValues.ContactAvatar))
                {
                    cachedKey = string.Format("{0}_{1}", property.Name, controlViewModel.Control.ControlType);
                    if (!ValueEditors.ContainsKey(cachedKey))
                    {
                        ValueEditors.Add(cachedKey, new SidesValueEditor(label, property, Orientation.Horizontal));
                    }
                    ((SidesValueEditor)ValueEditors[cachedKey]).UpdateEditor(label, property, Orientation.Horizontal);
                    return ValueEditors[cachedKey];
                }
                // LikesBar and MediaSeekBar both get a SideValueEditor, one built with true and
                // the other with false. Each flag is passed again on every update of its own
                // cached instance.
                if (controlViewModel.Control.ControlType.Equals(StringValues.LikesBarId))
                {
                    cachedKey = property.Name + "_" + controlViewModel.Control.ControlType;
                    if (!ValueEditors.ContainsKey(cachedKey))
                    {
                        ValueEditors.Add(cachedKey, new SideValueEditor(label, property, true));
                    }
                    ((SideValueEditor)ValueEditors[cachedKey]).UpdateEditor(label, property, true);
                    return ValueEditors[cachedKey];
                }
                if (controlViewModel.Control.ControlType.Equals(StringValues.MediaSeekBarId))
                {
                    cachedKey = property.Name + "_" + controlViewModel.Control.ControlType;
                    if (!ValueEditors.ContainsKey(cachedKey))
                    {
                        ValueEditors.Add(cachedKey, new SideValueEditor(label, property, false));
                    }
                    ((SideValueEditor)ValueEditors[cachedKey]).UpdateEditor(label, property, false);
                    return ValueEditors[cachedKey];
                }
            }
            // ArrowHeight2 has its own ArrowValueEditor. ArrowHeight and ArrowHeight1 are handled
            // further down with ButtonValueEditor instead.
            if (property.Name.Equals(StringValues.ArrowHeight2Value))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ArrowValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ShapeValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ShapeValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            // Enum-typed properties are matched by type only after every name check above has
            // failed to return. A property whose name matched an earlier case gets that earlier
            // editor even if its type is an enum.
            if (typeof(Enum).IsAssignableFrom(property.PropertyType))
            {
                // The "EnumValueEditor_" prefix keeps this entry apart from entries keyed by the
                // bare property name. An enum editor and a name-keyed editor for the same name can
                // then both stay cached without one being cast to the other's class.
                cachedKey = string.Format("EnumValueEditor_{0}", property.Name);
                // The as operator gives null for a view model that is not a UIControlViewModel, or
                // for a null view model. This branch therefore never dereferences
                // controlViewModel.
                UIControlViewModel controlViewModelControl = controlViewModel as UIControlViewModel;
                if (!ValueEditors.ContainsKey(cachedKey))
                {
                    ValueEditors.Add(cachedKey, new EnumValueEditor(label, property));
                }
                // Appearance and ExpandDirection always get the base update without a state list,
                // even when a UIControlViewModel and its States are available.
                if (property.Name.Equals(StringValues.AppearanceValue) || property.Name.Equals(StringValues.ExpandDirectionValue))
                {
                    ValueEditors[cachedKey].UpdateEditor(label, property);
                }
                else
                {
                    // When the control is not a UIControlViewModel, the cached enum editor is
                    // refreshed with the label and property only, without a state list.
                    if (controlViewModelControl != null)
                    {
                        ((EnumValueEditor)ValueEditors[cachedKey]).UpdateEditor(label, property, controlViewModelControl.States);
                    }
                    else
                    {
                        ValueEditors[cachedKey].UpdateEditor(label, property);
                    }
                }
                // The same EnumValueEditor instance is returned for every control that requests
                // this property name, rebound each time as above.
                return ValueEditors[cachedKey];
            }
            // check for a color property
            if (property.Name.Equals(StringValues.ColorValue) || property.Name.Equals(StringValues.FillColorValue))
            {
                // FillColor on the listed control types gets an opacity-capable editor. FillColor
                // on any other control, and Color everywhere, get the plain ColorValueEditor.
                if (property.Name.Equals(StringValues.FillColorValue))
                {
                    // check for the edge case for some controls to enable oppacity
                    if (controlViewModel.Control.ControlType.Equals(StringValues.ButtonControl) || controlViewModel.Control.ControlType.Equals(StringValues.MediumButtonControl) || controlViewModel.Control.ControlType.Equals(StringValues.SmallButtonControl) || controlViewModel.Control.ControlType.Equals(StringValues.ComboBoxId) || controlViewModel.Control.ControlType.Equals(StringValues.ComboButton) || controlViewModel.Control.ControlType.Equals(StringValues.Hyperlink) || controlViewModel.Control.ControlType.Equals(StringValues.RectId))
                    {
                        // The two suffixes let both editors for FillColor live in the cache side
                        // by side. A FillColor request from a button resolves to
                        // "<name>_OppacityColorEditor". A later request from a control outside the
                        // list resolves to "<name>_NormalColorEditor", a separate instance. The
                        // key string is rebuilt with string.Format at each use.
                        if (!ValueEditors.ContainsKey(string.Format("{0}_OppacityColorEditor", property.Name)))
                        {
                            ValueEditors.Add(string.Format("{0}_OppacityColorEditor", property.Name), new OpacityColorValueEditor(label, property));
                        }
                        ValueEditors[string.Format("{0}_OppacityColorEditor", property.Name)].UpdateEditor(label, property);
                        return ValueEditors[string.Format("{0}_OppacityColorEditor", property.Name)];
                    }
                }
                // Reached for Color on any control and for FillColor on controls outside the
                // opacity list. Color and FillColor each get their own plain editor, because the
                // key starts with the property name.
                if (!ValueEditors.ContainsKey(string.Format("{0}_NormalColorEditor", property.Name)))
                {
                    ValueEditors.Add(string.Format("{0}_NormalColorEditor", property.Name), new ColorValueEditor(label, property));
                }
                ValueEditors[string.Format("{0}_NormalColorEditor", property.Name)].UpdateEditor(label, property);
                return ValueEditors[string.Format("{0}_NormalColorEditor", property.Name)];
            }
            // BkColor gets the opacity editor on every control type. It is keyed by the bare name,
            // so it does not share an instance with FillColor's opacity entry.
            if (property.Name.Equals(StringValues.BkColorValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new OpacityColorValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            // ArrowHeight, ArrowWidth and ArrowHeight1 each cache a ButtonValueEditor built with
            // an empty string and two nulls. The same arguments are repeated on update.
            if (property.Name.Equals(StringValues.ArrowHeightValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((ButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            // PointA and PointB use the same editor class but separate keys, so each gets its own
            // PointValueEditor instance.
            if (property.Name.Equals(StringValues.PointA))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new PointValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.PointB))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new PointValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            // A control's position is edited as its X and Y.
            if (property.PropertyType == typeof(ObjectModel.Position))
            {
                // This case is matched by type but cached by name, so each Position-typed property
                // keeps its own pair editor. Because the name checks run first, a Position-typed
                // property named PointA or PointB gets the PointValueEditor instead.
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new PairNumericUpDownValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ArrowWidthValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((ButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ArrowHeight1Value))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((ButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            // This case is reached only when the property's type is not an enum. An enum-typed
            // ExpandDirection is handled in the enum branch under its prefixed key.
            if (property.Name.Equals(StringValues.ExpandDirectionValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            // HasIcon, IsLocked, ShowToTop, HasClose, HasResize, ButtonsToShow and ShowArrows all
            // cache a BoolButtonValueEditor with an empty name and no converter. Each is keyed by
            // its own property name.
            if (property.Name.Equals(StringValues.HasIconValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.IsLockedValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            // Number gets a NumericUpDownValueEditor, and Buttons below gets a ButtonsValueEditor.
            // Both are cached by name and rebound with the plain update.
            if (property.Name.Equals(StringValues.NumberValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new NumericUpDownValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ButtonsValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ButtonsValueEditor(label, property));
                }
                ValueEditors[property.Name].UpdateEditor(label, property);
                return ValueEditors[property.Name];
            }
            // SliderValueEditor is the only editor here that receives controlViewModel. It is
            // passed on creation and again on update, so the shared slider follows whichever
            // control asked last.
            if (property.Name.Equals(StringValues.MinimumValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new SliderValueEditor(label, property, controlViewModel));
                }
                ((SliderValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, controlViewModel);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ShowToTopValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            // Unlike the icon case above, which uses the same "Icon_Parts" string, this image
            // editor is cached and rebound on every call.
            if (property.Name.Equals(StringValues.ImageValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new ChildWindowIconValueEditor(label, property, "Icon_Parts", null, null));
                }
                ((ChildWindowIconValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, "Icon_Parts", null, null);
                return ValueEditors[property.Name];
            }
            // Not cached: a new ChildWindowImageValueEditor is built on every request.
            if (property.Name.Equals(StringValues.ChildWindowImageListBoxValue))
            {
                return new ChildWindowImageValueEditor(label, property, "Image_Collection_Parts", null, null);
            }
            if (property.Name.Equals(StringValues.HasCloseValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.HasResizeValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ButtonsToShowValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            if (property.Name.Equals(StringValues.ShowArrowsValue))
            {
                if (!ValueEditors.ContainsKey(property.Name))
                {
                    ValueEditors.Add(property.Name, new BoolButtonValueEditor(label, property, string.Empty, null, null));
                }
                ((BoolButtonValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, string.Empty, null, null);
                return ValueEditors[property.Name];
            }
            // The button names come from whichever of three view model types the control is. The
            // is checks are false for null, so a null view model falls through. All three share
            // one cached ComboBoxValueEditor, which is rebound with the current list. An unmatched
            // view model type falls through to the string editor.
            if (property.Name.Equals(StringValues.NormalLabelValue))
            {
                if (controlViewModel is ButtonBarViewModel)
                {
                    ButtonBarViewModel buttonBarViewModelControl = controlViewModel as ButtonBarViewModel;
                    List<string> buttonsList = buttonBarViewModelControl.ButtonsNew;
                    // Appends "None" to the list object the property returned before it goes to
                    // the editor. For example, names ["A","B"] become ["A","B","None"].
                    buttonsList.Add("None");
                    if (!ValueEditors.ContainsKey(property.Name))
                    {
                        ValueEditors.Add(property.Name, new ComboBoxValueEditor(label, property, buttonsList));
                    }
                    ((ComboBoxValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, buttonsList);
                    return ValueEditors[property.Name];
                }
                if (controlViewModel is MenuBarViewModel)
                {
                    MenuBarViewModel menuBarViewModelControl = controlViewModel as MenuBarViewModel;
                    // MenuBarViewModel and LinkBarViewModel expose their names through Buttons
                    // rather than ButtonsNew. The rest of the handling matches the button bar
                    // case.
                    List<string> buttonsList = menuBarViewModelControl.Buttons;
                    buttonsList.Add("None");
                    if (!ValueEditors.ContainsKey(property.Name))
                    {
                        ValueEditors.Add(property.Name, new ComboBoxValueEditor(label, property, buttonsList));
                    }
                    ((ComboBoxValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, buttonsList);
                    return ValueEditors[property.Name];
                }
                if (controlViewModel is LinkBarViewModel)
                {
                    LinkBarViewModel linkBarViewModelControl = controlViewModel as LinkBarViewModel;
                    List<string> buttonsList = linkBarViewModelControl.Buttons;
                    buttonsList.Add("None");
                    if (!ValueEditors.ContainsKey(property.Name))
                    {
                        ValueEditors.Add(property.Name, new ComboBoxValueEditor(label, property, buttonsList));
                    }
                    ((ComboBoxValueEditor)ValueEditors[property.Name]).UpdateEditor(label, property, buttonsList);
                    return ValueEditors[property.Name];
                }
            }
            // This is the fallback for every property no case above returned for. It includes
            // ShowGlyph, BorderStyle and NormalLabel requests whose control or view model type
            // matched no branch. The string editor is built fresh on each call and is never
            // cached.
            return new StringValueEditor(label, property);
        }
        #endregion Public Methods and Operators
    }
}
