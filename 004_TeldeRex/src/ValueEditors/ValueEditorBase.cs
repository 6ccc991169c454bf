/*
 * The base class for editor controls. Each one pairs a label TextBlock with a PropertyItem and
 * names both "PROPERTY_" plus the property name. The label is coloured by whether the property can
 * be written, and a click on the label moves focus to the editor. Subclasses set Content and call
 * base.UpdateEditor when an editor is reused for another item. CreateBinding builds two-way Value
 * bindings, and PropertyChanged is a hand-written event with two raise helpers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using TeldeRex.ObjectModel;
using TeldeRex.Helpers;
using System.Windows.Controls.Primitives;
using TeldeRex.Controls;
using System.ComponentModel;
using NLog;
using System.Windows.Data;

namespace TeldeRex.ValueEditors
{
    public abstract class ValueEditorBase : ContentControl, IPropertyValueEditor, INotifyPropertyChanged
    {
        #region Fields
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();
        private bool _isSelected;
        private PropertyChangedEventHandler _propertyChanged;
        private TextBlock label;
        private PropertyItem property;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves Label and Property null; the focus overrides return early in that case.
        /// </summary>
        protected ValueEditorBase()
        {
        }

        protected ValueEditorBase(TextBlock label, PropertyItem property)
        {
            Label = label;
            Label.Name = "PROPERTY_" + property.Name;
            // The press is marked handled and the release moves focus to this editor, so clicking
            // the label selects the editor.
            Label.MouseLeftButtonDown += new MouseButtonEventHandler(HandleLabelMouseDown);
            Label.MouseLeftButtonUp += new MouseButtonEventHandler(HandleLabelMouseUp);
            // Writable properties get a LightGray label, read-only ones Gray.
            Label.Foreground = property.CanWrite ? new SolidColorBrush(Colors.LightGray) : new SolidColorBrush(Colors.Gray);
            this.Name = "PROPERTY_" + property.Name;
            Property = property;
            BorderThickness = new Thickness(0);
            Margin = new Thickness(0);
            HorizontalAlignment = HorizontalAlignment.Stretch;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Relabels and re-targets an editor being reused; unlike the constructor, it attaches no
        /// mouse handlers to the label.
        /// </summary>
        public virtual void UpdateEditor(TextBlock label, PropertyItem property)
        {
            Label = label;
            Label.Name = "PROPERTY_" + property.Name;
            Label.Foreground = property.CanWrite ? new SolidColorBrush(Colors.LightGray) : new SolidColorBrush(Colors.Gray);
            this.Name = "PROPERTY_" + property.Name;
            Property = property;
        }

        /// <summary>
        /// With no Label, the base focus handling is skipped entirely.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            if (Label == null)
                return;
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            if (Label == null)
                return;
            base.OnLostFocus(e);
            // After focus leaves, a writable label becomes White, not the LightGray set at
            // construction; a read-only label stays Gray.
            Label.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Gray);
        }

        private void HandleLabelMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void HandleLabelMouseUp(object sender, MouseButtonEventArgs e)
        {
            Focus();
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Acts only on a change. Selecting turns any label White, even a read-only one;
                // deselecting gives White or Gray by CanWrite.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    if (value)
                        Label.Foreground = new SolidColorBrush(Colors.White);
                    else
                        Label.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Gray);
                }
            }
        }

        /// <summary>
        /// Binds to the item's Value two-way; converter and parameter are set only when non-null.
        /// </summary>
        protected Binding CreateBinding(PropertyItem property, IValueConverter converter, object converterParameter)
        {
            Binding bd = new Binding("Value");
            bd.Source = property;
            bd.Mode = BindingMode.TwoWay;
            if (converter != null)
                bd.Converter = converter;
            if (converterParameter != null)
                bd.ConverterParameter = converterParameter;
            return bd;
        }
        #endregion

        #region Events
        /// <summary>
        /// Handlers are kept in _propertyChanged; removal is skipped when no handler is stored.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                if (_propertyChanged != null)
                {
                    _propertyChanged -= value;
                }
            }
        }

        public void OnPropertyChanged(string propertyName)
        {
            // An empty name also throws, as ArgumentNullException.
            if (String.IsNullOrEmpty(propertyName)) throw new ArgumentNullException("propertyName is null");
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises ModelPropertyChangedEventArgs carrying the new and old values; handlers receive
        /// it typed as PropertyChangedEventArgs and must cast to read them.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object newValue, object oldValue)
        {
            if (String.IsNullOrEmpty(propertyName)) throw new ArgumentNullException("propertyName is null");
            if (_propertyChanged != null)
                _propertyChanged(this, new ModelPropertyChangedEventArgs(propertyName, newValue, oldValue));
        }
        #endregion


        public TextBlock Label
        {
            get { return label; }
            private set
            {
                label = value;
            }
        }

        public PropertyItem Property
        {
            get { return property; }
            // The protected setter lets subclasses re-target the item, while Label can be set only
            // in this class.
            protected set
            {
                property = value;
            }
        }
    }
}
