/*
 * Lets the user pick an icon name and an icon size for an element being edited. A click checks the
 * exact runtime type of the editor's DataContext, takes that view model's button field and opens
 * an IconSelectorChildWindow on it; for other types the click does nothing. The nested window
 * keeps the element as its own DataContext and forwards name and size changes to it through
 * exact-type checks over eight element types. Show must run after construction: it loads the
 * element's current size, fills the name lists from embedded resources, then opens an
 * IconValueEditorView on the window.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TeldeRex.ValueEditorView;
using TeldeRex.ViewModel.Properties;
using System.Collections.Generic;
using System;
using Common.Assets.Resources;

using IconSizes = TeldeRex.ObjectModel.IconSizes;
using IconButtonBase = TeldeRex.ObjectModel.IconButtonBase;
using PointyButton = TeldeRex.ObjectModel.PointyButton;
using RadioButton = TeldeRex.ObjectModel.RadioButton;
using MetroCheckBox = TeldeRex.ObjectModel.Metro.MetroCheckBox;
using Button = TeldeRex.ObjectModel.Button;
using Icon = TeldeRex.ObjectModel.Icon;
using IconAndText = TeldeRex.ObjectModel.IconAndText;
using CheckBox = TeldeRex.ObjectModel.CheckBox;
using ComboBox = TeldeRex.ObjectModel.ComboBox;

namespace TeldeRex.ValueEditors
{
    public class ChildWindowIconValueEditor : ButtonValueEditor
    {
        public ChildWindowIconValueEditor(TextBlock label, PropertyItem property, string iconPath, IValueConverter converter, object converterParameter) : base(label, property, iconPath, converter, converterParameter) { }

        /// <summary>
        /// This override replaces the base click, so the property's boolean is not toggled; the
        /// click only opens the icon chooser.
        /// </summary>
        protected override void ButtonClick(object sender, RoutedEventArgs e)
        {
            // The check compares exact types, so a subclass of a listed view model matches no
            // branch, and a null DataContext throws NullReferenceException at GetType.
            if (DataContext.GetType() == typeof (IconViewModel))
            {
                // Casting the button field through object chooses the Icon constructor overload at
                // compile time.
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow((Icon)(object)((IconViewModel)DataContext).button);
                childWindow.Show();
            }
            else if (DataContext.GetType() == typeof (IconAndTextViewModel))
            {
                // The same double cast here chooses the IconAndText overload.
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow((IconAndText)(object)((IconAndTextViewModel)DataContext).button);
                childWindow.Show();
            }
            else if (DataContext.GetType() == typeof (CheckBoxViewModel))
            {
                // The remaining view models pass their button field directly, and its declared
                // type chooses the constructor overload.
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow(((CheckBoxViewModel)DataContext).button);
                childWindow.Show();
            }
            else if (DataContext.GetType() == typeof(MetroCheckBoxViewModel))
            {
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow(((MetroCheckBoxViewModel)DataContext).button);
                childWindow.Show();
            }
            else if (DataContext.GetType() == typeof (ButtonViewModel))
            {
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow(((ButtonViewModel)DataContext).button);
                childWindow.Show();
            }
            else if (DataContext.GetType() == typeof (ComboBoxViewModel))
            {
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow(((ComboBoxViewModel)DataContext).button);
                childWindow.Show();
            }
            else if (DataContext.GetType() == typeof (PointyButtonViewModel))
            {
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow(((PointyButtonViewModel)DataContext).button);
                childWindow.Show();
            }
            else if (DataContext.GetType() == typeof (RadioButtonViewModel))
            {
                IconSelectorChildWindow childWindow = new IconSelectorChildWindow(((RadioButtonViewModel)DataContext).button);
                childWindow.Show();
            }
        }

        /// <summary>
        /// Represents a child window, which allows the user to select an icon
        /// </summary>
        public class IconSelectorChildWindow : ValueEditorBase
        {

            /// <summary>
            /// Gets or sets the string value of selected icon
            /// </summary>
            private string Value
            {
                get
                {
                    // Getter and setter both dispatch on the exact runtime type of DataContext
                    // over the same eight element types and read or write its Icons string; any
                    // other type, including a subclass, throws ArgumentException with the type
                    // name passed as the parameter name.
                    if (DataContext.GetType() == typeof (Icon))
                    {
                        return ((Icon) DataContext).Icons;
                    }
                    else if (DataContext.GetType() == typeof (IconAndText))
                    {
                        return ((IconAndText)DataContext).Icons;
                    }
                    else if (DataContext.GetType() == typeof (CheckBox))
                    {
                        return ((CheckBox)DataContext).Icons;
                    }
                    else if (DataContext.GetType() == typeof (Button))
                    {
                        return ((Button)DataContext).Icons;
                    }
                    else if (DataContext.GetType() == typeof (ComboBox))
                    {
                        return ((ComboBox)DataContext).Icons;
                    }
                    else if (DataContext.GetType() == typeof(MetroCheckBox))
                    {
                        return ((MetroCheckBox)DataContext).Icons;
                    }
                    else if (DataContext.GetType() == typeof (PointyButton))
                    {
                        return ((PointyButton)DataContext).Icons;
                    }
                    else if (DataContext.GetType() == typeof (RadioButton))
                    {
                        return ((RadioButton)DataContext).Icons;
                    }
                    else
                    {
                        throw new ArgumentException(ApplicationStringsResources.IconValueEditorIconTypeNotFound, DataContext.GetType().ToString());
                    }
                }
                set
                {
                    // The branch order differs from the getter's, but the same eight types are
                    // covered.
                    if (DataContext.GetType() == typeof(Icon))
                    {
                        ((Icon)DataContext).Icons = value;
                    }
                    else if (DataContext.GetType() == typeof(IconAndText))
                    {
                        ((IconAndText)DataContext).Icons = value;
                    }
                    else if (DataContext.GetType() == typeof(CheckBox))
                    {
                        ((CheckBox)DataContext).Icons = value;
                    }
                    else if (DataContext.GetType() == typeof(Button))
                    {
                        ((Button)DataContext).Icons = value;
                    }
                    else if (DataContext.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox)DataContext).Icons = value;
                    }
                    else if (DataContext.GetType() == typeof(RadioButton))
                    {
                        ((RadioButton)DataContext).Icons = value;
                    }
                    else if (DataContext.GetType() == typeof(PointyButton))
                    {
                        ((PointyButton)DataContext).Icons = value;
                    }
                    else if (DataContext.GetType() == typeof(MetroCheckBox))
                    {
                        ((MetroCheckBox)DataContext).Icons = value;
                    }
                    else
                    {
                        throw new ArgumentException(ApplicationStringsResources.IconValueEditorIconTypeNotFound, DataContext.GetType().ToString());
                    }
                }
            }

            /// <summary>
            /// Backing field to store the current value of selected icon
            /// </summary>
            private string selectedIcon;

            /// <summary>
            /// Backing field for to store the icon sizes
            /// </summary>
            private ObservableCollection<IconSizes> iconSizes;

            /// <summary>
            /// Backing field fro the icon sizes
            /// </summary>
            private IconSizes selectedIconSize;
            
            /// <summary>
            /// Backing field to store the current icon names
            /// </summary>
            private ObservableCollection<string> iconNames;

            /// <summary>
            /// Backing field to store the social icon names
            /// </summary>
            private ObservableCollection<string> socialIconNames;

            /// <summary>
            /// Backing field to store the metro icon names
            /// </summary>
            private ObservableCollection<string> metroIconNames;

            /// <summary>
            /// Gets or sets the icon names
            /// </summary>
            public ObservableCollection<string> MetroIconNames
            {
                get { return metroIconNames; }
                set
                {
                    // Only the reference is swapped; Show appends items to whichever collection is
                    // current when it runs.
                    if (metroIconNames != value)
                    {
                        metroIconNames = value;
                    }
                }
            }

            /// <summary>
            /// Gets or sets the icon names
            /// </summary>
            public ObservableCollection<string> SocialIconNames
            {
                get { return socialIconNames; }
                set
                {
                    // As with the metro list, a new collection replaces the old one without
                    // copying its items.
                    if (socialIconNames != value)
                    {
                        socialIconNames = value;
                    }
                }
            }

            /// <summary>
            /// Gets or Sets the current value of the selected icon
            /// </summary>
            public string SelectedIcon
            {
                get { return selectedIcon; }
                set
                {
                    // Value is written before the backing field, so when the element type is
                    // unsupported and Value throws, selectedIcon keeps its old value.
                    if (selectedIcon != value)
                    {
                        Value = value;
                        selectedIcon = value;
                    }
                }
            }

            /// <summary>
            /// Constant to name the common path of the resource directory
            /// </summary>
            private const string stringTeldeRexCommonResourcesIconsDirectory = "TeldeRex.Resources.Icons.";

            /// <summary>
            /// After the directory prefix is stripped, Show copies names starting with this prefix
            /// into SocialIconNames.
            /// </summary>
            private const string stringSocialSpecifier = "Social";

            /// <summary>
            /// After the directory prefix is stripped, Show copies names starting with this prefix
            /// into MetroIconNames.
            /// </summary>
            private const string stringMetroSpecifier = "Metro";

            /// <summary>
            /// Gets or Sets the current icon size 
            /// </summary>
            public IconSizes SelectedIconSize
            {
                get { return selectedIconSize; }
                set
                {
                    // Assigning the size that is already held does nothing, so the element is not
                    // written.
                    if (selectedIconSize != value)
                    {
                        // The field changes before the type check, so for an unsupported element
                        // type the setter throws after selectedIconSize already holds the new
                        // size.
                        selectedIconSize = value;

                        if (DataContext.GetType() == typeof (Icon))
                        {
                            ((Icon) DataContext).IconSize = selectedIconSize;
                        }
                        else if (DataContext.GetType() == typeof (IconAndText))
                        {
                            ((IconAndText) DataContext).IconSize = selectedIconSize;
                        }
                        else if (DataContext.GetType() == typeof (CheckBox))
                        {
                            ((CheckBox) DataContext).IconSize = selectedIconSize;
                        }
                        else if (DataContext.GetType() == typeof (Button))
                        {
                            ((Button) DataContext).IconSize = selectedIconSize;
                        }
                        else if (DataContext.GetType() == typeof (ComboBox))
                        {
                            ((ComboBox) DataContext).IconSize = selectedIconSize;
                        }
                        else if (DataContext.GetType() == typeof(MetroCheckBox))
                        {
                            ((MetroCheckBox) DataContext).IconSize = selectedIconSize;
                        }
                        else if (DataContext.GetType() == typeof (PointyButton))
                        {
                            ((PointyButton)DataContext).IconSize = selectedIconSize;
                        }
                        else if (DataContext.GetType() == typeof (RadioButton))
                        {
                            ((RadioButton)DataContext).IconSize = selectedIconSize;
                        }
                        else
                        {
                            throw new ArgumentException(ApplicationStringsResources.IconValueEditorIconTypeNotFound, DataContext.GetType().ToString());
                        }
                    }
                }
            }

            /// <summary>
            /// Gets or sets the icon names
            /// </summary>
            public ObservableCollection<string> IconNames
            {
                get { return iconNames; }
                set
                {
                    // IconNames receives every name, including the ones also listed as social or
                    // metro, so the three lists overlap.
                    if (iconNames != value)
                    {
                        iconNames = value;
                    }
                }
            }

            /// <summary>
            /// The sizes are offered in the order the constructors add them: Big, Normal, Small.
            /// </summary>
            public ObservableCollection<IconSizes> IconSizeCollection
            {
                get { return iconSizes; }
                set
                {
                    if (iconSizes != value)
                    {
                        iconSizes = value;
                    }
                }
            }

            /// <summary>
            /// Constructor of the icon selector window
            /// </summary>
            /// <param name="dataContext">Data context of the icon selector window</param>
            public IconSelectorChildWindow(IconButtonBase dataContext)
            {
                // The three constructors do identical work and differ only in the parameter type
                // that selects them; each starts with the three sizes, size Big and empty name
                // lists.
                ObservableCollection<IconSizes> collection = new ObservableCollection<IconSizes>();
                collection.Add(IconSizes.Big);
                collection.Add(IconSizes.Normal);
                collection.Add(IconSizes.Small);
                iconSizes = collection;

                // This assignment goes to the field, not the setter, so the element's size is left
                // unchanged; Show later replaces it with the element's actual size.
                selectedIconSize = IconSizes.Big;

                iconNames = new ObservableCollection<string>();
                
                socialIconNames = new ObservableCollection<string>();

                metroIconNames = new ObservableCollection<string>();

                // DataContext is assigned last, and every type-dispatching member reads it, so
                // those members work only after construction.
                DataContext = dataContext;
            }

            /// <summary>
            /// Constructor of the icon selector window
            /// </summary>
            /// <param name="dataContext">Data context of the icon selector window</param>
            public IconSelectorChildWindow(Icon dataContext)
            {
                // The body matches the IconButtonBase overload; only the parameter type differs.
                ObservableCollection<IconSizes> collection = new ObservableCollection<IconSizes>();
                collection.Add(IconSizes.Big);
                collection.Add(IconSizes.Normal);
                collection.Add(IconSizes.Small);
                iconSizes = collection;

                selectedIconSize = IconSizes.Big;

                iconNames = new ObservableCollection<string>();
                socialIconNames = new ObservableCollection<string>();

                metroIconNames = new ObservableCollection<string>();

                DataContext = dataContext;
            }

            /// <summary>
            /// Constructor of the icon selector window
            /// </summary>
            /// <param name="dataContext">Data context of the icon selector window</param>
            public IconSelectorChildWindow(IconAndText dataContext)
            {
                // The body matches the other overloads; only the parameter type differs.
                ObservableCollection<IconSizes> collection = new ObservableCollection<IconSizes>();
                collection.Add(IconSizes.Big);
                collection.Add(IconSizes.Normal);
                collection.Add(IconSizes.Small);
                iconSizes = collection;

                selectedIconSize = IconSizes.Big;

                iconNames = new ObservableCollection<string>();

                socialIconNames = new ObservableCollection<string>();

                metroIconNames = new ObservableCollection<string>();

                DataContext = dataContext;
            }

            /// <summary>
            /// Show the icon selector window
            /// </summary>
            public void Show()
            {
                // Each supported element type starts with its current size.
                if (DataContext != null)
                {
                    // The field is assigned directly, so nothing is written back to the element;
                    // for an unlisted type the size stays Big from the constructor.
                    if (DataContext.GetType() == typeof (Icon))
                    {
                        selectedIconSize = ((Icon)DataContext).IconSize;
                    }
                    else if (DataContext.GetType() == typeof (IconAndText))
                    {
                        selectedIconSize = ((IconAndText)DataContext).IconSize;
                    }
                    else if (DataContext.GetType() == typeof (CheckBox))
                    {
                        selectedIconSize = ((CheckBox)DataContext).IconSize;
                    }
                    else if (DataContext.GetType() == typeof (Button))
                    {
                        selectedIconSize = ((Button)DataContext).IconSize;
                    }
                    else if (DataContext.GetType() == typeof (ComboBox))
                    {
                        selectedIconSize = ((ComboBox)DataContext).IconSize;
                    }
                    else if (DataContext.GetType() == typeof (MetroCheckBox))
                    {
                        selectedIconSize = ((MetroCheckBox)DataContext).IconSize;
                    }
                    else if (DataContext.GetType() == typeof (PointyButton))
                    {
                        selectedIconSize = ((PointyButton)DataContext).IconSize;
                    }
                    else if (DataContext.GetType() == typeof (RadioButton))
                    {
                        selectedIconSize = ((RadioButton)DataContext).IconSize;
                    }
                }

                #region Get Icons

                // The names come back sorted, with the no-selection entry first (see GetIcons).
                IEnumerable<string> iconNamesWithoutExtension = GetIcons(stringTeldeRexCommonResourcesIconsDirectory);

                foreach (string name in iconNamesWithoutExtension)
                {
                    // Names are appended to the existing collection, so calling Show twice on the
                    // same instance lists every name twice.
                    IconNames.Add(name);
                }

                // Split in Social and Other Icons 
                IEnumerable<string> socialIconNames = from iconNamesWithoutExtensionItem in iconNamesWithoutExtension where iconNamesWithoutExtensionItem.StartsWith(stringSocialSpecifier) select iconNamesWithoutExtensionItem;

                // The local query shadows the field of the same name; the loop adds into the field
                // through SocialIconNames. StartsWith is case-sensitive here, so the prefix must
                // match in case.
                foreach (string name in socialIconNames)
                {
                    SocialIconNames.Add(name);
                }

                // Split in Metro and Other Icons 
                IEnumerable<string> metroIconNames = from iconNamesWithoutExtensionItem in iconNamesWithoutExtension where iconNamesWithoutExtensionItem.StartsWith(stringMetroSpecifier) select iconNamesWithoutExtensionItem;

                // Metro names are collected the same way and also remain in IconNames.
                foreach (string name in metroIconNames)
                {
                    MetroIconNames.Add(name);
                }

                #endregion

                #region Select Selected Value

                string selectedItem = Value;

                #endregion

                // The view is opened with this object only after the size and the name lists are
                // ready.
                IconValueEditorView waitCircleChildWindow = new IconValueEditorView(this);

                waitCircleChildWindow.Show();
            }

            /// <summary>
            /// Gets all icon names in a special directory
            /// </summary>
            /// <param name="path">The path of the special directory</param>
            /// <returns>List of all Icons without File Extension</returns>
            private IEnumerable<string> GetIcons(string path)
            {
                // The names are read from the assembly that defines this class, not from the
                // caller's assembly.
                string[] fileNames = GetType().Assembly.GetManifestResourceNames();

                // The query keeps names under the prefix and strips the prefix, e.g.
                // "TeldeRex.Resources.Icons.Arrow.abcd" becomes "Arrow.abcd".
                IEnumerable<string> objectEnumerator = from fileName in fileNames
                                                       where fileName.StartsWith(path)
                                                       select fileName.Remove(0, path.Length);

                // The last five characters of each name are dropped, so "Arrow.abcd" (10
                // characters) becomes "Arrow"; a remainder shorter than five characters makes
                // Remove throw ArgumentOutOfRangeException.
                IEnumerable<string> objectEnumeratorWitoutExtension = objectEnumerator.Select(fileName => fileName.Remove(fileName.Count() - 5, 5));

                // Materialising the list lets Show enumerate the result three times without
                // running the query again.
                List<string> namesList = objectEnumeratorWitoutExtension.ToList();

                // The sort uses the default string comparer, which follows the current culture.
                namesList.Sort();

                // Remove returns false when no resource had this name, so the Insert below always
                // leaves exactly one such entry at index 0, whether moved there or newly added.
                namesList.Remove(global::TeldeRex.Resources.ApplicationStringsResources.ValueEditorChildWindowsWithoutSelection);

                namesList.Insert(0, global::TeldeRex.Resources.ApplicationStringsResources.ValueEditorChildWindowsWithoutSelection);

                return namesList;
            }
        }
    }
}
