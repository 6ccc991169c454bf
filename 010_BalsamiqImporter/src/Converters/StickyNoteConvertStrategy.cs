/*
 * Converts a StickyNote control: after the base converter builds the element, background colour,
 * text and font are applied from the control's properties. A null or differently typed base result
 * gives null, which the importer records as a conversion warning.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// StickyNote Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::StickyNote")]
    public class StickyNoteConvertStrategy : UIControlConvertStrategy<StickyNote>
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
            StickyNote stickyNote = base.Generate(element) as StickyNote;
            if (stickyNote == null)
            {
                return null;
            }

            this.SetBackColor(stickyNote);
            this.SetText(stickyNote);
            this.SetFont(stickyNote);

            return stickyNote;
        }
    }
}
