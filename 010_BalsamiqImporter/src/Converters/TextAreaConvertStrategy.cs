/*
 * Converts TextArea controls through the container converter, then copies the text and scroll bar
 * settings. A null or non-TextArea base result gives null, so the importer logs the control as
 * unconvertible.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Text Area Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::TextArea")]
    public class TextAreaConvertStrategy : ContainerConvertStrategy<TextArea>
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
            TextArea textArea = base.Generate(element) as TextArea;
            if (textArea == null)
            {
                return null;
            }

            this.SetText(textArea);
            this.SetScrollBars(textArea);
            return textArea;
        }
    }
}
