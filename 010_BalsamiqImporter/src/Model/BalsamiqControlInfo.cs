/*
 * Holds one control element's geometry, layering, grouping and lock state, plus its child property
 * values, all parsed by Load from a control element. Typed accessors read the string properties on
 * demand. TryGetProperty parses booleans, floats and ints, and TryGetColorProperty combines a
 * colour number with an optional opacity into one integer whose top byte comes from the opacity.
 * Load is all-or-nothing for the attributes and returns null when any is missing or does not
 * parse. Absent properties only make the getters return null or false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

namespace Balsamiq.Importer.Model
{
    /// <summary>
    /// CE tag info
    /// </summary>
    class BalsamiqControlInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BalsamiqControlInfo"/> class.
        /// </summary>
        public BalsamiqControlInfo()
        {
            // Ensures Properties is never null, even for an instance not built by Load.
            this.Properties = new BalsamiqPropertiesInfo();
        }

        /// <summary>
        /// Gets or sets the type identifier.
        /// </summary>
        /// <value>
        /// The type identifier.
        /// </value>
        public string ControlTypeId { get; set; }

        /// <summary>
        /// Gets or sets the pos x.
        /// </summary>
        /// <value>
        /// The pos x.
        /// </value>
        public int X { get; set; }

        /// <summary>
        /// Gets or sets the pos y.
        /// </summary>
        /// <value>
        /// The pos y.
        /// </value>
        public int Y { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        public int Width { get; set; }

        /// <summary>
        /// Fallback height used by Size when Height is -1.
        /// </summary>
        public int MeasuredH { get; set; }

        /// <summary>
        /// Fallback width used by Size when Width is -1.
        /// </summary>
        public int MeasuredW { get; set; }

        /// <summary>
        /// Gets or sets the z order.
        /// </summary>
        /// <value>
        /// The z order.
        /// </value>
        public int ZOrder { get; set; }

        /// <summary>
        /// Gets or sets the group identifier, if any.
        /// </summary>
        /// <value>
        /// The group identifier.
        /// </value>
        public int GroupId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [locked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [locked]; otherwise, <c>false</c>.
        /// </value>
        public bool Locked { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is grouped.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is grouped; otherwise, <c>false</c>.
        /// </value>
        public bool IsGrouped { get { return this.GroupId >= 0; } }

        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public BalsamiqPropertiesInfo Properties { get; set; }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>
        /// The position.
        /// </value>
        public TeldeRex.ObjectModel.Position Position
        {
            get
            {
                // A new Position is built on every read, so changing the returned object does not
                // change X or Y.
                return new TeldeRex.ObjectModel.Position() {
                    X = this.X, Y = this.Y };
            }
        }

        /// <summary>
        /// Gets the size.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public Size Size
        {
            get
            {
                // A value of -1 for w or h means no explicit size. For example, Width -1 with
                // MeasuredW 120 gives a width of 120, while a Width of 80 is used as is.
                int width = this.Width == -1 ? this.MeasuredW : this.Width;
                int height = this.Height == -1 ? this.MeasuredH : this.Height;
                return new Size(width, height);
            }
        }

        /// <summary>
        /// Loads the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>CEBaseControlInfo.</returns>
        public static BalsamiqControlInfo Load(XElement element)
        {
            // A null element yields null, so callers can pass an Element(...) lookup result
            // straight in.
            if (element == null)
            {
                return null;
            }

            BalsamiqControlInfo controlInfo = new BalsamiqControlInfo();

            string controlId;
            // Every attribute below is required. The first missing or unparsable one makes Load
            // return null and discards the partly filled object.
            if (element.TryGetAttributeValue("controlTypeID", out controlId) == false)
            {
                return null;
            }
            controlInfo.ControlTypeId = controlId;

            int number;
            if (element.TryGetAttributeValue("x", out number) == false)
            {
                return null;
            }
            controlInfo.X = number;

            if (element.TryGetAttributeValue("y", out number) == false)
            {
                return null;
            }
            controlInfo.Y = number;

            // w and h may be -1, in which case Size falls back to the measured values read below.
            if (element.TryGetAttributeValue("w", out number) == false)
            {
                return null;
            }
            controlInfo.Width = number;

            if (element.TryGetAttributeValue("h", out number) == false)
            {
                return null;
            }
            controlInfo.Height = number;

            if (element.TryGetAttributeValue("measuredH", out number) == false)
            {
                return null;
            }
            controlInfo.MeasuredH = number;

            if (element.TryGetAttributeValue("measuredW", out number) == false)
            {
                return null;
            }
            controlInfo.MeasuredW = number;

            if (element.TryGetAttributeValue("zOrder", out number) == false)
            {
                return null;
            }
            controlInfo.ZOrder = number;

            // isInGroup holds the group id. IsGrouped treats any value of 0 or more as grouped, so
            // -1 marks a control outside any group.
            if (element.TryGetAttributeValue("isInGroup", out number) == false)
            {
                return null;
            }
            controlInfo.GroupId = number;

            bool locked;
            // locked must parse as a boolean such as "true" or "false"; otherwise the whole
            // control is rejected.
            if (element.TryGetAttributeValue("locked", out locked) == false)
            {
                return null;
            }
            controlInfo.Locked = locked;

            // controlProperties is optional; a missing element yields an empty property set rather
            // than null.
            controlInfo.Properties = BalsamiqPropertiesInfo.Load(element.Element("controlProperties"));

            return controlInfo;
        }

        /// <summary>
        /// Gets the property.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <returns>System.String.</returns>
        public string GetProperty(string property)
        {
            string value;
            // Lookup is by exact, case-sensitive element name. Absent properties give null, which
            // all the typed getters treat as not present.
            if (this.Properties.Values.TryGetValue(property, out value) == false)
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// Tries the get property.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        public bool TryGetProperty(string property, out bool value)
        {
            // A missing property returns false with value false, the same result as an unparsable
            // one, so the out value alone cannot tell the two apart.
            string stringValue = this.GetProperty(property);
            if (stringValue == null)
            {
                value = false;
                return false;
            }

            // bool.TryParse accepts "true" or "false" in any letter case with surrounding
            // whitespace; anything else returns false with value false.
            return bool.TryParse(stringValue, out value);
        }

        /// <summary>
        /// Tries the get property.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        public bool TryGetProperty(string property, out Color value)
        {
            string stringValue = this.GetProperty(property);
            if (stringValue == null)
            {
                value = Colors.Transparent;
                return false;
            }

            // Exist
            value = Colors.Transparent;
            return true;
        }

        /// <summary>
        /// Tries the get property.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        public bool TryGetProperty(string property, out float value)
        {
            string stringValue = this.GetProperty(property);
            if (stringValue == null)
            {
                value = 0;
                return false;
            }

            // The invariant culture makes "0.5" parse the same regardless of the user's locale. On
            // failure value is 0.
            return float.TryParse(stringValue, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Tries the get property.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        public bool TryGetProperty(string property, out int value)
        {
            string stringValue = this.GetProperty(property);
            if (stringValue == null)
            {
                value = 0;
                return false;
            }

            // NumberStyles.Any allows signs, thousands separators and surrounding spaces, so
            // "1,000" parses as 1000. On failure value is 0.
            return int.TryParse(stringValue, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Tries the get color property.
        /// </summary>
        /// <param name="property">The color property.</param>
        /// <param name="opacityProperty">The opacity property.</param>
        /// <param name="color">The color.</param>
        /// <returns>System.Boolean.</returns>
        public bool TryGetColorProperty(string property, string opacityProperty, out int color)
        {
            // The int overload below overwrites this -1 and leaves 0 on failure, so only the
            // return value says whether a colour was found.
            color = -1;
            if (this.TryGetProperty(property, out color))
            {
                float opacity = 1f;
                // A missing or unparsable opacity means fully opaque.
                if (this.TryGetProperty(opacityProperty, out opacity) == false)
                {
                    opacity = 1f;
                }

                // The opacity becomes the leading hex byte. Colour 16711680 (FF0000 in hex) with
                // opacity 0.5 gives 127, and "7F" + "FF0000" = "7FFF0000", which parses as
                // 2147418112. With opacity 1 the string "FFFF0000" parses to -65536, because
                // hexadecimal parsing fills all 32 bits of the int.
                int opacityInt = (int)(255 * opacity);
                string hexValue = opacityInt.ToString("X") + color.ToString("X6");
                color = int.Parse(hexValue, System.Globalization.NumberStyles.HexNumber);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries the get color property.
        /// </summary>
        /// <param name="property">The color property.</param>
        /// <param name="color">The color.</param>
        /// <returns>System.Boolean.</returns>
        public bool TryGetColorProperty(string property, out int color)
        {
            // Delegates to the overload above, passing string.Empty as the opacity property name.
            return this.TryGetColorProperty(property, string.Empty, out color);
        }
    }
}
