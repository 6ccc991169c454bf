/*
 * Converts an accordion mockup element: the base step builds the control from the shared control
 * data, and then the URL-decoded "text" property, when present, replaces its Name.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::Accordion")]
    public class AccordionConvertStrategy : BaseConvertStrategy<TeldeRex.ObjectModel.Accordion>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            // A null here means the element, its control data or MockupInfo was missing, so
            // nothing is built.
            var accordion = base.Generate(element) as TeldeRex.ObjectModel.Accordion;

            if (accordion == null)
            {
                return null;
            }

            SetText(accordion);

            return accordion;
        }

        #endregion
    }
}
