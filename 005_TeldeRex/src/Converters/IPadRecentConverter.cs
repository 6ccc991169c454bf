/*
 * Splits a carriage-return-separated list of recent pages into its entries, then filters, labels
 * or tests them according to the converter parameter. Each entry is classified by its leading
 * marker, such as "(0", "(+7" or "(+8". SplitPages is the single split step that every branch
 * shares, and ConvertBack always returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace TeldeRex.Converters
{
    public class IPadRecentConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            string sourceString = value.ToString();

            // An empty value still splits into one empty entry, so the array is never empty.
            string[] recentPagesString = SplitPages(sourceString);

            if (parameter.ToString().Equals("RecentPage"))
            {
                recentPagesString = SplitPages(sourceString);

                List<string> resultList = new List<string>();
                // With only one entry, the raw string array is returned unfiltered, so the binding
                // receives a string[] rather than a List<string>.
                if (recentPagesString.Length > 1)
                    resultList.AddRange(recentPagesString.Where(c => !c.StartsWith("(0") && !c.StartsWith("(+")));
                else
                    return recentPagesString;

                return resultList;
            }
            else if (parameter.ToString().Equals("RecentPage2"))
            {
                List<string> resultList = new List<string>();
                if (recentPagesString.Length > 1)
                    resultList.AddRange(recentPagesString.Where(c => c.StartsWith("(0")));
                else
                    return recentPagesString;

                return resultList;
            }
            else if (parameter.ToString().Equals("RecentLabel"))
            {
                recentPagesString = SplitPages(sourceString);
                // Only the first entry starting with "(" produces a label, and later bracketed
                // entries are ignored.
                foreach (string c in recentPagesString)
                {
                    if (c.StartsWith("("))
                    {
                        // The two-character marker, such as "(0", is removed, so an entry shorter
                        // than two characters cannot pass this point.
                        string recentlabelforpage = c.Remove(0, 2);
                        if (recentlabelforpage.EndsWith("^"))
                        {
                            // Two characters are removed when the text ends in "^", the "^" and
                            // the one before it.
                            recentlabelforpage = recentlabelforpage.Remove(recentlabelforpage.Length - 2, 2);
                        }
                        if (recentlabelforpage.EndsWith(")"))
                        {
                            recentlabelforpage = recentlabelforpage.Remove(recentlabelforpage.Length - 1, 1);
                        }

                        return recentlabelforpage;
                    }
                }
                return "";
            }
            else if (parameter.ToString().Equals("Sub_Category"))
            {
                // Visible only if some entry both starts with "(+8" and ends with "*)".
                return recentPagesString.Any(c => c.StartsWith("(+8") && c.EndsWith("*)")) ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("Cloned_Category_Sub_Category"))
            {
                return recentPagesString.Any(c => c.StartsWith("(+7")) ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueBold9"))
            {
                // This branch reads the whole value, not the split entries.
                string s = value.ToString();
                if ((s.StartsWith("^0") || s.StartsWith("^+7")))
                {
                    // Two characters are removed for both prefixes, so "^+7Menu" becomes "7Menu"
                    // while "^0Menu" becomes "Menu".
                    s = s.Remove(0, 2);
                }

                return s;
            }

            return null;
        }

        private string[] SplitPages(string sourceString)
        {
            return sourceString.Split('\r');
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
