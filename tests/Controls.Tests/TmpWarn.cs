using Xunit;
using System.Windows;
using System.Windows.Media;
namespace Controls.Tests
{
    public class TmpWarn
    {
        [Fact]
        public void W()
        {
            var p = new TeldeRex.Controls.ColorPickerControl.View.ColorPickerView(true);
            p.ApplyTemplate();
            var root = (FrameworkElement)VisualTreeHelper.GetChild(p, 0);
            Assert.Equal(Visibility.Collapsed, ((UIElement)root.FindName("Chooser")).Visibility);
            var slider = (System.Windows.Controls.Slider)root.FindName("PART_HueSlider");
            slider.Value = 120;
            Assert.Equal(Color.FromArgb(255,0,0,0), p.SelectedColor);
            p.Choose(0,1,1);
            Assert.Equal(0.0, slider.Value);
            slider.Value = 120;
            Assert.Equal(Color.FromArgb(255,0,255,0), p.SelectedColor);
            Assert.Equal("", string.Join("\n", System.Windows.PluginHostSettings.XamlWarnings));
        }
    }
}
