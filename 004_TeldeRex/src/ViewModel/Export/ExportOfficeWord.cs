using Common.StaticInformation;

namespace TeldeRex.ViewModel.Export
{
    /// <summary>
    /// Работа с формированием файла в формате Office 2007
    /// </summary>
    public class ExportOfficeWord
    {
    }
}
