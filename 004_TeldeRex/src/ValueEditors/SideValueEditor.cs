/*
 * Edits a Sides property with three toggle buttons (Left, Normal, Right) in a horizontal row,
 * keeping at most one checked. The constructor and UpdateEditor cache the property's value in
 * _value, choose one of two icon sets from the control flag and check the matching button. A user
 * toggle runs Button_ChangedToggleState, which compares the buttons with _value to find the new
 * side and writes it to Property.Value. Outside changes to Value come in through
 * Property_PropertyChanged, which re-caches the side and calls SyncButtons.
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
    public class SideValueEditor : ValueEditorBase
    {
        /// <summary>
        /// Side the buttons currently show; the toggle handler compares button states against it to
        /// tell which button the user just changed.
        /// </summary>
        private Sides _value;

        private readonly StackPanel _content;

        protected ToggleButton BtnLeft;
        protected ToggleButton BtnNormal;

        protected ToggleButton BtnRight;

        protected IconPresenter IconBtnLeft;
        protected IconPresenter IconBtnNormal;

        protected IconPresenter IconBtnRight;

        public SideValueEditor(TextBlock label, PropertyItem property, bool control)
            : base(label, property)
        {
            // The control flag selects one of two icon sets; UpdateEditor later swaps the Source
            // of these same presenters instead of creating new ones.
            if (control)
            {
                IconBtnLeft = new IconPresenter
                {
                        Source = Resource.Load(55492)
                    };
                IconBtnNormal = new IconPresenter
                    {
                        Source = Resource.Load(55526)
                    };
                IconBtnRight = new IconPresenter
                {
                        Source = Resource.Load(55564)
                    };
            }
            else
            {
                IconBtnLeft = new IconPresenter
                    {
                        Source = Resource.Load(55600)
                    };
                IconBtnNormal = new IconPresenter
                    {
                        Source = Resource.Load(55624)
                    };
                IconBtnRight = new IconPresenter
                    {
                        Source = Resource.Load(55652)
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
                    VerticalAlignment = VerticalAlignment.Center
                };
            BtnNormal = new ToggleButton
                {
                    Content = IconBtnNormal,
                    Width = 21,
                    Height = 21,
                    Style = Application.Current.Resources["PaletteToggleButtonStyle"] as Style,
                    Margin = new Thickness(3, 0, 3, 0),
                    VerticalAlignment = VerticalAlignment.Center
                };
            BtnRight = new ToggleButton
                {
                    Content = IconBtnRight,
                    Width = 21,
                    Height = 21,
                    Style = Application.Current.Resources["PaletteToggleButtonStyle"] as Style,
                    VerticalAlignment = VerticalAlignment.Center
                };
            // ReSharper restore PossibleInvalidCastException

            if(_value == Sides.None)
            {
                // None has no button, so only the cache falls back to Normal; Property.Value stays
                // None until the user toggles a button.
                _value = Sides.Normal;
            }

            _content.Children.Add(BtnLeft);
            _content.Children.Add(BtnNormal);
            _content.Children.Add(BtnRight);
            if(_value == Sides.Left)
            {
                BtnLeft.IsChecked = true;
            }
            if(_value == Sides.Normal)
            {
                BtnNormal.IsChecked = true;
            }
            if(_value == Sides.Right)
            {
                BtnRight.IsChecked = true;
            }
            // Handlers attach only after the initial check state is set, so building the editor
            // never writes to Property.Value.
            BtnLeft.Checked += Button_ChangedToggleState;
            BtnLeft.Unchecked += Button_ChangedToggleState;
            BtnNormal.Checked += Button_ChangedToggleState;
            BtnNormal.Unchecked += Button_ChangedToggleState;
            BtnRight.Checked += Button_ChangedToggleState;
            BtnRight.Unchecked += Button_ChangedToggleState;
        }

        /// <summary>
        /// Setting IsChecked in here raises Checked or Unchecked again, so this runs re-entrantly;
        /// each nested run finds the buttons already consistent and only rewrites the same value.
        /// </summary>
        private void Button_ChangedToggleState(object sender, RoutedEventArgs e)
        {
            // All three unchecked means the user clicked the already checked button, which is
            // checked again. Example: Normal checked, user clicks it, Unchecked fires and
            // BtnNormal goes back to true. With _value None nothing is re-checked.
            if (BtnLeft.IsChecked == false && BtnNormal.IsChecked == false && BtnRight.IsChecked == false)
            {
                if(_value == Sides.Left)
                {
                    BtnLeft.IsChecked = true;
                }
                if(_value == Sides.Normal)
                {
                    BtnNormal.IsChecked = true;
                }
                if(_value == Sides.Right)
                {
                    BtnRight.IsChecked = true;
                }
            }
            // Example: Normal checked, user checks Right; the Left and Normal tests fail, _value
            // becomes Right and Normal is unchecked, whose nested run changes nothing.
            if(BtnLeft.IsChecked == true && _value != Sides.Left)
            {
                _value = Sides.Left;
                BtnNormal.IsChecked = false;
                BtnRight.IsChecked = false;
            }
            if(BtnNormal.IsChecked == true && _value != Sides.Normal)
            {
                _value = Sides.Normal;
                BtnLeft.IsChecked = false;
                BtnRight.IsChecked = false;
            }
            if(BtnRight.IsChecked == true && _value != Sides.Right)
            {
                _value = Sides.Right;
                BtnLeft.IsChecked = false;
                BtnNormal.IsChecked = false;
            }
            // Written on every call, including nested ones and clicks that leave the side
            // unchanged.
            Property.Value = _value;
        }

        public void UpdateEditor(TextBlock label, PropertyItem property, bool control)
        {
            base.UpdateEditor(label, property);

            if (control)
            {
                IconBtnLeft.Source = Resource.Load(55798);
                IconBtnNormal.Source = Resource.Load(55832);
                IconBtnRight.Source = Resource.Load(55870);
            }
            else
            {
                IconBtnLeft.Source = Resource.Load(55906);
                IconBtnNormal.Source = Resource.Load(55930);
                IconBtnRight.Source = Resource.Load(55958);
            }

            // Unlike the constructor, None is not mapped to Normal here, so SyncButtons leaves all
            // three buttons unchecked for it.
            _value = (Sides) property.Value;

            SyncButtons();

            // Removing before adding keeps a single subscription when UpdateEditor is called again
            // with the same property.
            property.PropertyChanged -= Property_PropertyChanged;
            property.PropertyChanged += Property_PropertyChanged;
        }

        /// <summary>
        /// Checks the button of the cached side.
        /// </summary>
        private void SyncButtons()
        {
            // Detaching first stops the IsChecked assignments below from running
            // Button_ChangedToggleState and writing the value back to the property.
            BtnLeft.Checked -= Button_ChangedToggleState;
            BtnLeft.Unchecked -= Button_ChangedToggleState;
            BtnNormal.Checked -= Button_ChangedToggleState;
            BtnNormal.Unchecked -= Button_ChangedToggleState;
            BtnRight.Checked -= Button_ChangedToggleState;
            BtnRight.Unchecked -= Button_ChangedToggleState;

            BtnLeft.IsChecked = (_value == Sides.Left);
            BtnNormal.IsChecked = (_value == Sides.Normal);
            BtnRight.IsChecked = (_value == Sides.Right);

            BtnLeft.Checked += Button_ChangedToggleState;
            BtnLeft.Unchecked += Button_ChangedToggleState;
            BtnNormal.Checked += Button_ChangedToggleState;
            BtnNormal.Unchecked += Button_ChangedToggleState;
            BtnRight.Checked += Button_ChangedToggleState;
            BtnRight.Unchecked += Button_ChangedToggleState;
        }

        /// <summary>
        /// Refreshes the cached side and syncs the button states to outside changes.
        /// </summary>
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names are ignored; the side is read from Property, the editor's
            // current item, not from sender.
            if(e.PropertyName == "Value")
            {
                _value = (Sides) Property.Value;
                SyncButtons();
            }
        }
    }
}
