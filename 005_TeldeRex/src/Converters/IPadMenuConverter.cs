/*
 * Turns encoded page-title strings into display text, visibility flags and icon indexes for data
 * binding, choosing the conversion by the text of the converter parameter. The parameter
 * "PageNameBlock" strips marker prefixes and suffixes such as "^0", "(+", ")" and "^*+1" to leave
 * a readable title. Most other parameters test the same markers and return Visibility.Visible or
 * Visibility.Collapsed. "iconIndicator" pulls out the text inside a trailing bracket pair. No
 * branch depends on another, and ConvertBack always returns null.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace TeldeRex.Converters
{
    public class IPadMenuConverter : IValueConverter
    {
        public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter must be non-null, because ToString is called on it before any branch
            // is chosen, and an unmatched parameter falls through to null.
            if (parameter.ToString().Equals("PageNameBlock"))
            {
                string sourceString = value.ToString();

                string outPageTitle = value.ToString();

                // Only the "^" of "^0" is dropped here, and the next test then sees "0…" rather
                // than "^…".
                if (outPageTitle.StartsWith("^0"))
                    outPageTitle = outPageTitle.Substring(1);

                // This runs after the "^0" check, so a title starting with "^^" loses two
                // characters in total.
                if (outPageTitle.StartsWith("^"))
                    outPageTitle = outPageTitle.Substring(1);

                // The bracket prefixes are tested from longest to shortest, so "(0" and "(+" lose
                // both characters before the bare "(" check runs.
                if (outPageTitle.StartsWith("(0"))
                    outPageTitle = outPageTitle.Substring(2);

                if (outPageTitle.StartsWith("(+"))
                    outPageTitle = outPageTitle.Substring(2);

                if (outPageTitle.StartsWith("("))
                    outPageTitle = outPageTitle.Substring(1);


                if (outPageTitle.EndsWith("^"))
                    outPageTitle = outPageTitle.Substring(0, outPageTitle.Length - 1);

                // The trailing ")" is removed before the bracket test below, so that test only
                // matches text that still ends in ")" afterwards, such as an original ending in
                // "))".
                if (outPageTitle.EndsWith(")"))
                    outPageTitle = outPageTitle.Substring(0, outPageTitle.Length - 1);

                // Four characters are removed here even though the suffix tested is three
                // characters long.
                if (outPageTitle.EndsWith("^*0"))
                    outPageTitle = outPageTitle.Substring(0, outPageTitle.Length - 4);

                if (outPageTitle.EndsWith("^*+1"))
                    outPageTitle = outPageTitle.Substring(0, outPageTitle.Length - 5);

                // A remaining "(" with a closing ")" that is not "*)" marks a bracketed suffix to
                // cut off.
                if (outPageTitle.Contains("(") && outPageTitle.EndsWith(")") && !outPageTitle.EndsWith("*)"))
                {

                    int openbracketing = outPageTitle.Length - 2;

                    // The loop stops at the first '(', so the cut is made at the leftmost bracket.
                    for (int i = 0; i < outPageTitle.Length - 1; i++)
                    {
                        if (outPageTitle[i] == '(')
                        {
                            openbracketing = i;
                            break;
                        }
                    }

                    // The cut ends one character before the '(' as well. For example, "Name (3)"
                    // reaching this step becomes "Name", because the space before the bracket is
                    // dropped too.
                    outPageTitle = outPageTitle.Substring(0, openbracketing - 1);
                }

                if (outPageTitle.EndsWith("^*-1"))
                    outPageTitle = outPageTitle.Substring(0, outPageTitle.Length - 4);


                // If stripping leaves nothing, the raw value is shown instead. For example, "^" is
                // reduced to "" and so is returned as "^".
                if (string.IsNullOrEmpty(outPageTitle))
                    outPageTitle = value.ToString();

                return outPageTitle;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlue"))
            {
                return value.ToString().StartsWith("^0") ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueBold"))
            {
                return value.ToString().EndsWith("^*0") ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueBoldNegative"))
            {
                return value.ToString().EndsWith("^*+1") ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueBoldSub"))
            {
                return value.ToString().StartsWith("^+") ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueBoldSubOdd"))
            {
                if (value.ToString().EndsWith("^*+3") || value.ToString().EndsWith("^*+4"))
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueBoldSubNoPic"))
            {
                return value.ToString().EndsWith("^*+5") ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueSub"))
            {
                // Any leading "^" matches here, so this is also Visible for every "^0" and "^+…"
                // title.
                return value.ToString().StartsWith("^") ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueSubiPad"))
            {
                return value.ToString().StartsWith("^+6") ? Visibility.Visible : Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("PageNameBlockBlueBoldSubOddiPad"))
            {
                // This branch returns the number 90 or 45 rather than a Visibility.
                return value.ToString().StartsWith("^+7") ? 90 : 45;
            }
            else if (parameter.ToString().Equals("iconIndicator"))
            {
                string sourceString = value.ToString();
                string iconIndex = "";

                // The test is the same as the one in "PageNameBlock" and "MainPageSubMenu", so an
                // icon index exists exactly when the sub-menu marker is Visible.
                if (sourceString.Contains("(") && sourceString.EndsWith(")") && !sourceString.EndsWith("*)"))
                {
                    int openbracketing = sourceString.Length - 2;

                    for (int i = 0; i < sourceString.Length - 1; i++)
                    {
                        if (sourceString[i] == '(')
                        {
                            openbracketing = i;
                            break;
                        }
                    }

                    // This takes the text between the first '(' and the final character. For
                    // "Home(12)", '(' is at index 4, and Substring(5, 2) gives "12".
                    iconIndex = sourceString.Substring(openbracketing + 1, sourceString.Length - openbracketing - 2);
                }
                // Text without a qualifying bracket pair yields an empty string, not null.
                return iconIndex;
            }
            else if (parameter.ToString().Equals("MainPageSubMenu"))
            {
                if (value.ToString().Contains("(") && value.ToString().EndsWith(")") && !value.ToString().EndsWith("*)"))
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
            else if (parameter.ToString().Equals("MainPageSubMenuOption1"))
            {
                // Endings in "*)" are the ones excluded from the bracket case above, so
                // "MainPageSubMenu" and this option are never Visible together.
                return value.ToString().EndsWith("*)") ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                return null;
            }
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
