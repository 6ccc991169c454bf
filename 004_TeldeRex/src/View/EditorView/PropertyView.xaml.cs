/*
 * Builds a two-column property grid for a UIBaseViewModel. The public properties of its Control
 * are read by reflection, and only the Browsable ones are kept and sorted by Order. Each kept
 * property becomes a row with a label and an editor from EditorService. AttachProperty clears and
 * rebuilds the whole grid on every call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Media;
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ValueEditors;
using TeldeRex.ViewModel.Properties;

namespace TeldeRex.View.EditorView
{
    public partial class PropertyView : UserControl
    {
        private UIBaseViewModel mockupControl;
        /// <summary>
        /// Next free grid row; it is reset to 0 on each AttachProperty and advanced once per added
        /// property.
        /// </summary>
        private int propertyIndex;

        public PropertyView()
        {
            InitializeComponent();
        }

        public void AttachProperty(object instance)
        {
            var idp = base.DataContext as IDisposable;
            if (idp != null)
                idp.Dispose();
            base.DataContext = instance;
            // The explicit cast throws InvalidCastException for a non-null instance of another
            // type; null passes through and collapses the panel.
            mockupControl = (UIBaseViewModel)instance;

            // Rows and children are cleared together, so row numbering restarts at 0 with nothing
            // left over from the previous object.
            MainGrid.Children.Clear();
            MainGrid.RowDefinitions.Clear();

            propertyIndex = 0;

            if (mockupControl != null)
            {
                expProperties.Visibility = Visibility.Visible;
                var properties = GetProperties(mockupControl.Control);

                foreach (var item in properties)
                {
                    // The Data property is never shown for a CoverFlowViewModel.
                    if (mockupControl is CoverFlowViewModel && item.Name.Equals("Data"))
                        continue;

                    AddProperty(item, ref propertyIndex);
                }
            }
            else
            {
                expProperties.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Adds one grid row at index, with the bordered label in column 0 and the editor in column
        /// 1, then increments the caller's index so the next property lands on the next row.
        /// </summary>
        private void AddProperty(PropertyItem property, ref int index)
        {
            // The default label is the property name plus a colon, except URL, which becomes "Url"
            // with no colon; the checks below override it for specific names.
            var textBlock = new TextBlock
            {
                Text = property.Name.Equals("URL") ? "Url" : property.Name + ":",
                Margin = new Thickness(18, 3, 3, 0),
                Foreground = new SolidColorBrush(Colors.LightGray),
                FontWeight = FontWeights.SemiBold,
                TextAlignment = TextAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };

            // Chỉnh lại tên hiển thị
            if (property.Name.Equals("WrapProperty"))
                textBlock.Text = "Wrap:";

            if (property.Name.Equals("EnabledRedirect"))
                textBlock.Text = "Enable redirect:";

            if (property.Name.Equals("IsAnimate"))
                textBlock.Text = "Is animate:";

            if (property.Name.Equals("AutoResizeAndCentrePanel"))
                textBlock.Text = "Auto Resize And Centre Panel:";

            if (property.Name.Equals("Show3DBorder"))
                textBlock.Text = "Show 3D Border:";

            if (property.Name.Equals("ScrollPages"))
                textBlock.Text = "Next/Previous scrolls pages:";

            if (property.Name.Equals("Sensitivity"))
                textBlock.Text = "Minimum distance drag:";

            if (property.Name.Equals("ShowCaption"))
                textBlock.Text = "Show caption:";

            var control = EditorService.GetEditor(mockupControl, textBlock, property);
            MainGrid.RowDefinitions.Add(new RowDefinition { MinHeight = 25 });

            var border = CreateBorder(textBlock);
            MainGrid.Children.Add(border);
            Grid.SetRow(border, index);
            Grid.SetColumn(border, 0);

            // For these two properties the label border sits at the top of its row instead of
            // filling it.
            if (property.Name.Equals("VisiblePages") || property.Name.Equals("VisibleDots"))
                border.VerticalAlignment = VerticalAlignment.Top;

            border = ToBorder(control);
            MainGrid.Children.Add(border);
            Grid.SetRow(border, index);
            Grid.SetColumn(border, 1);

            index++;
        }

        /// <summary>
        /// Wraps a label in a border with a transparent 1-pixel outline and a unique name made from
        /// a new GUID in "N" format (32 hex digits, no dashes).
        /// </summary>
        private Border CreateBorder(TextBlock labelControl)
        {
            var border = new Border
            {
                Name = Guid.NewGuid().ToString("N"),
                Margin = new Thickness(0),
                BorderBrush = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(1,1,1,1),
                Child = labelControl                
            };

            return border;
        }

        private Border ToBorder(FrameworkElement control)
        {
            // An editor that already has a parent is not wrapped again; its existing parent is
            // used as the border.
            if (control.Parent != null)
                return control.Parent as Border;

            var border = new Border
            {
                Name = Guid.NewGuid().ToString("N"), 
                Margin = new Thickness(1, 1, 1, 1),
                BorderThickness = new Thickness(1, 1, 1, 1),
                BorderBrush = new SolidColorBrush(Colors.Transparent), 
                Child = control                
            };

            return border;
        }

        /// <summary>
        /// Lazy iterator: the reflection and sorting run only when AttachProperty enumerates the
        /// result, and a null item yields nothing.
        /// </summary>
        private IEnumerable<PropertyItem> GetProperties(object item)
        {
            if (item != null)
            {
                Type propType = item.GetType();
                PropertyInfo[] properties = propType.GetProperties();
                List<PropertyInfo> proInfos = new List<PropertyInfo>();

                foreach (PropertyInfo propertyInfo in properties)
                {
                    AddPropertyWithOrder(proInfos, propertyInfo);
                }

                foreach (var info in proInfos)
                {
                    yield return new PropertyItem(item, info.GetValue(item, null), info);
                }
            }
        }

        /// <summary>
        /// Keeps the list sorted by BrowsableAttribute.Order and skips properties that lack the
        /// attribute or have Browsable false.
        /// </summary>
        private void AddPropertyWithOrder(List<PropertyInfo> properties, PropertyInfo property)
        {
            if (properties == null)
                throw new NullReferenceException("The properties is null");

            // Only properties carrying the attribute ever enter the list, which is why the loop
            // below can read Order on existing entries directly.
            var att = PropertyItem.GetAttribute<BrowsableAttribute>(property);
            if (att != null && att.Browsable == true)
            {
                // An empty list has nothing to compare against, and the loop below would index
                // past its end.
                if (properties.Count == 0)
                {
                    properties.Add(property); 
                    return;
                }

                int i=0;

                // Stops at the first entry whose Order is not less than the new one and inserts
                // before it, so among equal Orders the later property comes first. Example: orders
                // [1,3,5] with a new 4 stop at i=2, giving [1,3,4,5]; a new 7 reaches the last
                // entry and is appended.
                while (PropertyItem.GetAttribute<BrowsableAttribute>(properties[i]).Order < att.Order)
                {
                    if (i < properties.Count - 1)
                        i++;
                    else
                    {
                        properties.Add(property);
                        return;
                    }
                       
                }

                properties.Insert(i,property);
            }
        }
    }
}
