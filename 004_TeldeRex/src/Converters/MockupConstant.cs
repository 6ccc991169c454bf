namespace TeldeRex.Converters
{
    /// <summary>
    /// Fixed texts shown by the converters.
    /// </summary>
    public static class MockupConstant
    {
        /// <summary>
        /// Caption of a list header whose first line gives none.
        /// </summary>
        public const string Logo = "Logo";
    }
}
