/*
 * Converts a date chooser mockup element into a DatePicker. It applies state, then the decoded
 * text as the Name, then back color from "color" and "backgroundAlpha".
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::DateChooser")]
    public class DatePickerConvertStrategy : StateControlConvertStrategy<TeldeRex.ObjectModel.DatePicker>
    {
        #region Methods

        public override BaseElement Generate(XElement element)
        {
            var dateChooser = base.Generate(element) as TeldeRex.ObjectModel.DatePicker;
            if (dateChooser == null)
            {
                return null;
            }

            SetState(dateChooser);
            SetText(dateChooser);
            SetBackColor(dateChooser);

            return dateChooser;
        }

        #endregion
    }
}
