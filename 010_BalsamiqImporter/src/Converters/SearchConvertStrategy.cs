/*
 * Converts a SearchBox control into a Search element and applies the inherited text setter after
 * the base conversion.
 */
using System.Windows.Browser;
using System.Xml.Linq;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("com.balsamiq.mockups::SearchBox")]
    public class SearchConvertStrategy : BaseConvertStrategy<Search>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as Search;
            if (result == null)
            {
                return null;
            }
            SetText(result);
            return result;
        }
    }
}
