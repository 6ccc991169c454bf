/*
 * Builds a two-column property editor for a view model's Control. AttachProperty disposes the
 * previous DataContext and clears the grid. It then reads the Control's public properties by
 * reflection, keeping only those marked Browsable, ordered by their Order value. For each kept
 * property, CreatePropertyElement appends a grid row with a label in column 0 and an editor from
 * EditorService in column 1. The row field counts the rows created and must be reset whenever the
 * grid is cleared.
 */
namespace TeldeRex.View
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;

    using TeldeRex.ObjectModel.Attributes;
    using TeldeRex.ValueEditors;
    using TeldeRex.ViewModel.Properties;
    using System;
    using System.Windows.Media;

    public partial class PropertyView
    {
        /// <summary>
        /// Set on every attach; CreatePropertyElement passes it to EditorService, so it must be
        /// assigned before any row is built.
        /// </summary>
        private UIBaseViewModel uiObject;

        /// <summary>
        /// Row
        /// </summary>
        private int row = 0;

        public PropertyView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面表示するオブジェクトを設定
        /// </summary>
        /// <param name="instance">
        /// </param>
        public void AttachProperty(object instance)
        {
            // The outgoing view model is disposed before the new one replaces it, so only the
            // current instance stays live.
            var disposable = DataContext as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            DataContext = instance;

            // A direct cast, so any non-null instance that is not a UIBaseViewModel throws here;
            // null is allowed and collapses the panel below.
            this.uiObject = (UIBaseViewModel)instance;

            // Clearing the rows and children and resetting row keep row equal to the number of
            // RowDefinitions, which CreatePropertyElement relies on for each new row's index.
            this.MainGrid.Children.Clear();
            this.MainGrid.RowDefinitions.Clear();
            row = 0;
            if (this.uiObject != null)
            {
                // プロパティ項目12 start
                this.expProperties.Visibility = Visibility.Visible;
                //プロパティ項目12 end

                var items = GetPropertyItems(this.uiObject.Control);
                if (items != null)
                {
                    // GetPropertyItems is an iterator, so the reflection, sorting and property
                    // reads run during this loop, one item at a time.
                    foreach (var item in items)
                    {
                        // オブジェクトの中で、一部パラメータを非表示にする部分
                        // プロパティ項目12 start
                        if (!(this.uiObject is CoverFlowViewModel) || !item.Name.Equals("AllowsTransparency"))
                        {
                            // Every property gets a row except AllowsTransparency on a
                            // CoverFlowViewModel. The field is passed by ref, so the increment
                            // inside CreatePropertyElement advances it.
                            this.CreatePropertyElement(item, ref row);
                        }
                        //プロパティ項目12 end
                    }
                    //プロパティ項目12 start
                }
                else
                {
                    expProperties.Visibility = Visibility.Collapsed;
                    return;
                }
                //プロパティ項目12 end
            }
            //プロパティ項目12 start
            else
            {
                // With no instance, the grid stays empty and the expander is hidden.
                expProperties.Visibility = Visibility.Collapsed;
            }
            //プロパティ項目12 end
        }

        /// <summary>
        /// 要素を作成
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private void CreatePropertyElement(PropertyItem item, ref int row)
        {
            // The label is the property name plus a colon, except Function, which is shown without
            // one.
            TextBlock header = new TextBlock
            {
                Text = (item.Name.Equals("Function"))? item.Name : item.Name + ":",
                Margin = new Thickness(18, 3, 3, 0),
                Foreground = new SolidColorBrush(Colors.LightGray),
                FontWeight = FontWeights.SemiBold,
                TextAlignment = TextAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center
            };

            if (item.Name.Equals("Save"))
            {
                header.Text = "Save" + ":";
            }

            if (item.Name.Equals("Event"))
            {
                header.Text = "Event" + ":";
            }


            // The editor is requested before the row is added; PlaceControl copes with editors
            // that arrive already wrapped in a Border.
            var editor = EditorService.GetEditor(this.uiObject, header, item);

            // The RowDefinition is added before the Grid.SetRow calls, so the index is valid: with
            // 3 rows already present, row is 3 and this new row is index 3.
            this.MainGrid.RowDefinitions.Add(new RowDefinition { MinHeight = 25 });

            Border headerBorder = this.CreateBorder(header);

            MainGrid.Children.Add(headerBorder);

            Grid.SetRow(headerBorder, row);
            Grid.SetColumn(headerBorder, 0);

            //行高さ変更 Start
            if (item.Name.Equals("Function"))
            {
                // With a top-aligned label, the Function label stays at the top of its row when
                // the editor beside it is taller than the 25-unit minimum.
                headerBorder.VerticalAlignment = VerticalAlignment.Top;
            }

            Border border = this.PlaceControl(editor);
            MainGrid.Children.Add(border);

            Grid.SetRow(border, row);
            Grid.SetColumn(border, 1);

            // The label and editor for this property share the same index; the increment moves the
            // next property onto a fresh row.
            row++;

        }

        /// <summary>
        /// ヘッダーコントロールの登録
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        private Border CreateBorder(TextBlock header)
        {
            Border headerBorder = new Border
            {
                Name = Guid.NewGuid().ToString("B"),
                Margin = new Thickness(0),
                BorderBrush = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(1, 1, 1, 1),
                Child = header
            };

            return headerBorder;
        }

        /// <summary>
        /// 編集コントロールの登録
        /// </summary>
        /// <param name="fe"></param>
        /// <returns></returns>
        private Border PlaceControl(FrameworkElement fe)
        {
            Border border;
            // An editor with no parent is wrapped in a new transparent Border. Otherwise its
            // existing parent is cast to Border and used as is, so a parent of any other type
            // makes the cast throw.
            if (fe.Parent == null)
            {
                border = new Border
                {
                    Name = Guid.NewGuid().ToString("B"),
                    Margin = new Thickness(1, 1, 1, 1),
                    BorderThickness = new Thickness(1, 1, 1, 1),
                    BorderBrush = new SolidColorBrush(Colors.Transparent),
                    Child = fe
                };
            }
            else
            {
                border = (Border)fe.Parent;
            }

            return border;
        }

        /// <summary>
        /// 画面表示のアイテムを取得
        /// </summary>
        /// <param name="item">
        /// </param>
        /// <returns>
        /// The IEnumerable.
        /// </returns>
        private IEnumerable<PropertyItem> GetPropertyItems(object item)
        {
            if (item != null)
            {
                Type objItem = item.GetType();

                // Reflection gives the public properties in no promised order; the displayed order
                // comes only from the Order values applied by AddToListByOrder.
                PropertyInfo[] properties = objItem.GetProperties();

                var propertiesSorted = new List<PropertyInfo>();

                foreach (PropertyInfo prop in properties)
                {
                    AddToListByOrder(propertiesSorted, prop);
                }

                foreach (PropertyInfo prop in propertiesSorted)
                {
                    yield return new PropertyItem(item, prop.GetValue(item, null), prop);
                }
            }
        }

        /// <summary>
        /// The add to list by order.
        /// </summary>
        /// <param name="properties">
        /// The properties.
        /// </param>
        /// <param name="prop">The prop.</param>
        /// <exception cref="NullReferenceException">Incorrect value in the browsable order. Browsable Represents an overwriting of the WPF Browsable.</exception>
        private void AddToListByOrder(List<PropertyInfo> properties, PropertyInfo prop)
        {
            if (properties != null)
            {
                var browsableAttribute =
                    PropertyItem.GetAttribute<BrowsableAttribute>(prop);
                // Properties that lack the attribute, or have Browsable set to false, are silently
                // skipped and never shown.
                if (browsableAttribute != null && browsableAttribute.Browsable)
                {
                    if (properties.Count == 0)
                    {
                        properties.Add(prop);
                    }
                    else
                    {
                        // Insertion sort: the new property goes before the first entry whose Order
                        // is not less than its own. For example, with Orders [1,3,5], a new 3
                        // stops at index 1, giving [1,3new,3,5], while a new 7 passes the last
                        // entry and is appended.
                        int index = 0;
                        while (
                            PropertyItem.GetAttribute<BrowsableAttribute>(properties[index]).Order
                            < browsableAttribute.Order)
                        {
                            if (index < properties.Count - 1)
                            {
                                index++;
                            }
                            else
                            {
                                properties.Add(prop);
                                return;
                            }
                        }

                        properties.Insert(index, prop);
                    }
                }
            }
            else
            {
                throw new NullReferenceException("Incorrect value in the browsable order");
            }
        }
    }
}
