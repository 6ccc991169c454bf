/*
 * Hands out one cached value editor per editor name. It creates the editor on the first request
 * and rebinds it to the given label and property on every request. The dictionary holds a single
 * ValueEditorBase per name, so all properties asking for the same kind of editor share one
 * control, and that control's earlier binding is replaced each time. param1 to param3 are cast in
 * each case to the argument types that editor's constructor and UpdateEditor take. The result
 * lives in a static field, so an unknown name, or a case that exits early on a wrong parameter
 * type, returns the previous call's editor, or null before any call has succeeded.
 */
using System.Collections.Generic;
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using TeldeRex.ViewModel.Properties;
using TeldeRex.ValueEditors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace TeldeRex.ValueEditors.helper
{
    public static class HelperValueEditorInstanceList
  {
    /// <summary>
    /// Keyed by editorName. No entry is ever removed, so once an editor is created it stays for the
    /// rest of the process.
    /// </summary>
    static readonly Dictionary<string, ValueEditorBase> instances;

    static HelperValueEditorInstanceList()
    {
      instances = new Dictionary<string, ValueEditorBase>();
    }

    /// <summary>
    /// Static and shared across calls, so it keeps the last editor handed out until another case
    /// assigns it.
    /// </summary>
    static ValueEditorBase result;
    /// <summary>
    /// Callers must pass the parameters the named case expects. A non-null value of the wrong type
    /// makes the cast throw InvalidCastException, except where a case type-checks param1 first.
    /// </summary>
    public static ValueEditorBase GetValueEditor(TextBlock label, PropertyItem property, string editorName, object param1 = null, object param2 = null, object param3 = null)
    {
      switch (editorName)
      {
        case ("ComboBoxValueEditor"):
            // Only the first request's arguments reach the constructor. Later requests reuse the
            // instance, and UpdateEditor applies their arguments.
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new ComboBoxValueEditor(label, property, (List<string>)param1));
            }
            // The cast reaches ComboBoxValueEditor's own UpdateEditor overload, so the list in
            // param1 is applied on every request, not only at creation.
            result = instances[editorName];
            ((ComboBoxValueEditor)result).UpdateEditor(label, property, (List<string>)param1);
            break;
        case ("FontStyleValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new FontStyleValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;
        case ("BoolImageValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              // The cache key "BoolImageValueEditor" names the entry, while the instance created
              // is a BoolButtonValueEditor. Callers must use the key.
              instances.Add(editorName, new BoolButtonValueEditor(label, property, (string)param1, (IValueConverter)param2, param3));
            }
            result = instances[editorName];
            ((BoolButtonValueEditor)result).UpdateEditor(label, property, (string)param1, (IValueConverter)param2, param3);
            break;
        case ("SideOrientationValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new SideOrientationValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;
        case ("SidesValueEditor"):
            // param1 must be a boxed Orientation. Otherwise the switch exits without touching the
            // cache, and the previous result is returned.
            if (!(param1 is Orientation)) break;

            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new SidesValueEditor(label, property, (Orientation)param1));
            }
            result = instances[editorName];
            ((SidesValueEditor)result).UpdateEditor(label, property, (Orientation)param1);
            break;

        case ("SideValueEditor"):
            // The same guard with a bool: any non-bool param1, including null, skips this case.
            if (!(param1 is bool)) break;

            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new SideValueEditor(label, property, (bool)param1));
            }
            result = instances[editorName];
            ((SideValueEditor)result).UpdateEditor(label, property, (bool)param1);
            break;

        case ("ArrowValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new ArrowValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;

        case ("ShapeValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new ShapeValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;

        case ("EnumValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              // param1 is cast to a sequence of EnumValue<ControlStates>, so this shared editor
              // takes only that element type.
              instances.Add(editorName, new EnumValueEditor(label, property, (IEnumerable<EnumValue<ControlStates>>)param1));
            }
            result = instances[editorName];
            ((EnumValueEditor)result).UpdateEditor(label, property, (IEnumerable<EnumValue<ControlStates>>)param1);
            break;

        case ("StringValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new StringValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;
        case ("ButtonValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              // ButtonValueEditor receives only param1. Its last two arguments are always null
              // here, while the BoolImage and ChildWindowIcon cases pass param2 and param3.
              instances.Add(editorName, new ButtonValueEditor(label, property, (string)param1, null, null));
            }
            result = instances[editorName];
            ((ButtonValueEditor)result).UpdateEditor(label, property, (string)param1, null, null);
            break;

        case ("PointValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new PointValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;
        case ("NumericUpDownValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new NumericUpDownValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;

        case ("ButtonsValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new ButtonsValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;

        case ("SliderValueEditor"):
            // A SliderValueEditor needs a UIBaseViewModel in param1. Anything else leaves result
            // unchanged.
            if (!(param1 is UIBaseViewModel)) break;

            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new SliderValueEditor(label, property, (UIBaseViewModel)param1));
            }
            result = instances[editorName];
            ((SliderValueEditor)result).UpdateEditor(label, property, (UIBaseViewModel)param1);
            break;

        case ("ChildWindowIconValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new ChildWindowIconValueEditor(label, property, (string)param1, (IValueConverter)param2, param3));
            }
            result = instances[editorName];
            ((ChildWindowIconValueEditor)result).UpdateEditor(label, property, (string)param1, (IValueConverter)param2, param3);
            break;

        case ("OpacityColorValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new OpacityColorValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;

        case ("ColorValueEditor"):
            if (!instances.ContainsKey(editorName))
            {
              instances.Add(editorName, new ColorValueEditor(label, property));
            }
            result = instances[editorName];
            result.UpdateEditor(label, property);
            break;
      }
      // For example, a "SliderValueEditor" request with a null param1 right after a
      // "ColorValueEditor" request returns that ColorValueEditor.
      return result;
    }
  }
}
