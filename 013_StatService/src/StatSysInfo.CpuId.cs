/*
 * Builds a processor identification string by running a WMI query through a late-bound service
 * object and joining properties of the first returned processor.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.IO.IsolatedStorage;
using System.Xml;
using System.Security.Cryptography;

namespace StatService
{
    using System.Windows;

    static partial class StatSysInfo
    {
        static string CpuId(dynamic service)
        {
            // Returned unchanged when any step below throws, because the catch swallows the error.
            var output = string.Empty;
            try
            {
                dynamic processorCol = service.ExecQuery("SELECT * FROM Win32_Processor");
                var processor = processorCol.ItemIndex(0);
                // UniqueId may be null, and string.Concat treats a null piece as empty.
                output = string.Concat(
                    processor.UniqueId?[0].ToString(),
                    processor.ProcessorId[0].ToString(),
                    processor.ProcessorId[0].ToString(),
                    processor.Name[0].ToString(),
                    processor.Manufacturer[0].ToString(),
                    processor.MaxClockSpeed[0].ToString());
            }
            catch
            { }
            return output;
        }
    }
}
