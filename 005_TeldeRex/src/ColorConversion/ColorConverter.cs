/*
 * Converts between WPF colors and hue, HSV and CMYK forms. HueToColor maps an integer hue position
 * to a fully saturated color. ComputeSaturationAndValue and ColorToHsv derive HSV figures from
 * RGB. HsvToColor and CmykToColor build colors back, and the RGB-producing paths also fill CMYK
 * ratios through the private RgbToCmyk. Results come back through ref parameters as well as return
 * values, so callers pass variables that receive the channel values. The hue scales differ:
 * HueToColor uses 0 to 1529 steps, ComputeSaturationAndValue a 0 to 1 fraction, and HsvToColor and
 * ColorToHsv use degrees.
 */
namespace ColorConversion
{
    using System;
    using System.Windows.Media;

    internal class ColorConverter
    {
        /// <summary>
        /// Channel values divided by 255, giving fractions from 0 to 1 while ColorToHsv works.
        /// </summary>
        public struct NormalizedRgb
        {
            public double Red;

            public double Green;

            public double Blue;
        }

        /// <summary>
        /// As ColorToHsv fills it, hue is in degrees from 0 up to 360, and saturation and value are
        /// fractions from 0 to 1.
        /// </summary>
        public struct HsvColor
        {
            public double Hue;

            public double Saturation;

            public double Value;
        }

        const byte MinComponent = 0;
        const byte MaxComponent = 255;
        const double MaxComponentValue = 255.0;
        
        #region HSV/RGB conversion methods

        /// <summary>
        /// Walks the edge of the RGB cube in six runs of 255 steps. The quotient picks the run and
        /// the remainder ramps one channel up or down. For hue 300 the run is 1 and the ramp 45,
        /// giving (210, 255, 0). Hues from 1530 upward fall through to black.
        /// </summary>
        public Color HueToColor(int hue)
        {
            byte ramp = (byte)(hue % 255), inverseRamp = (byte)(255 - ramp), alpha = 255;

            switch (hue / 255)
            {             
                case 0: return Color.FromArgb(alpha, 255, ramp, 0);
                case 1: return Color.FromArgb(alpha, inverseRamp, 255, 0);
                case 2: return Color.FromArgb(alpha, 0, 255, ramp);
                case 3: return Color.FromArgb(alpha, 0, inverseRamp, 255);
                case 4: return Color.FromArgb(alpha, ramp, 0, 255);
                case 5: return Color.FromArgb(alpha, 255, 0, inverseRamp);
            }
            
            return Colors.Black;
        }

        /// <summary>
        /// Writes two lowercase hex digits per channel and drops alpha, so (255, 128, 0) becomes
        /// "#ff8000".
        /// </summary>
        public string ColorToRgbString(Color color)
        {
            return String.Format("#{0}{1}{2}", color.R.ToString("x2"), color.G.ToString("x2"), color.B.ToString("x2"));
        }

        /// <summary>
        /// Channels are cast to byte, so they are expected in 0 to 255. The returned color is
        /// always opaque, and the CMYK ratios come back through the refs.
        /// </summary>
        public Color ColorFromRgbWithRatios(int alpha, int red, int green, int blue, 
                                 ref double cyan, ref double magenta, 
                                 ref double yellow, ref double black)
        {
            RgbToCmyk(MaxComponent, red, green, blue, ref cyan, ref magenta, ref yellow, ref black);
            return Color.FromArgb(MaxComponent, (byte)red, (byte)green, (byte)blue);
        }

        /// <summary>
        /// Expects hue as a fraction from 0 to 1, and 1 or more wraps to 0. The sector decides
        /// which channels are taken as the largest and the smallest. Value is the largest over 255,
        /// and saturation is 1 minus the smallest over the largest. For hue 0.1 the sector is 0,
        /// and with red 200 and blue 50, value is about 0.784 and saturation 0.75. When value is 0,
        /// saturation keeps whatever the caller passed in.
        /// </summary>
        public void ComputeSaturationAndValue(float hue, int red, int green, int blue, 
                                ref double saturation, ref double value)
        {
            // The color wheel consists of 6 sectors.
            // Figure out which sector we're in.
            if (hue >= 1.0f)
                hue = 0.0f;

            hue = 6.0f * hue;
            int sector = (int)Math.Floor(hue);

            // calculate the intermediate R, G, B color values
            int minValue = 0;
            int maxValue = 0;

            int region = sector;
            // A sector outside 0 to 5, as from a negative hue, matches no case and leaves both at
            // 0, so value comes out 0.
            switch (region)
            {
                case (0): maxValue = red; minValue = blue; break;  //inc green
                case (1): maxValue = green; minValue = blue; break;  //dec red
                case (2): minValue = red; maxValue = green; break;  //inc blue
                case (3): minValue = red; maxValue = blue; break;  //dec green
                case (4): minValue = green; maxValue = blue; break;  //inc red
                case (5): maxValue = red; minValue = green; break;  //dec blue
            }

            value = maxValue / MaxComponentValue;

            if (value != 0)
                saturation = (1.0 - (minValue / (MaxComponentValue * value)));
        }

