/*
 * Converts TextInput controls using the state-aware base converter, applying text, font, colour
 * and state in that order. When the base returns nothing of type TextInput, null is returned and
 * the control is skipped with a warning.
 */
using TeldeRex.ObjectModel;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// TextInput Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::TextInput")]
    public class TextInputConvertStrategy : StateControlConvertStrategy<TextInput>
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
            TextInput textInput = base.Generate(element) as TextInput;
            if (textInput == null)
            {
                return null;
            }

            this.SetText(textInput);
            this.SetFont(textInput);
            this.SetColor(textInput);
            this.SetState(textInput);
            return textInput;
        }
    }
}
