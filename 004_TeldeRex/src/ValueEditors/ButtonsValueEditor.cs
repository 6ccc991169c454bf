/*
 * Shows five toggle buttons with fixed icons in a horizontal WrapPanel. UpdateBindings binds the
 * IsChecked of every one of them two-way to the same item's Value, with no converter. Toggling any
 * button therefore writes Value, and the other four follow that same value. When the editor is
 * reused, UpdateEditor runs the base update and then rebuilds all five bindings against the new
 * item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using TeldeRex.Misc;

namespace TeldeRex.ValueEditors
{
    public class ButtonsValueEditor : ValueEditorBase
    {
        /// <summary>
        /// Created once in the constructor; a reused editor keeps these buttons and only their
        /// bindings change.
        /// </summary>
        private readonly ToggleButton AutoSizeWidthButton;
        private readonly ToggleButton AutoSizeHeightButton;
        private readonly ToggleButton ResizingWrapContentButton;
        private readonly ToggleButton ResizingScaleButton;
        private readonly ToggleButton ResizingAspectFitButton;
        
        public ButtonsValueEditor(TextBlock label, PropertyItem property)
            : base(label, property)
        {
            var layoutRoot = new WrapPanel() { Orientation = Orientation.Horizontal };
            Content = layoutRoot;
            AutoSizeWidthButton = new ToggleButton() { Content = new IconPresenter() { Source = @"Resources/images/PropertiesView/autoSizeIconWidth.png" }, Width = 21, Height = 21, Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, VerticalAlignment = VerticalAlignment.Center };
            // The margins space the row: 3 on each side of the height button, and 7 on the left of
            // the scale and aspect-fit buttons.
            AutoSizeHeightButton = new ToggleButton() { Content = new IconPresenter() { Source = @"Resources/images/PropertiesView/autoSizeIconVertical.png" }, Width = 21, Height = 21, Margin = new Thickness(3, 1, 3, 1), Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, VerticalAlignment = VerticalAlignment.Center };
            ResizingWrapContentButton = new ToggleButton() { Content = new IconPresenter() { Source = @"Resources/images/PropertiesView/styleKeepRatio.png" }, Width = 21, Height = 21, Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, VerticalAlignment = VerticalAlignment.Center };
            ResizingScaleButton = new ToggleButton() { Content = new IconPresenter() { Source = @"Resources/images/PropertiesView/styleScale.png" }, Width = 21, Height = 21, Margin = new Thickness(7, 0, 0, 0), Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, VerticalAlignment = VerticalAlignment.Center };
            ResizingAspectFitButton = new ToggleButton() { Content = new IconPresenter() { Source = @"Resources/images/PropertiesView/styleKeepRatioMin.png" }, Width = 21, Height = 21, Margin = new Thickness(7, 0, 0, 0), Style = Application.Current.Resources["PropertyCheckBoxOnWhiteBg"] as Style, VerticalAlignment = VerticalAlignment.Center };
            // Each binding names its Source directly, so it works before the buttons are added to
            // the panel.
            UpdateBindings(property);
            layoutRoot.Children.Add(AutoSizeWidthButton);
            layoutRoot.Children.Add(AutoSizeHeightButton);
            layoutRoot.Children.Add(ResizingWrapContentButton);
            layoutRoot.Children.Add(ResizingScaleButton);
            layoutRoot.Children.Add(ResizingAspectFitButton);
        }

        /// <summary>
        /// Builds a new Binding for each button. SetBinding on the same property replaces the old
        /// binding, so repeated calls do not stack.
        /// </summary>
        private void UpdateBindings(PropertyItem item)
        {
            
            // TwoWay with path Value on the item: the button shows Value and a click writes its
            // check state back. The other four bindings below are identical.
            Binding accessToValueDictionary = new Binding("Value");
            accessToValueDictionary.Source = item;
            accessToValueDictionary.Mode = BindingMode.TwoWay;
            AutoSizeWidthButton.SetBinding(ToggleButton.IsCheckedProperty, accessToValueDictionary);

            Binding accessToValueDictionary1 = new Binding("Value");
            accessToValueDictionary1.Source = item;
            accessToValueDictionary1.Mode = BindingMode.TwoWay;
            AutoSizeHeightButton.SetBinding(ToggleButton.IsCheckedProperty, accessToValueDictionary1);

            Binding accessToResizingWrapContentValueDictionary = new Binding("Value");
            accessToResizingWrapContentValueDictionary.Source = item;
            accessToResizingWrapContentValueDictionary.Mode = BindingMode.TwoWay;
            ResizingWrapContentButton.SetBinding(ToggleButton.IsCheckedProperty, accessToResizingWrapContentValueDictionary);

            Binding accessToResizingScaleValueDictionary = new Binding("Value");
            accessToResizingScaleValueDictionary.Source = item;
            accessToResizingScaleValueDictionary.Mode = BindingMode.TwoWay;
            ResizingScaleButton.SetBinding(ToggleButton.IsCheckedProperty, accessToResizingScaleValueDictionary);
            
            Binding accessToResizingAspectFitValueDictionary = new Binding("Value");
            accessToResizingAspectFitValueDictionary.Source = item;
            accessToResizingAspectFitValueDictionary.Mode = BindingMode.TwoWay;
            ResizingAspectFitButton.SetBinding(ToggleButton.IsCheckedProperty, accessToResizingAspectFitValueDictionary);
        }

        /// <summary>
        /// Runs the base relabelling first, then points all five buttons at the new item.
        /// </summary>
        public override void UpdateEditor(TextBlock label, PropertyItem property)
        {
            base.UpdateEditor(label, property);

            UpdateBindings(property);
        }
    }
}
