namespace TeldeRex.Common.Text
{
    /// <summary>
    /// Display names of the control states offered in the property panel.
    /// </summary>
    public static class EnumNameService
    {
        public const string State_Normal = "Normal";
        public const string State_Hot = "Hot";
        public const string State_Disabled = "Disabled";
    }
}
