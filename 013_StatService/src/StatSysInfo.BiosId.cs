using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
namespace StatService
{
    static partial class StatSysInfo
    {
        private static string BiosId(dynamic service)
        {
            string result = string.Empty;
            try
            {
                var wmi = service.ExecQuery("SELECT * FROM Win32_BIOS");
                // Only the first BIOS entry is used. If the query returns no entries, this throws
                // and the method returns an empty string.
                var item = wmi.ItemIndex(0);
                // The fields are joined with no separator, so the result can only be compared as a
                // whole and cannot be split back into its parts.
                result = String.Concat(
                    item.Manufacturer[0].ToString(),
                    item.SMBIOSBIOSVersion[0].ToString(),
                    item.IdentificationCode[0].ToString(),
                    item.SerialNumber[0].ToString(),
                    item.ReleaseDate[0].ToString(),
                    item.Version[0].ToString());
            }
            catch { }
            return result;
        }
    }
}
