/*
 * Holds page-level values read from the root mockup element: the font face, which becomes the
 * Screen's font family, and the measured and mockup dimensions. Load returns null unless all five
 * attributes are present and the four sizes parse as integers. On null, BalsamiqImportStrategy
 * aborts the import; otherwise the same instance is handed to every converter as MockupInfo.
 */
using System.Xml.Linq;

namespace Balsamiq.Importer.Model
{
    /// <summary>
    /// CE page info
    /// </summary>
    public class BalsamiqMockupInfo
    {
        /// <summary>
        /// Gets or sets the font face.
        /// </summary>
        /// <value>
        /// The font face.
        /// </value>
        public string FontFace { get; set; }

        /// <summary>
        /// Gets or sets the measured w.
        /// </summary>
        /// <value>
        /// The measured w.
        /// </value>
        public int MeasuredW { get; set; }

        /// <summary>
        /// Gets or sets the measured h.
        /// </summary>
        /// <value>
        /// The measured h.
        /// </value>
        public int MeasuredH { get; set; }

        /// <summary>
        /// Gets or sets the width of the mockup.
        /// </summary>
        /// <value>
        /// The width of the mockup.
        /// </value>
        public int MockupW { get; set; }

        /// <summary>
        /// Gets or sets the height of the mockup.
        /// </summary>
        /// <value>
        /// The height of the mockup.
        /// </value>
        public int MockupH { get; set; }
       
        /// <summary>
        /// Loads the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>BalsamiqMockupInfo.</returns>
        public static BalsamiqMockupInfo Load(XElement element)
        {
            if (element == null)
            {
                return null;
            }

            BalsamiqMockupInfo mockupInfo = new BalsamiqMockupInfo();

            string stringValue;
            // fontFace must be present but may hold any string, including an empty one.
            if (element.TryGetAttributeValue("fontFace", out stringValue) == false)
            {
                return null;
            }
            mockupInfo.FontFace = stringValue;

            int number;
            // Parsing uses int.TryParse with the current culture. Any missing or non-integer size
            // rejects the whole mockup, so no partly filled object is ever returned.
            if (element.TryGetAttributeValue("measuredW", out number) == false)
            {
                return null;
            }
            mockupInfo.MeasuredW = number;

            if (element.TryGetAttributeValue("measuredH", out number) == false)
            {
                return null;
            }
            mockupInfo.MeasuredH = number;

            if (element.TryGetAttributeValue("mockupW", out number) == false)
            {
                return null;
            }
            mockupInfo.MockupW = number;

            if (element.TryGetAttributeValue("mockupH", out number) == false)
            {
                return null;
            }
            mockupInfo.MockupH = number;

            return mockupInfo;
        }
    }
}
