/*
 * Shows a property value as text until the editor gains focus, then swaps in a drop-down of
 * choices whose selection is written back to the property item's Value. A text box and a combo box
 * share one stack panel, and a null text box field marks the editing state. Focus events, the
 * drop-down state and the property item's change notifications move the editor between the two
 * states. The cached current value decides which item is preselected, and items default to a fixed
 * font-size list unless a string list replaces them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TeldeRex.ValueEditors
{
    public class ComboBoxValueEditor : ValueEditorBase
    {
        #region Fields

        /// <summary>
        /// Last known property value, updated by PropValueChanged and by selections, and used to
        /// find the combo item to preselect.
        /// </summary>
        private object _currentValue;
        /// <summary>
        /// Set when the drop-down opens and cleared when the text box is rebuilt; while set,
        /// further GotFocus events do not re-enter editing.
        /// </summary>
        private bool _hasFocus;
        private StackPanel _spanel;
        private TextBox _TB;
        private ComboBox _CB;

        #endregion

        private static readonly int[] _fontSizes = new int[] { 8, 9, 10, 11, 12, 13, 14, 16, 18, 20, 24, 28, 32, 40, 60, 72 };

        #region Ctor

        public ComboBoxValueEditor(TextBlock label, PropertyItem property) : base(label, property)
        {
            _currentValue = property.Value;
            property.PropertyChanged += PropValueChanged;

            CreateComboBox();
            CreateTextBoxForReadOnlyItems();

            Content = _spanel;

            InitializeCombo();
        }

        /// <summary>
        /// The chained constructor has already loaded the font sizes; a non-null list clears and
        /// replaces them.
        /// </summary>
        public ComboBoxValueEditor(TextBlock label, PropertyItem property, List<string> itemsList) : this(label, property)
        {
            if (itemsList != null)
            {
                InitializeCombo(itemsList);
            }
        }

        #endregion

       public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            _currentValue = property.Value;
            
           // _TB is null while the combo box is active, and a null value is shown as empty text.
           if (_TB != null)
           {
               _TB.Text = Convert.ToString(_currentValue);
           }

           // Removing before adding keeps the handler from being attached twice when the same
           // property item is passed again.
           property.PropertyChanged -= PropValueChanged;
           property.PropertyChanged += PropValueChanged;
        }

       public void UpdateEditor(TextBlock label, PropertyItem property, List<string> itemsList)
       {
           UpdateEditor(label, property);
           
           if (itemsList != null)
           {
               InitializeCombo(itemsList);
           }
       } 

       #region Overrides

       protected override void OnGotFocus(RoutedEventArgs e)
       {
           if (_hasFocus)
           {
               return;
           }

           base.OnGotFocus(e);

           // Read-only properties keep the text box, so no editing state is entered.
           if (!Property.CanWrite)
           {
               return;
           }

           EnablePanel();
       }

       protected override void OnLostFocus(RoutedEventArgs e)
       {
           // Skips the base handling while the drop-down is open, so opening the list does not
           // count as leaving the editor.
           if(_CB.IsDropDownOpen)
           {
               return;
           }
           
           base.OnLostFocus(e);
       }
       #endregion

        #region Initialization

        private void CreateComboBox()
        {
            _CB = new ComboBox { Visibility = Visibility.Collapsed, Margin = new Thickness(0), VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Stretch };
            _CB.DropDownOpened += CBDropDownOpened;
            _CB.LostFocus += CBLostFocus;

            _spanel = new StackPanel();
            _spanel.Children.Add(_CB);
        }

        private void EnablePanel()
        {
            // A null text box means the combo is already active, so a second call does nothing.
            if (_TB == null)
            {
                return;
            }

            _CB.Visibility = Visibility.Visible;
            _CB.Focus();
            // Detached while preselecting so that setting SelectedIndex does not write the value
            // back to the property.
            _CB.SelectionChanged -= CBSelectionChanged;

            for (int i = 0; i < _CB.Items.Count; i++)
            {
                object item = _CB.Items[i];

                // Matches by equality or by string form: a cached int 12 equals the font-size item
                // 12, while a cached string "12" matches through ToString.
                if (item.Equals(_currentValue) || item.ToString() == Convert.ToString(_currentValue))
                {
                    _CB.SelectedIndex = i;
                    break;
                }
            }

            _CB.SelectionChanged += CBSelectionChanged;

            _TB.Visibility = Visibility.Collapsed;
            // Removing the text box and nulling the field is what marks the editing state for the
            // other handlers.
            _spanel.Children.Remove(_TB);
            _TB = null;
        }

        private void CreateTextBoxForReadOnlyItems()
        {
            if (_TB != null)
            {
                return;
            }

            _TB = new TextBox
                {
                    Background = new SolidColorBrush(Colors.Transparent),
                    Height = 21.0,
                    FontSize = 13.0,
                    BorderThickness = new Thickness(0),
                    Margin = new Thickness(0),
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Text = Convert.ToString(_currentValue),
                    IsReadOnly = !Property.CanWrite,
                    Foreground = Property.CanWrite ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Gray)
                };

            _spanel.Children.Add(_TB);
            _CB.Visibility = Visibility.Collapsed;
            // Returning to display state resets the flag so the next GotFocus can open the combo
            // again.
            _hasFocus = false;
        }

        public virtual void InitializeCombo()
        {
            LoadItems(_fontSizes);
        }

        public void InitializeCombo(List<string> itemsList)
        {
            LoadItems(itemsList);
        }

        public void LoadItems(IEnumerable itemsList)
        {
            // Detached while clearing and refilling so that dropping the selected item does not
            // push a change to the property.
            _CB.SelectionChanged -= CBSelectionChanged;
            _CB.Items.Clear();

            foreach (var tag in itemsList)
            {
                _CB.Items.Add(tag);
            }

            _CB.SelectionChanged += CBSelectionChanged;
        }

        #endregion

        #region Events

        private void PropValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                _currentValue = Property.Value;
            }

            // Only an IsReadOnly change can force the editor back to the text box, and only after
            // the drop-down has been opened.
            if (e.PropertyName != "IsReadOnly")
            {
                return;
            }

            if (!Property.CanWrite && _hasFocus)
            {
                CreateTextBoxForReadOnlyItems();
            }
        }

        private void CBSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _currentValue = e.AddedItems[0];
            Property.Value = _currentValue;
        }

        private void CBDropDownOpened(object sender, EventArgs e)
        {
            _hasFocus = true;
        }

        private void CBLostFocus(object sender, RoutedEventArgs e)
        {
            if (_CB.IsDropDownOpen)
            {
                return;
            }

            CreateTextBoxForReadOnlyItems();
        }

        #endregion
    }
}
