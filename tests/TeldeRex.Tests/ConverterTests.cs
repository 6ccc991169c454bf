/*
 * Checks two value converters by calling Convert directly with a value, target type and parameter
 * string, and comparing the returned value with each row's expectation.
 */
using System.Windows;
using TeldeRex.Converters;
using TeldeRex.ObjectModel;
using Xunit;

namespace TeldeRex.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// The rows expect None to show only visual "0", Rounded and Normal to show visual "1", and
        /// Wiered to collapse both.
        /// </summary>
        [Theory]
        [InlineData(BorderStyle.None, "0", Visibility.Visible)]
        [InlineData(BorderStyle.None, "1", Visibility.Collapsed)]
        [InlineData(BorderStyle.Rounded, "0", Visibility.Collapsed)]
        [InlineData(BorderStyle.Rounded, "1", Visibility.Visible)]
        [InlineData(BorderStyle.Wiered, "0", Visibility.Collapsed)]
        [InlineData(BorderStyle.Wiered, "1", Visibility.Collapsed)]
        [InlineData(BorderStyle.Normal, "1", Visibility.Visible)]
        public void BorderStyleShowsTheVisualItsParameterNames(BorderStyle style, string parameter, Visibility expected)
        {
            var converter = new BorderStyleToVisibilityConverter();

            Assert.Equal(expected, converter.Convert(style, typeof(Visibility), parameter, null));
        }

        /// <summary>
        /// Each row expects the leading type prefix to be removed, along with a dash before it, as
        /// in "-BMPphoto".
        /// </summary>
        [Theory]
        [InlineData("ICOlogo", "logo")]
        [InlineData("-BMPphoto", "photo")]
        [InlineData("TIFscan", "scan")]
        [InlineData("PSDlayers", "layers")]
        public void TreeItemNameIsShownWithoutItsPrefix(string name, string expected)
        {
            var converter = new TreeViewItemConverter();

            Assert.Equal(expected, converter.Convert(name, typeof(string), "ImageName", null));
        }
    }
}
