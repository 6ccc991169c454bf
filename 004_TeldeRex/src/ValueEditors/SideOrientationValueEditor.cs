/*
 * Shows a corner choice as four icon toggle buttons stacked in one column, and keeps it in step
 * with a PropertyItem whose Value holds a Sides value. Each button has its own handler for both
 * Checked and Unchecked. The handler makes the four buttons act as a radio group that cannot be
 * emptied and writes the chosen corner to Property.Value. UpdateEditor and
 * OnPropertyPropertyChanged load the value from the property and call SyncButtons, which detaches
 * the handlers while it sets the check states so the refresh is not written back into the
 * property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TeldeRex.Misc;
using TeldeRex.ObjectModel;
using System.ComponentModel;


namespace TeldeRex.ValueEditors
{
    public class SideOrientationValueEditor : ValueEditorBase
    {
        /// <summary>
        /// The corner last chosen or loaded; every handler tests it first, and it is the value each
        /// one writes to Property.Value.
        /// </summary>
        private Sides _CurrentValue;
        private readonly StackPanel _valuePanel;
        protected  ToggleButton BtnTopLeft;
        protected  ToggleButton BtnTopRight;
        protected  ToggleButton BtnBottomLeft;
        protected  ToggleButton BtnBottomRight;

        protected IconPresenter IconBtnTopLeft;
        protected IconPresenter IconBtnTopRight;
        protected IconPresenter IconBtnBottomLeft;
        protected IconPresenter IconBtnBottomRight;


        #region Constructor

        public SideOrientationValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            IconBtnTopLeft = new IconPresenter() { Source = "Images/side-1.png" };
            IconBtnTopRight = new IconPresenter() { Source = "Images/side-2.png" };
            IconBtnBottomLeft = new IconPresenter() { Source = "Images/side-3.png" };
            IconBtnBottomRight = new IconPresenter() { Source = "Images/side-4.png" };

            // The unboxing cast requires Value to hold a Sides value.
            _CurrentValue = (Sides)property.Value;

            property.PropertyChanged += OnPropertyPropertyChanged;

            _valuePanel = new StackPanel();
            _valuePanel.Orientation = System.Windows.Controls.Orientation.Vertical;

            BtnTopLeft = new ToggleButton() { Content = IconBtnTopLeft, Width = 21, Height = 21, Style = Application.Current.Resources["FPSSQEPSToggleButton"] as Style, Margin = new Thickness(0, 0, 3, 0), VerticalAlignment = System.Windows.VerticalAlignment.Center };
            BtnTopRight = new ToggleButton() { Content = IconBtnTopRight, Width = 21, Height = 21, Style = Application.Current.Resources["FPSSQEPSToggleButton"] as Style, Margin = new Thickness(0, 0, 3, 0), VerticalAlignment = System.Windows.VerticalAlignment.Center };
            BtnBottomLeft = new ToggleButton() { Content = IconBtnBottomLeft, Width = 21, Height = 21, Style = Application.Current.Resources["FPSSQEPSToggleButton"] as Style, Margin = new Thickness(0, 0, 3, 0), VerticalAlignment = System.Windows.VerticalAlignment.Center };
            BtnBottomRight = new ToggleButton() { Content = IconBtnBottomRight, Width = 21, Height = 21, Style = Application.Current.Resources["FPSSQEPSToggleButton"] as Style, Margin = new Thickness(0, 0, 3, 0), VerticalAlignment = System.Windows.VerticalAlignment.Center };

            Content = _valuePanel;

            // Only the constructor maps zero to ModelTopLeft; UpdateEditor and
            // OnPropertyPropertyChanged keep zero as it is, which leaves no button checked.
            if (_CurrentValue == 0)
            {
                _CurrentValue = Sides.ModelTopLeft;
            }

            // The panel shows the two left corners first and then the two right ones, which is a
            // different order from the fields.
            _valuePanel.Children.Add(BtnTopLeft);
            _valuePanel.Children.Add(BtnBottomLeft);
            _valuePanel.Children.Add(BtnTopRight);
            _valuePanel.Children.Add(BtnBottomRight);

            // These states are set before the handlers are attached below, so nothing is written
            // back; a value that matches none of the four leaves every button unchecked.
            if (_CurrentValue == Sides.ModelTopLeft)
            {
                BtnTopLeft.IsChecked = true;
            }
            if (_CurrentValue == Sides.ModelTopRight)
            {
                BtnTopRight.IsChecked = true;
            }
            if (_CurrentValue == Sides.ModelBottomLeft)
            {
                BtnBottomLeft.IsChecked = true;
            }
            if (_CurrentValue == Sides.ModelBottomRight)
            {
                BtnBottomRight.IsChecked = true;
            }

            BtnTopLeft.Checked += OnBtnTopLeftChecked;
            BtnTopLeft.Unchecked += OnBtnTopLeftChecked;
            BtnBottomLeft.Checked += OnBtnBottomLeftChecked;
            BtnBottomLeft.Unchecked += OnBtnBottomLeftChecked;
            BtnTopRight.Checked += OnBtnTopRightChecked;
            BtnTopRight.Unchecked += OnBtnTopRightChecked;
            BtnBottomRight.Checked += OnBtnBottomRightChecked;
            BtnBottomRight.Unchecked += OnBtnBottomRightChecked;
        }
        #endregion

        #region method [OnBtnTopLeftChecked]

        /// <summary>
        /// All four handlers follow the same pattern. Example: current is ModelBottomLeft and the
        /// user checks top-left, so current becomes ModelTopLeft and the other buttons are cleared;
        /// clearing bottom-left re-enters OnBtnBottomLeftChecked, which finds current is not its
        /// own corner and its button is off, so it only writes ModelTopLeft.
        /// </summary>
        void OnBtnTopLeftChecked(object sender,RoutedEventArgs e)
        {
            // When the active button is clicked off, this check sets it back on. That raises
            // Checked once, and the nested call comes back here with the button already checked.
            if (_CurrentValue == Sides.ModelTopLeft)
            {
                BtnTopLeft.IsChecked = true;
            }
            else if ((bool)BtnTopLeft.IsChecked)
            {
                _CurrentValue = Sides.ModelTopLeft;

                BtnTopRight.IsChecked = false;
                BtnBottomLeft.IsChecked = false;
                BtnBottomRight.IsChecked = false;
            }

            // This runs on every call, nested ones included, so one click can write the same value
            // several times.
            Property.Value = _CurrentValue;
        }

        #endregion

        #region method [OnBtnBottomLeftChecked]

        /// <summary>
        /// The same pattern as OnBtnTopLeftChecked, for ModelBottomLeft.
        /// </summary>
        void OnBtnBottomLeftChecked(object sender, RoutedEventArgs e)
        {
            if (_CurrentValue == Sides.ModelBottomLeft)
            {
                BtnBottomLeft.IsChecked = true;
            }
            else if ((bool)BtnBottomLeft.IsChecked)
            {
                _CurrentValue = Sides.ModelBottomLeft;

                BtnTopLeft.IsChecked = false;
                BtnTopRight.IsChecked = false;
                BtnBottomRight.IsChecked = false;
            }

            Property.Value = _CurrentValue;
        }
        #endregion

        #region Method [OnBtnTopRightChecked]

        /// <summary>
        /// The same pattern as OnBtnTopLeftChecked, for ModelTopRight.
        /// </summary>
        void OnBtnTopRightChecked(object sender, RoutedEventArgs e)
        {
            if (_CurrentValue == Sides.ModelTopRight)
            {
                BtnTopRight.IsChecked = true;
            }
            else if ((bool)BtnTopRight.IsChecked)
            {
                _CurrentValue = Sides.ModelTopRight;

                BtnTopLeft.IsChecked = false;
                BtnBottomLeft.IsChecked = false;
                BtnBottomRight.IsChecked = false;
            }

            Property.Value = _CurrentValue;

        }
        #endregion

        #region method [OnBtnBottomRightChecked]

        /// <summary>
        /// The same pattern as OnBtnTopLeftChecked, for ModelBottomRight.
        /// </summary>
        void OnBtnBottomRightChecked(object sender, RoutedEventArgs e)
        {
            if (_CurrentValue == Sides.ModelBottomRight)
            {
                BtnBottomRight.IsChecked = true;
            }
            else if ((bool)BtnBottomRight.IsChecked)
            {
                _CurrentValue = Sides.ModelBottomRight;

                BtnTopLeft.IsChecked = false;
                BtnTopRight.IsChecked = false;
                BtnBottomLeft.IsChecked = false;
            }

            Property.Value = _CurrentValue;
        }
        #endregion

        /// <summary>
        /// Reloads the editor from the given property, then redraws the buttons and subscribes to
        /// the property once, because the handler is removed before it is added.
        /// </summary>
        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);
            _CurrentValue = (Sides)property.Value;

            SyncButtons();

            property.PropertyChanged -= OnPropertyPropertyChanged;
            property.PropertyChanged += OnPropertyPropertyChanged;
        }

        /// <summary>
        /// Checks the button of the current value, with the handlers detached so nothing is written
        /// back into the property.
        /// </summary>
        private void SyncButtons()
        {
            // While the handlers are attached, clearing the active button would enter its "current
            // equals own" branch, which would check it again and write to Property.
            BtnTopLeft.Checked -= OnBtnTopLeftChecked;
            BtnTopLeft.Unchecked -= OnBtnTopLeftChecked;
            BtnBottomLeft.Checked -= OnBtnBottomLeftChecked;
            BtnBottomLeft.Unchecked -= OnBtnBottomLeftChecked;
            BtnTopRight.Checked -= OnBtnTopRightChecked;
            BtnTopRight.Unchecked -= OnBtnTopRightChecked;
            BtnBottomRight.Checked -= OnBtnBottomRightChecked;
            BtnBottomRight.Unchecked -= OnBtnBottomRightChecked;

            // All four buttons are cleared first, so at most one button is checked afterward,
            // because the four values are distinct.
            BtnTopLeft.IsChecked = false;
            BtnTopRight.IsChecked = false;
            BtnBottomLeft.IsChecked = false;
            BtnBottomRight.IsChecked = false;

            if (_CurrentValue == Sides.ModelTopLeft)
            {
                BtnTopLeft.IsChecked = true;
            }
            if (_CurrentValue == Sides.ModelTopRight)
            {
                BtnTopRight.IsChecked = true;
            }
            if (_CurrentValue == Sides.ModelBottomLeft)
            {
                BtnBottomLeft.IsChecked = true;
            }
            if (_CurrentValue == Sides.ModelBottomRight)
            {
                BtnBottomRight.IsChecked = true;
            }

            BtnTopLeft.Checked += OnBtnTopLeftChecked;
            BtnTopLeft.Unchecked += OnBtnTopLeftChecked;
            BtnBottomLeft.Checked += OnBtnBottomLeftChecked;
            BtnBottomLeft.Unchecked += OnBtnBottomLeftChecked;
            BtnTopRight.Checked += OnBtnTopRightChecked;
            BtnTopRight.Unchecked += OnBtnTopRightChecked;
            BtnBottomRight.Checked += OnBtnBottomRightChecked;
            BtnBottomRight.Unchecked += OnBtnBottomRightChecked;
        }

        #region method [OnPropertyPropertyChanged]

        /// <summary>
        /// Updates the local copy and the button states; handlers are detached meanwhile so the
        /// refresh does not write back into the property.
        /// </summary>
        void OnPropertyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unlike the shape editor, this has no early return for an unchanged value, so every
            // Value notification rebuilds the four button states.
            if (e.PropertyName == "Value")
            {
                _CurrentValue = (Sides)Property.Value;
                SyncButtons();
            }
        }
        #endregion
       
    }
}
