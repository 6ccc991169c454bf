/*
 * Internal outcome codes for an HTTP request; StatHttpOk, value zero, is the default.
 */
namespace StatService
{
    internal enum SoftwareStatisticsHttpRequestResult
    {
        StatHttpOk,
        StatHttpNoConnection,
        StatHttpError,
        StatHttpProxyAutheticationError,
        StatHttpProxyNameResolutionFailure
    }
}
