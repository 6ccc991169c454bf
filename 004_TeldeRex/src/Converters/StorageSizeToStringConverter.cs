/*
 * Shows how much of the application's isolated storage quota is used, as "used/quota" with a unit.
 * The bound value is ignored, the store is queried on every conversion, and ConvertBack is not
 * supported.
 */
using System;
using System.Globalization;
using System.IO.IsolatedStorage;
using System.Windows.Data;

namespace TeldeRex.Converters
{
    public class StorageSizeToStringConverter  : IValueConverter
    {

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication();

            double usedSizeMb = ((double)isoStore.UsedSize) / 1024 / 1024;
            double quotaSizeMb = ((double)isoStore.Quota) / 1024 / 1024;
            // The unit follows the used size alone, truncated to whole megabytes: 1536 MB used
            // with a 2048 MB quota gives "1.5/2Gb".
            if ((long)usedSizeMb > 1024)
            {
                usedSizeMb = usedSizeMb / 1024;
                quotaSizeMb = quotaSizeMb / 1024;
                double roundedUsedSize = Math.Round(usedSizeMb, 2);
                return roundedUsedSize.ToString() + "/" + Math.Round(quotaSizeMb, 2).ToString() + "Gb";
            }
            else
            {
                double roundedUsedSize = Math.Round(usedSizeMb, 2);
                return roundedUsedSize.ToString() + "/" + Math.Round(quotaSizeMb, 2).ToString() + "Mb"; 
            }

        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
