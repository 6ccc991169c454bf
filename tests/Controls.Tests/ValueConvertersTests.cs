/*
 * Checks the value converters as bindings use them. The top and left converters map an element's
 * Position to Canvas coordinates in both directions. The colour converter maps a packed ARGB int
 * to a Color or SolidColorBrush and back. The text-decorations converter maps underline to a
 * nullable bool and back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using TeldeRex.Controls.Converters;
using TeldeRex.ObjectModel;
using Xunit;

namespace Controls.Tests
{
    public class ValueConvertersTests
    {
        [Fact]
        public void Moving_a_bound_view_moves_its_element_and_keeps_the_other_coordinate()
        {
            // Calendar serves here as any element model with a Position.
            var element = new Calendar { Position = new Position { X = 10, Y = 20 } };
            var view = new Border();
            // Bound as UIBaseView binds the view of an element.
            view.SetBinding(Canvas.TopProperty, new Binding("Position") { Source = element, Mode = BindingMode.TwoWay, Converter = ConvertersInstaceList.GetConverterInstance("UIComponentTopConverter"), ConverterParameter = element });
            view.SetBinding(Canvas.LeftProperty, new Binding("Position") { Source = element, Mode = BindingMode.TwoWay, Converter = ConvertersInstaceList.GetConverterInstance("UIComponentLeftConverter"), ConverterParameter = element });
            Assert.Equal(new[] { 10.0, 20.0 }, new[] { Canvas.GetLeft(view), Canvas.GetTop(view) });

            // Setting left to 40.4 must change only X, which is expected to come back as 40, while
            // Y stays 20.
            Canvas.SetLeft(view, 40.4);
            Assert.Equal(new[] { 40.0, 20.0 }, new[] { element.Position.X, element.Position.Y });
            Canvas.SetTop(view, 7);
            Assert.Equal(new[] { 40.0, 7.0 }, new[] { element.Position.X, element.Position.Y });
            // Convert is given a null value and still returns 7, so it reads the coordinate from
            // the element in the parameter.
            Assert.Equal(7.0, ConvertersInstaceList.GetConverterInstance("UIComponentTopConverter").Convert(null, typeof(double), element, null));
        }

        [Fact]
        public void Colour_and_underline_converters_go_there_and_back()
        {
            IValueConverter colour = ConvertersInstaceList.GetConverterInstance("ColorBrushConverter");
            // 0x80102030 packs alpha 0x80=128, red 0x10=16, green 0x20=32 and blue 0x30=48. The
            // top bit is set, so unchecked is needed to cast it to a negative int.
            int argb = unchecked((int)0x80102030);
            Color color = Color.FromArgb(128, 16, 32, 48);

            Assert.Equal(color, colour.Convert(argb, typeof(Color), null, null));
            // The target type chooses the output: Brush gives a SolidColorBrush holding the same
            // colour.
            Assert.Equal(color, ((SolidColorBrush)colour.Convert(argb, typeof(Brush), null, null)).Color);
            Assert.Equal(argb, colour.ConvertBack(color, typeof(object), null, null));

            IValueConverter underline = ConvertersInstaceList.GetConverterInstance("TextDecorationsConverter");
            // Underline converts to true and null to false. Going back, true gives Underline and
            // false gives null.
            Assert.Equal(new object[] { true, false }, new[] { underline.Convert(TextDecorations.Underline, typeof(bool?), null, null), underline.Convert(null, typeof(bool?), null, null) });
            Assert.Equal(new object[] { TextDecorations.Underline, null }, new[] { underline.ConvertBack(true, typeof(object), null, null), underline.ConvertBack(false, typeof(object), null, null) });
        }
    }
}
