/*
 * Converter for pivot panel items whose parameter selects the job: filter a button collection by
 * name prefix, strip marker prefixes from an item's text, or decide an element's visibility from
 * leading markers and a numeric index. The private helper removes runs of leading "{" and "("
 * markers and runs before and after the named-prefix cut. ConvertBack returns null.
 */
using System;
using System.Windows.Data;
using TeldeRex.ObjectModel;
using System.Windows;
using System.Collections.ObjectModel;

namespace TeldeRex.Converters
{
    public class PivotPanelItemConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Computed before any branch, so a null value throws even for the collection cases.
            string itemName = value.ToString();

            if (parameter.ToString().Equals("Visibility"))
            {
                Collection<ButtonBase> items = (Collection<ButtonBase>)value;
                // Filters the bound collection in place, so the source itself loses items; the
                // index steps back after each removal so the item that shifted into slot i is
                // still checked.
                for (int i = 0; i < items.Count; i++)
                {
                    ButtonBase item = items[i];
                    if (!item.Name.StartsWith("Name:1") && !item.Name.StartsWith("Name:2") && !item.Name.StartsWith("Name:3"))
                    {
                        items.Remove(item);
                        i--;
                    }
                }

                return items;
            }

            if (parameter.ToString().Equals("StringFakeItem"))
            {
                // "[(ab" traces as: the helper finds no leading marker, the "[" is cut to leave
                // "(ab", and the second helper pass drops "(a" to give "b".
                itemName = RemoveFakeItemsFromName(itemName);

                if (itemName.StartsWith("["))
                    itemName = itemName.Remove(0, 1);
                else if (itemName.StartsWith("{}"))
                    itemName = itemName.Remove(0, 3);
                else if (itemName.StartsWith("+()"))
                    itemName = itemName.Remove(0, 3);
                else if (itemName.StartsWith("-{}"))
                    itemName = itemName.Remove(0, 3);

                itemName = RemoveFakeItemsFromName(itemName);

                return itemName;
            }

            // Any other parameter must parse as an integer, or this throws FormatException.
            int itemIndex = System.Convert.ToInt32(parameter);

            if (itemIndex > 1)
            {
                itemName = RemoveFakeItemsFromName(itemName);

                // The "=>-~<" check uses the stripped name while the index 2 and 3 checks read the
                // raw text, so "{}a" with parameter 2 is Visible.
                if (itemName.StartsWith("=>-~<"))
                    return Visibility.Collapsed;
                else if (value.ToString().StartsWith("{}") && itemIndex == 2)
                    return Visibility.Visible;
                else if (value.ToString().StartsWith("()") && itemIndex == 3)
                    return Visibility.Visible;
                else if (itemName.StartsWith("+") && itemIndex == 4)
                    return Visibility.Visible;
                else if (itemIndex == 5)
                {
                    // Index 5 treats the value as a button collection and shows the element only
                    // when it holds more than nine items.
                    Collection<ButtonBase> items = (Collection<ButtonBase>)value;
                    if (items.Count > 9)
                        return Visibility.Visible;
                    else
                        return Visibility.Collapsed;
                }
                else
                    return Visibility.Collapsed;
            }

            // An index of 1 or below returns null.
            return null;
        }

        /// <summary>
        /// A leading "{" drops one character and a leading "(" drops up to two, repeating until neither
        /// is left; "{(ab" becomes "b".
        /// </summary>
        private string RemoveFakeItemsFromName(string itemName)
        {
            while (itemName.StartsWith("{") || itemName.StartsWith("("))
            {
                if (itemName.StartsWith("{"))
                {
                    itemName = itemName.Remove(0, 1);
                }
                else
                {
                    // Math.Min keeps a lone "(" from making Remove throw; the name becomes empty
                    // and the loop ends.
                    itemName = itemName.Remove(0, Math.Min(2, itemName.Length));
                }
            }

            return itemName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
