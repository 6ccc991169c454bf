namespace TeldeRex.Controls.NumericUpDown
{
    /// <summary>
    /// Numeric formats supported by the NumericUpDown control
    /// </summary>
    public enum Format
    {
        /// <summary>
        /// A purely numerical value
        /// </summary>
        Numeric,

        /// <summary>
        /// Value has a currency value
        /// </summary>
        Currency,

        /// <summary>
        /// Value has a percentile value
        /// </summary>
        Percentage
    }
}
