/*
 * Shows a slider bound two-way to the property's Value, with its range taken from the MaxValue of
 * the control's view model. The view model's type decides how MaxValue maps to Minimum and
 * Maximum, and a MaxValue change notification recomputes the range. UpdateEditor rebinds the
 * slider to another property and view model without creating a new slider.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

using TeldeRex.ViewModel.Properties;

using Binding = System.Windows.Data.Binding;

namespace TeldeRex.ValueEditors
{
    public class SliderValueEditor : ValueEditorBase
    {
        public Slider Slider;

        public SliderValueEditor(TextBlock label, PropertyItem property, UIBaseViewModel controlViewModel)
            : base(label, property)
        {
                        controlViewModel.PropertyChanged += controlViewModel_PropertyChanged;

            Slider = new Slider
                {
                        Height = 23,
                        Width = 70,
                        Margin = new Thickness(5, 0, 5, 0)
                    };

            // The range is set before the value binding so the first bound value is checked
            // against the real range rather than the slider's defaults.
            BindingMaxValue(controlViewModel);

            Slider.SetBinding(RangeBase.ValueProperty, new Binding("Value") {Source = property, Mode = BindingMode.TwoWay});
            Slider.VerticalAlignment = VerticalAlignment.Bottom;
            Slider.HorizontalAlignment = HorizontalAlignment.Left;

            Content = Slider;
        }

        public void UpdateEditor(TextBlock label, PropertyItem property, UIBaseViewModel controlViewModel)
        {
            base.UpdateEditor(label, property);
            // Clears the previous property's binding before binding to the new one.
            Slider.ClearValue(RangeBase.ValueProperty);
            BindingMaxValue(controlViewModel);
            Slider.SetBinding(RangeBase.ValueProperty, new Binding("Value") {Source = property, Mode = BindingMode.TwoWay});

            controlViewModel.PropertyChanged -= controlViewModel_PropertyChanged;
            controlViewModel.PropertyChanged += controlViewModel_PropertyChanged;

            BindingMaxValue(controlViewModel);
 }

        private void controlViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "MaxValue")
            {
                // The sender is the view model whose MaxValue changed, so its type picks the range
                // rule.
                BindingMaxValue(sender);
            }
        }

        private void BindingMaxValue(object viewModel)
        {
            // For a view model of none of the four types maxValue stays 0 and no branch below
            // runs, so the slider keeps its previous range.
            double maxValue = 0;
            if (viewModel is HorizontalScrollBarViewModel)
            {
                maxValue = (viewModel as HorizontalScrollBarViewModel).MaxValue;
            }
            else if (viewModel is VerticalScrollBarViewModel)
            {
                maxValue = (viewModel as VerticalScrollBarViewModel).MaxValue;
            }
            else if (viewModel is ProgressBarViewModel)
            {
                maxValue = (viewModel as ProgressBarViewModel).MaxValue;
            }
            else if (viewModel is WindowsPhonePanoramaPanelViewModel)
            {
                maxValue = (viewModel as WindowsPhonePanoramaPanelViewModel).MaxValue;
            }

            // A NaN MaxValue falls back to 147.
            if (double.IsNaN(maxValue))
            {
                maxValue = 147;
            }

            if (viewModel is HorizontalScrollBarViewModel || viewModel is VerticalScrollBarViewModel)
            {
                // Centred range trimmed at both ends. Example: maxValue 200 gives Minimum -100 +
                // 25 = -75 and Maximum 100 - 25 - 20 = 55.
                Slider.Minimum = (-maxValue) /2 + 25;
                Slider.Maximum = (maxValue) /2 - 25 - 20;
            }
            else if (viewModel is ProgressBarViewModel)
            {
                Slider.Minimum = 0;
                Slider.Maximum = maxValue;
            }
            else if (viewModel is WindowsPhonePanoramaPanelViewModel)
            {
                // Symmetric range; maxValue 300 gives -300 to 300.
                Slider.Minimum = -(maxValue);
                Slider.Maximum = (maxValue);
            }
        }
    }
}