        /// <summary>
        /// Hue is in degrees; saturation and value are fractions from 0 to 1. The colored branch
        /// writes the channel and CMYK refs, and the gray branch touches none of them.
        /// </summary>
        public Color HsvToColor(float hue, float saturation, float value, 
                                 ref int red, ref int green, ref int blue, 
                                 ref double cyan, ref double magenta, ref double yellow, ref double black)
        {
            // scale the hue to a value between 0.0-1.0
            hue /= 360.0f;

            if (saturation > 0)      // Color
            {
                // The color wheel consists of 6 sectors.
                // Figure out which sector we're in.
                if (hue >= 1.0f)
                    hue = 0.0f;

                hue = 6.0f * hue;
                // Example: hue 30 with full saturation and value scales to 0.5, so the sector is 0
                // and the fraction 0.5.
                int sector = (int)Math.Floor(hue);

                // calculate temporary vars
                byte low = (byte)Math.Round(MaxComponent * value * (1d - saturation));
                // Falling and rising move between low and high across the sector. In that example
                // low is 0 and high 255. Both ramps give 127.5, which Math.Round takes to the even
                // 128, yielding (255, 128, 0).
                byte falling = (byte)Math.Round(MaxComponent * value * (1d - saturation * (hue - sector)));
                byte rising = (byte)Math.Round(MaxComponent * value * (1d - saturation * (1d - (hue - sector))));
                byte high = (byte)Math.Round(MaxComponent * value);

                // assign temporary vars based on color cone region
                int region = sector;
                switch (region)
                {
                    case (0): red = high; green = rising; blue = low; break;
                    case (1): red = falling; green = high; blue = low; break;
                    case (2): red = low; green = high; blue = rising; break;
                    case (3): red = low; green = falling; blue = high; break;
                    case (4): red = rising; green = low; blue = high; break;
                    case (5): red = high; green = low; blue = falling; break;

                    // Reached for a negative hue, whose sector is below 0.
                    default: red = 0; green = 0; blue = 0; break;
                }

                RgbToCmyk(MaxComponent, red, green, blue, ref cyan, ref magenta, ref yellow, ref black);

                return Color.FromArgb(MaxComponent, (byte)red, (byte)green, (byte)blue);

            }
            else          // White, etc.
            {
                // Gray scales value by truncation, not rounding, so 0.5 gives 127 rather than 128.
                byte gray = (byte)(value * MaxComponent);
                return Color.FromArgb(MaxComponent, gray, gray, gray);
            }

        }

        #region CMYK Conversions

        /// <summary>
        /// For (255, 128, 0) black is 0, cyan 0, magenta about 0.498 and yellow 1. For (0, 0, 0)
        /// black is 1 and cyan, magenta and yellow are 0.
        /// </summary>
        private void RgbToCmyk(byte alpha, int red, int green, int blue,
                                 ref double cyan, ref double magenta, ref double yellow, ref double black)
        {
            double redRatio = 0, greenRatio = 0, blueRatio = 0;
            redRatio = red / MaxComponentValue;
            greenRatio = green / MaxComponentValue;
            blueRatio = blue / MaxComponentValue;
            double maxRatio = Math.Max(redRatio, Math.Max(greenRatio, blueRatio));

            black = 1 - maxRatio;
            // When every channel is 0, black is 1 and 1 - black is 0, so this return avoids
            // dividing by zero below.
            if (maxRatio == 0)
            {
                cyan = magenta = yellow = 0;
                return;
            }
            cyan = (1 - redRatio - black) / (1 - black);
            magenta = (1 - greenRatio - black) / (1 - black);
            yellow = (1 - blueRatio - black) / (1 - black);
        }

        /// <summary>
        /// Inverts RgbToCmyk by scaling 255 by the share of ink and of black that remains. The
        /// casts truncate. Cyan 0, magenta 0.498, yellow 1 and black 0 give green 255 × 0.502 =
        /// 128.01, so 128, and the color (255, 128, 0).
        /// </summary>
        internal Color CmykToColor(double cyan, double magenta, double yellow, double black,
                                   ref int red, ref int green, ref int blue)
        {
            red = (int)(MaxComponentValue * (1 - cyan) * (1 - black));
            green = (int)(MaxComponentValue * (1 - magenta) * (1 - black));
            blue = (int)(MaxComponentValue * (1 - yellow) * (1 - black));

            return Color.FromArgb(MaxComponent, (byte)red, (byte)green, (byte)blue);
        }

