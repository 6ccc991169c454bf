/*
 * Builds a base-board identifier by querying WMI through a late-bound service object, joining five
 * properties of the first returned board, and returning an empty string if anything fails.
 */
using System.Windows.Automation;
using System.Linq;
using System.Windows;

namespace StatService
{
    /// <summary>
    ///     获取系统信息
    /// </summary>
    internal static partial class StatSysInfo
    {
        private static string BaseId(dynamic service)
        {
            string result = string.Empty;
            try
            {
                var baseBoards = service.ExecQuery("SELECT * FROM Win32_BaseBoard");
                var baseBoard = baseBoards.ItemIndex(0);
                // Parts are joined with no separator in a fixed order (model, manufacturer, name,
                // product, serial), so reordering them changes every identifier produced.
                result = string.Concat(baseBoard.Model[0].ToString(), baseBoard.Manufacturer[0].ToString(), baseBoard.Name[0].ToString(), baseBoard.Product[0].ToString(), baseBoard.SerialNumber[0].ToString());
            }
            catch
            {

            }
            return result;
        }
    }
}
