/*
 * Decodes tree item names that carry leading "-" and "+" markers and a three-letter type prefix,
 * returning a different view value depending on the converter parameter. "FolderMargin" gives an
 * indent margin, "ImageName" gives the bare display name, and a numeric parameter above 1 gives a
 * Visibility that is shown only when the item's prefix matches that number. DeleteHelpSymbos is
 * the marker-stripping step shared by the name and visibility paths, and ConvertBack is a one-way
 * stub.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Globalization;

namespace TeldeRex.Converters
{
    public class TreeViewItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string name = value.ToString();

            if (parameter.ToString().Equals("FolderMargin"))
            {
                // Indent starts at 20 and grows per marker: each "-" consumes one character and
                // adds 30, each "+" consumes itself plus the next character and adds 60. For
                // example, "-+xFile" goes to 50 with "+xFile" left, then to 110 with "File" left.
                int Margin = 20;
                while (name.StartsWith("-") || name.StartsWith("+"))
                {
                    if (name.StartsWith("-"))
                    {
                        name = name.Remove(0, 1);
                        Margin = Margin + 30;
                    }
                    else
                    {
                        name = name.Remove(0, 2);
                        Margin = Margin + 60;

                    }
                }
                // Yields a string such as "110,0,0,0", which the WPF Thickness conversion reads as
                // left margin 110 and zero on the other sides.
                return Margin.ToString() + ",0,0,0";
            }

            if (parameter.ToString().Equals("ImageName"))
            {
                // Markers are stripped first so that the type prefix checks see the type code at
                // the start.
                name = DeleteHelpSymbos(name);

                if (name.StartsWith("ICO"))
                {
                    // ICO, BMP, TIF, PSD, TBG, ROB and WIN each drop all three characters.
                    name = name.Remove(0, 3);

                }
                else if (name.StartsWith("BMP"))
                {
                    name = name.Remove(0, 3);

                }
                else if (name.StartsWith("TIF"))
                {

                    name = name.Remove(0, 3);
                }
                else if (name.StartsWith("PSD"))
                {
                    name = name.Remove(0, 3);
                }
                else if (name.StartsWith("TBG"))
                {
                    name = name.Remove(0, 3);
                }
                else if (name.StartsWith("ROB"))
                {
                    name = name.Remove(0, 3);
                }
                else if (name.StartsWith("WIN"))
                {
                    name = name.Remove(0, 3);
                }

                else if (name.StartsWith("-"))
                {
                    name = name.Remove(0, 1);
                }
                else if (name.StartsWith("+"))
                {
                    name = name.Remove(0, 1);
                }
                else if (name.StartsWith("\\"))
                {
                    name = name.Remove(0, 1);
                }
                // A second strip removes markers that followed the type code: "-BMP-pic" becomes
                // "BMP-pic", then "-pic", then "pic".
                name = DeleteHelpSymbos(name);

                return name;

            }
            else
            {
                // Any parameter other than the two keywords is read as a numeric type ID.
                int ID = System.Convert.ToInt32(parameter);

                // IDs of 1 or less skip this block and end in null.
                if (ID > 1)
                {
                    name = DeleteHelpSymbos(name);
                    // ICO items are collapsed no matter which ID asks.
                    if (name.StartsWith("ICO"))
                    {
                        return Visibility.Collapsed;
                    }
                    else if (name.StartsWith("BMP") && ID == 2)
                    {
                        return Visibility.Visible;
                    }
                    else if (name.StartsWith("TIF") && ID == 3)
                    {
                        return Visibility.Visible;
                    }
                    else if (name.StartsWith("PSD") && ID == 4)
                    {
                        return Visibility.Visible;
                    }
                    else if (name.StartsWith("TBG") && ID == 5)
                    {
                        return Visibility.Visible;
                    }
                    else if (name.StartsWith("ROB") && ID == 6)
                    {
                        return Visibility.Visible;

                    }
                    else if (name.StartsWith("WIN") && ID == 7)
                    {
                        return Visibility.Visible;
                    }
                    else if (name.StartsWith("WBP") && ID == 8)
                    {
                        return Visibility.Visible;

                    }
                    else if (name.StartsWith("TTF") && ID == 9)
                    {
                        return Visibility.Visible;
                    }
                    else if (name.StartsWith("XML") && ID == 10)
                    {
                        return Visibility.Visible;

                    }

                    else
                    {
                        // IDs above 10 and names whose prefix does not fit the ID are collapsed.
                        return Visibility.Collapsed;
                    }


                }
            }
            return null;
        }


        /// <summary>
        /// Removes leading markers using the same widths as the margin loop, one character per "-"
        /// and two per "+"; an empty or unmarked name comes back unchanged.
        /// </summary>
        private static string DeleteHelpSymbos(string name)
        {
            while (name.StartsWith("-") || name.StartsWith("+"))
            {
                if (name.StartsWith("-"))
                {
                    name = name.Remove(0, 1);
                }
                else
                {
                    name = name.Remove(0, 2);
                }
            }
            return name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
