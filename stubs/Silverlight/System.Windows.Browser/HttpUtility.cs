// Stand-in for Silverlight's System.Windows.Browser.HttpUtility: hands on to .NET's WebUtility.
using System.Net;

namespace System.Windows.Browser
{
    public static class HttpUtility
    {
        /// <summary>Turns %xx escapes and '+' back into the characters they stand for.</summary>
        public static string UrlDecode(string url)
        {
            return WebUtility.UrlDecode(url);
        }

        public static string UrlEncode(string url)
        {
            return WebUtility.UrlEncode(url);
        }

        public static string HtmlEncode(string html)
        {
            return WebUtility.HtmlEncode(html);
        }

        public static string HtmlDecode(string html)
        {
            return WebUtility.HtmlDecode(html);
        }
    }
}
