/*
 * Enumerates five event parameter kinds; None, value zero, is the default.
 */
namespace StatService
{
    public enum SoftwareStatisticsEventParamType
    {
        None, Text, Numeric, Error, Log
    }
}
