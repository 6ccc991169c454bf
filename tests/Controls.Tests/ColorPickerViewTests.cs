/*
 * Checks that ColorPickerView turns a set colour into hue, saturation, value and hex text, and
 * that Choose turns HSV back into SelectedColor and raises ColorSelected.
 */
using System.Windows.Media;
using TeldeRex.Controls.ColorPickerControl.View;
using Xunit;

namespace Controls.Tests
{
    public class ColorPickerViewTests
    {
        [Fact]
        public void Selected_colour_gives_hue_saturation_value_and_hue_choice_gives_colour()
        {
            var picker = new ColorPickerView(true);
            Color? selected = null;
            picker.ColorSelected += c => selected = c;

            picker.SelectedColor = Color.FromArgb(255, 255, 128, 0);
            // For (255,128,0), max 255 and min 0 give saturation 1 and value 1. The hue is
            // 60×128/255, about 30.1 degrees.
            Assert.Equal(30.1, picker.Hue, 1);
            Assert.Equal(1, picker.Saturation);
            Assert.Equal(1, picker.Value);
            Assert.Equal("#ff8000", picker.ColorText);

            picker.Choose(90, 1, 1);
            Assert.Equal(Color.FromArgb(255, 128, 255, 0), picker.SelectedColor);
            Assert.Equal(picker.SelectedColor, selected);
            Assert.Equal(90, picker.Hue);

            // A grey keeps the hue it was chosen with.
            picker.Choose(200, 0, 0.5);
            // Saturation 0 with value 0.5 is a grey: 0.5×255 = 127.5, which is expected as 127 in
            // every channel.
            Assert.Equal(Color.FromArgb(255, 127, 127, 127), picker.SelectedColor);
            Assert.Equal(200, picker.Hue);
        }
    }
}
