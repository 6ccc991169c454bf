/*
 * Checks that ConvertersInstaceList hands out one cached converter per name, reachable through
 * both namespaces. A name that matches no value converter gives null. The menu converter also
 * strips the two-character marker from a page title.
 */
using TeldeRex.Controls.Converters;
using TeldeRex.Converters;
using Xunit;

namespace Controls.Tests
{
    public class ConvertersInstaceListTests
    {
        [Fact]
        public void Returns_one_shared_instance_of_the_converter_named()
        {
            var converter = ConvertersInstaceList.GetConverterInstance("IPadMenuConverter");

            Assert.IsType<IPadMenuConverter>(converter);
            Assert.Same(converter, ConvertersInstaceList.GetConverterInstance("IPadMenuConverter"));
            // Reaching the list through ConverterHelper gives the same instance, so both paths
            // share one cache.
            Assert.Same(converter, TeldeRex.Converters.ConverterHelper.ConvertersInstaceList.GetConverterInstance("IPadMenuConverter"));
            // ColorConversion.ColorConverter shares the name but is no value converter.
            Assert.Null(ConvertersInstaceList.GetConverterInstance("ColorConverter"));
        }

        [Fact]
        public void Page_title_is_shown_without_its_bracket_zero_or_bracket_plus_marker()
        {
            var converter = (IPadMenuConverter)ConvertersInstaceList.GetConverterInstance("IPadMenuConverter");

            // With the "PageNameBlock" parameter, the first two characters are dropped: "(0Home"
            // becomes "Home".
            Assert.Equal("Home", converter.Convert("(0Home", typeof(string), "PageNameBlock", null));
            Assert.Equal("Mail", converter.Convert("(+Mail", typeof(string), "PageNameBlock", null));
        }
    }
}
