/*
 * Maps SubTitle controls onto a Label tagged with ControlType "SubTitle". A fixed colour and a
 * font size of 24 are set first, so whatever SetFont and SetColor assign afterwards takes
 * precedence.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Sub Title Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::SubTitle")]
    public class SubTitleConvertStrategy : UIControlConvertStrategy<Label>
    {
        /// <summary>
        /// Generates the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>
        /// CEBaseControl.
        /// </returns>
        public override TeldeRex.ObjectModel.Base.BaseElement Generate(XElement element)
        {
            Label subTitle = base.Generate(element) as Label;
            if (subTitle == null)
            {
                return null;
            }

            // SubTitle and Title share the Label type; ControlType is what tells them apart.
            subTitle.ControlType = "SubTitle";
            subTitle.Color = -16777216;

            subTitle.FontSize = 24;
            this.SetText(subTitle);
            this.SetFont(subTitle);
            this.SetColor(subTitle);
            return subTitle;
        }
    }
}
