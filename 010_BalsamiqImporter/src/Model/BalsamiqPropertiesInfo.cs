/*
 * Collects a control's property child elements into a dictionary from local element name to text
 * content.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Balsamiq.Importer.Model
{
    class BalsamiqPropertiesInfo
    {
        public BalsamiqPropertiesInfo()
        {
            this.Values = new Dictionary<string, string>();
        }
                
        public Dictionary<string, string> Values { get; set; }

        public static BalsamiqPropertiesInfo Load(XElement element)
        {
            BalsamiqPropertiesInfo properties = new BalsamiqPropertiesInfo();
            if (element == null)
            {
                // A missing controlProperties element gives an empty set, never null.
                return properties;
            }

            foreach (XElement property in element.Elements())
            {
                // Dictionary.Add throws ArgumentException if two children share a local name.
                // Value concatenates all text nested in the child.
                properties.Values.Add(property.Name.LocalName, property.Value);
            }

            return properties;
        }
    }
}
