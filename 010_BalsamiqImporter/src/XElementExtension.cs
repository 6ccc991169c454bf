/*
 * Adds Try-style attribute readers to XElement for string, int and bool values. The model loaders
 * use them to reject elements with missing or malformed attributes. Each returns false when the
 * attribute is absent and sets the out value to null, 0 or false.
 */
using System.Xml.Linq;

namespace Balsamiq.Importer
{
    /// <summary>
    /// XElement helper class
    /// </summary>
    public static class XElementExtension
    {
        /// <summary>
        /// Tries the get attribute value.
        /// </summary>
        /// <param name="elelemnt">The elelemnt.</param>
        /// <param name="xName">Name of the x.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        public static bool TryGetAttributeValue(this XElement elelemnt, string xName, out string value)
        {
            // The string name converts to an XName with no namespace, so only unqualified
            // attributes match.
            XAttribute attribute = elelemnt.Attribute(xName);
            if (attribute == null)
            {
                value = null;
                return false;
            }

            // Any present attribute succeeds, even one with an empty value.
            value = attribute.Value;
            return true;
        }

        /// <summary>
        /// Tries the get attribute value.
        /// </summary>
        /// <param name="elelemnt">The elelemnt.</param>
        /// <param name="xName">Name of the x.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        public static bool TryGetAttributeValue(this XElement elelemnt, string xName, out int value)
        {
            XAttribute attribute = elelemnt.Attribute(xName);
            if (attribute == null)
            {
                value = 0;
                return false;
            }

            // int.TryParse here uses the current culture and integer style only, so "12" and "-1"
            // succeed while "12.0" fails and leaves 0.
            return int.TryParse(attribute.Value, out value);
        }

        /// <summary>
        /// Tries the get attribute value.
        /// </summary>
        /// <param name="elelemnt">The elelemnt.</param>
        /// <param name="xName">Name of the x.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        public static bool TryGetAttributeValue(this XElement elelemnt, string xName, out bool value)
        {
            XAttribute attribute = elelemnt.Attribute(xName);
            if (attribute == null)
            {
                value = false;
                return false;
            }

            // bool.TryParse accepts "true" or "false" case-insensitively; values like "1" or "yes"
            // fail and leave false.
            return bool.TryParse(attribute.Value, out value);
        }
    }
}