        #endregion


        /// <summary>
        /// Pure white and pure black are answered directly, and black gets saturation 1. For other
        /// colors, value is the largest channel over 255. The channels are then rescaled so the
        /// largest is 1 and the smallest 0, and the hue comes from which channel is largest. For
        /// (255, 128, 0), value is 1, saturation 1 and the rescaled green 0.502, so hue is 60 ×
        /// 0.502, about 30.1 degrees.
        /// </summary>
        public ColorConverter.HsvColor ColorToHsv(Color color) 
        {
            HsvColor hsv = new HsvColor();
            NormalizedRgb normColor = new NormalizedRgb();
            // Convert RGB to normalized values and get initial Max and Min
            // We don't care about Alpha
            if (color.R == 0xff && color.G == 0xff && color.B == 0xff)
            {
                hsv.Hue = 0;
                hsv.Value = 1;
                hsv.Saturation = 0;
                return hsv;
            }
            else if (color.R == 0 && color.G == 0 && color.B == 0)
            {
                hsv.Hue = 0;
                hsv.Value = 0;
                hsv.Saturation = 1;
                return hsv;
            }

            normColor.Red = color.R / MaxComponentValue;
            normColor.Green = color.G / MaxComponentValue;
            normColor.Blue = color.B / MaxComponentValue;
            double minColor = Min3(normColor.Red, normColor.Green, normColor.Blue);
            double maxColor = Max3(normColor.Red, normColor.Green, normColor.Blue);

            // Use maxColor as Brightness
            hsv.Value = maxColor;

            // Calculate Saturation from max/min RGB values
            // if the max R,G,B value is 0 then saturation is 0 also
            if (hsv.Value == 0)
            {
                hsv.Hue = hsv.Saturation = 0;
            }

            // Normalize values based on maxColor
            normColor.Red = normColor.Red / hsv.Value;
            normColor.Green = normColor.Green / hsv.Value;
            normColor.Blue = normColor.Blue / hsv.Value;

            // Calculate Saturation
            minColor = Min3(normColor.Red, normColor.Green, normColor.Blue);
            maxColor = Max3(normColor.Red, normColor.Green, normColor.Blue);

            hsv.Saturation = maxColor - minColor;
            if (hsv.Saturation == 0)
            {
                hsv.Hue = 0;
            }

            // normalize R,G, and B based on Sat
            normColor.Red = (normColor.Red - minColor) / (maxColor - minColor);
            normColor.Green = (normColor.Green - minColor) / (maxColor - minColor);
            normColor.Blue = (normColor.Blue - minColor) / (maxColor - minColor);

            // Figure out which sector of the Colorwheel we're in
            minColor = Min3(normColor.Red, normColor.Green, normColor.Blue);
            maxColor = Max3(normColor.Red, normColor.Green, normColor.Blue);

            // Each branch starts from the sector of the largest channel, 0, 120 or 240 degrees,
            // and adds 60 times the difference of the other two. A negative result in the red
            // sector wraps by adding 360.
            if (maxColor == normColor.Red)
            {
                hsv.Hue = 0.0 + 60 * (normColor.Green - normColor.Blue);
                if (hsv.Hue < 0)
                {
                    hsv.Hue = hsv.Hue + 360;
                }
            }
            else if (maxColor == normColor.Green)
            {
                hsv.Hue = 120.0 + 60 * (normColor.Blue - normColor.Red);
            }
            else
            {
                hsv.Hue = 240.0 + 60 * (normColor.Red - normColor.Green);
            }

            // Clean up potential bad values due to floating point inaccuracies
            if (Double.IsNaN(hsv.Hue))
                hsv.Hue = 0;
            if (Double.IsNaN(hsv.Value))
                hsv.Value = 1;
            if (Double.IsNaN(hsv.Saturation))
                hsv.Saturation = 0;

            return hsv;
        }

        /// <summary>
        /// Returns the largest of three values; on a tie it returns the earlier argument.
        /// </summary>
        private double Max3(double first, double second, double third)
        {
            if (second >= third)
            {
                if (first >= second)
                {
                    return first;
                }
                return second;
            }
            else
            {
                if (first >= third)
                {
                    return first;
                }
                return third;
            }
        }

        /// <summary>
        /// Returns the smallest of three values; on a tie it returns the earlier argument.
        /// </summary>
        private double Min3(double first, double second, double third)
        {
            if (second <= third)
            {
                if (first <= second)
                {
                    return first;
                }
                return second;
            }
            else
            {
                if (first <= third)
                {
                    return first;
                }
                return third;
            }
        }
        #endregion
    }
}
