namespace TeldeRex.Common
{
    public static class UnitsConverter
    {
        public static double BytesToMBytesConverter(long value)
        {
            // Shifting by 20 divides by 1,048,576 and drops the remainder before widening to
            // double, so 1,572,864 bytes gives 1, not 1.5.
            return value >> 20;
        }

        public static long MBytesToBytesConverter(long value)
        {
            // Multiplies by 1,048,576; values above about 8.8 million overflow the long silently.
            return value << 20;
        }
    }
}
