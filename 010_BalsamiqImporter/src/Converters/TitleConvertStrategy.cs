/*
 * Maps Title controls onto a Label tagged with ControlType "Title". The fixed colour and a font
 * size of 40 are set before SetFont and SetColor run, so any values those calls assign override
 * these defaults.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Title Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::Title")]
    public class TitleConvertStrategy : UIControlConvertStrategy<Label>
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
            Label title = base.Generate(element) as Label;
            if (title == null)
            {
                return null;
            }
            
            title.ControlType = "Title";
            title.Color = -16777216;

            title.FontSize = 40;
            this.SetText(title);
            this.SetFont(title);
            this.SetColor(title);
            return title;
        }
    }
}
