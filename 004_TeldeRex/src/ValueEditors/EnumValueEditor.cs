using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TeldeRex.Common;
using TeldeRex.ObjectModel;
using ComboBox = System.Windows.Controls.ComboBox;

namespace TeldeRex.ValueEditors
{
    /// <summary>
    /// A combo box for an enum property: it lists every value of the enum, or, when a control
    /// gives its states, only those states by their display names.
    /// </summary>
    public class EnumValueEditor : ValueEditorBase
    {
        private readonly ComboBox _CB;
        private readonly List<object> _values = new List<object>();

        public EnumValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            _CB = new ComboBox { Margin = new Thickness(0), VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Stretch };
            Content = _CB;
            LoadItems(null);
        }

        public EnumValueEditor(TextBlock label, PropertyItem property, IEnumerable<EnumValue<ControlStates>> states)
            : this(label, property)
        {
            LoadItems(states);
        }

        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            LoadItems(null);
        }

        public void UpdateEditor(TextBlock label, PropertyItem property, IEnumerable<EnumValue<ControlStates>> states)
        {
            base.UpdateEditor(label, property);
            LoadItems(states);
        }

        /// <summary>
        /// Fills the list and selects the property's current value. Without states the names of
        /// the property's enum are listed.
        /// </summary>
        private void LoadItems(IEnumerable<EnumValue<ControlStates>> states)
        {
            // The handler is detached while the list is rebuilt, so filling it does not write back
            // to the property.
            _CB.SelectionChanged -= CBSelectionChanged;
            _CB.Items.Clear();
            _values.Clear();

            if (states != null)
            {
                foreach (var state in states)
                {
                    _values.Add(state.Value);
                    _CB.Items.Add(state.DisplayName);
                }
            }
            else
            {
                foreach (var value in Enum.GetValues(Property.PropertyType))
                {
                    _values.Add(value);
                    _CB.Items.Add(value.ToString());
                }
            }

            _CB.SelectedIndex = _values.IndexOf(Property.Value);
            _CB.SelectionChanged += CBSelectionChanged;
        }

        private void CBSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_CB.SelectedIndex < 0)
            {
                return;
            }

            Property.Value = _values[_CB.SelectedIndex];
        }
    }
}
