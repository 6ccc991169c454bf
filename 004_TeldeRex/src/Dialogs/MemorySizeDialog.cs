/*
 * Popup that lets the user enlarge the application's isolated storage quota: each button passes a
 * megabyte amount to IncreaseQuota, which computes a rounded target from the current quota and
 * closes the dialog with OK only if the store grants it.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO.IsolatedStorage;
using Common;
using TeldeRex.Common;
using TeldeRex.LocalControls.Popups;

namespace TeldeRex.Dialogs
{
    public partial class MemorySizeDialog : BasePopup
    {
        public const int REGULAR_INCREASE = 100;
        public const int DEFUALT = 100;
        public const int RECOMMENDED_INCREASE = 4 * REGULAR_INCREASE;
        public MemorySizeDialog()
        {
            InitializeComponent();
        }
        private void RegularIncreaseQuotaButtonClick(object sender, RoutedEventArgs e)
        {
            IncreaseQuota(REGULAR_INCREASE);
        }
        private void RecommendedIncreaseQuotaButtonClick(object sender, RoutedEventArgs e)
        {
            IncreaseQuota(RECOMMENDED_INCREASE);
        }
        /// <summary>
        /// Opens the per-application user store and asks it for the computed quota; if the request
        /// is refused, DialogResult is left unset and the dialog stays open.
        /// </summary>
        private void IncreaseQuota(int toAdd)
        {
            using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                var newQuota = GetNewQuota(userStore.Quota, toAdd);
                if (userStore.IncreaseQuotaTo(newQuota <= long.MaxValue ? newQuota : long.MaxValue))
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// With B as the byte size of REGULAR_INCREASE megabytes, a quota of 2.5B gives 3.5B / B =
        /// 3 by integer division, so 3B plus toAdd; an exact 2B also becomes 3B.
        /// </summary>
        private long GetNewQuota(long currentQuota, long toAdd)
        {
            // Round quota up to the next [REGULAR_INCREASE] MB and add the new size
            return ((currentQuota + UnitsConverter.MBytesToBytesConverter(REGULAR_INCREASE)) / UnitsConverter.MBytesToBytesConverter(REGULAR_INCREASE) * UnitsConverter.MBytesToBytesConverter(REGULAR_INCREASE)) +
                    UnitsConverter.MBytesToBytesConverter(toAdd);
        }
    }
}
