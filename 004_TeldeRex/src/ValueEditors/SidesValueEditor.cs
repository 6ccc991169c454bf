/*
 * Edits a Sides property with two toggle buttons, Left and Right, where at most one is checked.
 * The orientation argument only chooses which of two icon sets the buttons show; the buttons
 * themselves always sit side by side. User toggles go through Button_ChangedToggleState, which
 * works out the new side from the buttons and the cached _value and writes it to Property.Value.
 * Outside changes to Value arrive in Property_PropertyChanged, which re-caches the side and calls
 * SyncButtons with the toggle handlers detached.
 */
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using TeldeRex.Misc;
using TeldeRex.ObjectModel;

using ThemeManager = System.Windows.Controls.Theming.ThemeManager;

namespace TeldeRex.ValueEditors
{
    public class SidesValueEditor : ValueEditorBase
    {
        /// <summary>
        /// Side the buttons currently show; comparing it with the button states tells the handler
        /// which button changed.
        /// </summary>
        private Sides _value;

        private readonly StackPanel _content;

        protected ToggleButton BtnLeft;
        protected ToggleButton BtnRight;

        protected IconPresenter IconBtnLeft;
        protected IconPresenter IconBtnRight;

        public SidesValueEditor(TextBlock label, PropertyItem property, Orientation orientation)
            : base(label, property)
        {
            // UpdateEditor later swaps the Source of these same presenters for the chosen
            // orientation instead of creating new ones.
            if (orientation == Orientation.Horizontal)
            {
                IconBtnLeft = new IconPresenter
                    {
                        Source = Resource.Load(55120)
                    };
                IconBtnRight = new IconPresenter
                {
                    Source = Resource.Load(55152)
                };
            }
            else
            {
                IconBtnLeft = new IconPresenter
                    {
                        Source = Resource.Load(55190)
                    };
                IconBtnRight = new IconPresenter
                {
                    Source = Resource.Load(55224)
                };
            }
            // Unboxing cast: property.Value must hold a Sides (or its underlying integer type),
            // otherwise it throws InvalidCastException.
            _value = (Sides) property.Value;
            property.PropertyChanged += Property_PropertyChanged;

            _content = new StackPanel
                {
                    Orientation = Orientation.Horizontal
                };
            Content = _content;

            // ReSharper disable PossibleInvalidCastException
            BtnLeft = new ToggleButton
                {
                    Content = IconBtnLeft,
                    Width = 21,
                    Height = 21,
                    Style = Application.Current.Resources["PaletteToggleButtonStyle"] as Style,
                    Margin = new Thickness(0, 0, 1.5, 0),
                    VerticalAlignment = VerticalAlignment.Center
                };
            BtnRight = new ToggleButton
                {
                    Content = IconBtnRight,
                    Width = 21,
                    Height = 21,
                    Style = Application.Current.Resources["PaletteToggleButtonStyle"] as Style,
                    Margin = new Thickness(1.5, 0, 0, 0),
                    VerticalAlignment = VerticalAlignment.Center
                };
            // ReSharper restore PossibleInvalidCastException

            if(_value == Sides.None)
            {
                // None has no button, so only the cache falls back to Left; Property.Value stays
                // None until the user toggles a button.
                _value = Sides.Left;
            }

            _content.Children.Add(BtnLeft);
            _content.Children.Add(BtnRight);
            if(_value == Sides.Left)
            {
                BtnLeft.IsChecked = true;
            }
            if (_value == Sides.Right)
            {
                BtnRight.IsChecked = true;
            }
            // Handlers attach after the initial check state is set, so construction does not write
            // to Property.Value.
            BtnLeft.Checked += Button_ChangedToggleState;
            BtnLeft.Unchecked += Button_ChangedToggleState;
            BtnRight.Checked += Button_ChangedToggleState;
            BtnRight.Unchecked += Button_ChangedToggleState;
        }

        /// <summary>
        /// Setting IsChecked in here raises Checked or Unchecked again, so nested runs happen; each
        /// finds the buttons consistent and only rewrites the same value.
        /// </summary>
        private void Button_ChangedToggleState(object sender, RoutedEventArgs e)
        {
            // Both unchecked means the user clicked the checked button; the cached side is checked
            // again, so clicking cannot clear the selection unless _value is None.
            if (BtnLeft.IsChecked == false && BtnRight.IsChecked == false)
            {
                if(_value == Sides.Left)
                {
                    BtnLeft.IsChecked = true;
                }
                if(_value == Sides.Right)
                {
                    BtnRight.IsChecked = true;
                }
            }
            // Example: Left checked, user checks Right; the Left test fails because _value is
            // Left, then _value becomes Right and Left is unchecked, whose nested run changes
            // nothing.
            if(BtnLeft.IsChecked == true && _value != Sides.Left)
            {
                _value = Sides.Left;
                BtnRight.IsChecked = false;
            }
            if(BtnRight.IsChecked == true && _value != Sides.Right)
            {
                _value = Sides.Right;
                BtnLeft.IsChecked = false;
            }
            // Written on every call, even when the side did not change.
            Property.Value = _value;
        }

        public void UpdateEditor(TextBlock label, PropertyItem property, Orientation orientation)
        {
            base.UpdateEditor(label, property);

            if (orientation == Orientation.Horizontal)
            {
                IconBtnLeft.Source = Resource.Load(55340);
                IconBtnRight.Source = Resource.Load(55372);
            }
            else
            {
                IconBtnLeft.Source = Resource.Load(55410);
                IconBtnRight.Source = Resource.Load(55444);
            }

            // None is not mapped to Left here, so SyncButtons leaves both buttons unchecked for
            // it.
            _value = (Sides) property.Value;

            SyncButtons();

            // Removing before adding keeps one subscription if UpdateEditor is called again with
            // the same property.
            property.PropertyChanged -= Property_PropertyChanged;
            property.PropertyChanged += Property_PropertyChanged;
        }

        /// <summary>
        /// Checks the button of the cached side.
        /// </summary>
        private void SyncButtons()
        {
            // Detaching first stops the IsChecked assignments below from running the toggle
            // handler and writing back to the property.
            BtnLeft.Checked -= Button_ChangedToggleState;
            BtnLeft.Unchecked -= Button_ChangedToggleState;
            BtnRight.Checked -= Button_ChangedToggleState;
            BtnRight.Unchecked -= Button_ChangedToggleState;

            BtnLeft.IsChecked = (_value == Sides.Left);
            BtnRight.IsChecked = (_value == Sides.Right);

            BtnLeft.Checked += Button_ChangedToggleState;
            BtnLeft.Unchecked += Button_ChangedToggleState;
            BtnRight.Checked += Button_ChangedToggleState;
            BtnRight.Unchecked += Button_ChangedToggleState;
        }

        /// <summary>
        /// Keeps the cached side and the buttons in step with outside changes.
        /// </summary>
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names are ignored; the side is read from Property, the current item,
            // not from sender.
            if(e.PropertyName == "Value")
            {
                _value = (Sides) Property.Value;
                SyncButtons();
            }
        }
    }
}
