/*
 * Edits an Arrows value with two toggle buttons. Both checked means Default, neither means Hidden,
 * and only one checked means Left or Right. The constructor caches property.Value, sets the
 * buttons from it and then attaches the button handler, which turns the button states back into a
 * value and writes Property.Value. A change of the item's Value goes the other way: it re-reads
 * the value and calls SyncButtons, which sets the buttons with their handlers detached.
 * UpdateEditor repeats this for a reused editor.
 */
using TeldeRex.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TeldeRex.Misc;

namespace TeldeRex.ValueEditors
{
    public class ArrowValueEditor : ValueEditorBase
    {
        /// <summary>
        /// The value the buttons currently show; None is turned into Default before it is
        /// displayed.
        /// </summary>
        private Arrows _selectedArrows;
        private readonly StackPanel _layoutRoot;

        protected ToggleButton BtnLeft;
        protected ToggleButton BtnRight;
        protected IconPresenter IconBtnLeft;
        protected IconPresenter IconBtnRight;

        public ArrowValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            IconBtnLeft = new IconPresenter() { Source = @"Resources/images/PropertiesView/widthConstraintPriority.png" };
            IconBtnRight = new IconPresenter { Source = @"Resources/images/PropertiesView/widthConstraintPriority.png" };
            // The unboxing cast throws if Value is null or not an Arrows.
            _selectedArrows = (Arrows)property.Value;
            // Two overloads are named PropertyChanged; this one takes PropertyChangedEventArgs,
            // chosen by the event's delegate type.
            property.PropertyChanged += PropertyChanged;
            _layoutRoot = new StackPanel { Orientation = Orientation.Horizontal };
            Content = _layoutRoot;

            BtnLeft = new ToggleButton
                         {
                             Content = IconBtnLeft,
                             Width = 21,
                             Height = 21,
                             Style =
                                 Application.Current.Resources[
                                     "PropertyCheckBoxOnWhiteBg"] as Style,
                             Margin = new Thickness(0, 0, 3, 0),
                             VerticalAlignment = VerticalAlignment.Center
                         };
            BtnRight = new ToggleButton { Content = IconBtnRight, Width = 21, Height = 21, Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, Margin = new Thickness(0, 0, 3, 0), VerticalAlignment = VerticalAlignment.Center };
            // None is shown like Default, with both buttons checked.
            if (_selectedArrows == Arrows.None)
                _selectedArrows = Arrows.Default;
            _layoutRoot.Children.Add(BtnLeft);
            _layoutRoot.Children.Add(BtnRight);
            // For Hidden this branch clears both buttons; the else below then matches neither Left
            // nor Right, so they stay cleared.
            if (_selectedArrows == Arrows.Hidden)
            {
                BtnLeft.IsChecked = false;
                BtnRight.IsChecked = false;
            }
            if (_selectedArrows == Arrows.Default)
            {
                BtnLeft.IsChecked = true;
                BtnRight.IsChecked = true;
            }
            else
            {
                if (_selectedArrows == Arrows.Left)
                    BtnLeft.IsChecked = true;
                if (_selectedArrows == Arrows.Right)
                    BtnRight.IsChecked = true;
            }
            // Attached only after the initial states are set, so building the editor does not
            // write Property.Value.
            BtnLeft.Checked += PropertyChanged;
            BtnLeft.Unchecked += PropertyChanged;
            BtnRight.Checked += PropertyChanged;
            BtnRight.Unchecked += PropertyChanged;
        }

        /// <summary>
        /// IsChecked is a bool?, so null counts as unchecked. For example, left checked and right
        /// unchecked skips the first two tests and yields Left.
        /// </summary>
        void PropertyChanged(object sender, RoutedEventArgs e)
        {
            if (BtnLeft.IsChecked == true && BtnRight.IsChecked == true)
                _selectedArrows = Arrows.Default;
            else if (BtnLeft.IsChecked != true && BtnRight.IsChecked != true)
                _selectedArrows = Arrows.Hidden;
            else if (BtnLeft.IsChecked == true)
                _selectedArrows = Arrows.Left;
            else if (BtnRight.IsChecked == true)
                _selectedArrows = Arrows.Right;
            // If the item reports this through PropertyChanged, the handler below re-reads the
            // same value, and SyncButtons sets matching states with the button handlers detached,
            // so no second write follows.
            Property.Value = _selectedArrows;
        }


        /// <summary>
        /// Keeps the cached value and the buttons in step when the property changes elsewhere;
        /// the handlers are detached meanwhile so the refresh does not write back.
        /// </summary>
        void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                _selectedArrows = (Arrows)Property.Value;
                SyncButtons();
            }
        }

        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);

            _selectedArrows = (Arrows)property.Value;
            SyncButtons();

            // Removing before adding keeps a single subscription when UpdateEditor runs again with
            // the same item.
            property.PropertyChanged -= PropertyChanged;
            property.PropertyChanged += PropertyChanged;
        }

        /// <summary>
        /// Checks the buttons of the cached value.
        /// </summary>
        private void SyncButtons()
        {
            // None is shown as Default, as in the constructor.
            if (_selectedArrows == Arrows.None)
                _selectedArrows = Arrows.Default;

            // Detached so the IsChecked changes below do not fire the button handler and write
            // Property.Value back.
            BtnLeft.Checked -= PropertyChanged;
            BtnLeft.Unchecked -= PropertyChanged;
            BtnRight.Checked -= PropertyChanged;
            BtnRight.Unchecked -= PropertyChanged;

            if (_selectedArrows == Arrows.Hidden)
            {
                BtnLeft.IsChecked = false;
                BtnRight.IsChecked = false;
            }
            if (_selectedArrows == Arrows.Default)
            {
                BtnLeft.IsChecked = true;
                BtnRight.IsChecked = true;
            }
            else
            {
                // Any value other than Hidden or Default leaves at most one button checked.
                BtnLeft.IsChecked = _selectedArrows == Arrows.Left;
                BtnRight.IsChecked = _selectedArrows == Arrows.Right;
            }

            // Re-attached so that user clicks write the value again.
            BtnLeft.Checked += PropertyChanged;
            BtnLeft.Unchecked += PropertyChanged;
            BtnRight.Checked += PropertyChanged;
            BtnRight.Unchecked += PropertyChanged;
        }
    }
}
