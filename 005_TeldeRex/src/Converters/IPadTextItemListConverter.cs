/*
 * Formats space-separated item-list text for display, chosen by the converter parameter.
 * "IpadItemListState" drops the final word, and "IPadListButton" turns that final word, read as a
 * page count, into a "Pg 1/N" label. An unmatched parameter returns an empty string, and
 * ConvertBack always returns null.
 */
using System;
using System.Windows.Data;

namespace TeldeRex.Converters
{
    public class IPadTextItemListConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            string resultText = "";
            if (parameter.ToString().Equals("IpadItemListState"))
            {
                resultText = "";
                // The value must hold at least two space-separated words, because the element at
                // Length - 2 is always read.
                string[] StringItems = value.ToString().Split(' ');

                // All words except the last two are joined with trailing spaces, and then the
                // second-to-last word is added. For example, "Open item list 3" gives "Open item
                // list".
                for (int i = 0; i < StringItems.Length - 2; i++)
                {
                    resultText = resultText + StringItems[i] + " ";
                }
                resultText = resultText + StringItems[StringItems.Length - 2];

            }
            else if (parameter.ToString().Equals("IPadListButton"))
            {
                string[] StringItems = value.ToString().Split(' ');
                // Convert.ToInt32 parses the last word, so a non-numeric final word throws instead
                // of returning text.
                int noPages = System.Convert.ToInt32(StringItems[StringItems.Length - 1]);
                // The first page number shown is always 1. Counts from 1 to 15 give "Pg 1/N", and
                // any other count leaves the empty string.
                switch (noPages)
                {
                    case 1:
                        resultText = "Pg 1/1";
                        break;
                    case 2:
                        resultText = "Pg 1/2";
                        break;
                    case 3:
                        resultText = "Pg 1/3";
                        break;
                    case 4:
                        resultText = "Pg 1/4";
                        break;
                    case 5:
                        resultText = "Pg 1/5";
                        break;
                    case 6:
                        resultText = "Pg 1/6";
                        break;
                    case 7:
                        resultText = "Pg 1/7";
                        break;
                    case 8:
                        resultText = "Pg 1/8";
                        break;
                    case 9:
                        resultText = "Pg 1/9";
                        break;
                    case 10:
                        resultText = "Pg 1/10";
                        break;
                    case 11:
                        resultText = "Pg 1/11";
                        break;
                    case 12:
                        resultText = "Pg 1/12";
                        break;
                    case 13:
                        resultText = "Pg 1/13";
                        break;
                    case 14:
                        resultText = "Pg 1/14";
                        break;
                    case 15:
                        resultText = "Pg 1/15";
                        break;

                }
            }

            return resultText;
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
