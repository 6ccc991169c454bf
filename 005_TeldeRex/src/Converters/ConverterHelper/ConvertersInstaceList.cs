namespace TeldeRex.Converters.ConverterHelper
{
    using System.Windows.Data;

    /// <summary>
    /// The name UIBaseView reaches the shared converter instances by.
    /// </summary>
    public static class ConvertersInstaceList
    {
        public static IValueConverter GetConverterInstance(string converterName)
        {
            return TeldeRex.Controls.Converters.ConvertersInstaceList.GetConverterInstance(converterName);
        }
    }
}
