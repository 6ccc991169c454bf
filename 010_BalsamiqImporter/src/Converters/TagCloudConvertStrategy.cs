/*
 * Converts a TagCloud control whose only copied property is its word list, taken from the
 * URL-encoded text property with colour markup stripped.
 */
using TeldeRex.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows.Browser;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    /// <summary>
    /// Tag Cloud Convert Strategy
    /// </summary>
    [BalsamiqControl("com.balsamiq.mockups::TagCloud")]
    public class TagCloudConvertStrategy : BaseConvertStrategy<TagCloud>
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
            TagCloud tagCloud = base.Generate(element) as TagCloud;
            if (tagCloud == null)
            {
                return null;
            }

            this.SetText(tagCloud);
            return tagCloud;
        }

        /// <summary>
        /// Sets the text.
        /// </summary>
        /// <param name="control">The tag cloud.</param>
        protected override void SetText(TagCloud control)
        {
            string text = this.ControlInfo.GetProperty("text");
            if (text == null)
            {
                // A missing text property leaves Words as the created control had it.
                return;
            }

            // UrlDecode also turns '+' into a space.
            string unEncoded = HttpUtility.UrlDecode(text);
            string splited = Regex.Replace(unEncoded, @"{color}", string.Empty);
            // This second pass removes opening markers that have arguments. For example,
            // "{color:red}big{color} small" loses "{color}" in the first pass and "{color:red}"
            // here, giving "big small". The lazy .*? stops at the first closing brace.
            string reponse = Regex.Replace(splited, @"{color(.*?)}", string.Empty);

            control.Words = reponse;
        }
    }
}
