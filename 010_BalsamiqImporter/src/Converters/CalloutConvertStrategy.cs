/*
 * Converts a callout mockup element. It sets a fixed default back color, which the element's
 * "color" property replaces when present, and then applies the decoded text as the Name.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::CallOut")]
    public class CalloutConvertStrategy : ColorConvertStrategy<TeldeRex.ObjectModel.Callout>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var callout = base.Generate(element) as TeldeRex.ObjectModel.Callout;

            if (callout == null)
            {
                return null;
            }

            // This default has to come before SetBackColor, which only writes when "color" is
            // found.
            callout.BackColor = -1317401;
            SetBackColor(callout);
            SetText(callout);

            return callout;
        }

        #endregion
    }
}
