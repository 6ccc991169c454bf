/*
 * Reads and writes browser cookies through the hosting page's cookie string: lookup by key, an
 * existence check by key and value, and writes or deletions that set an expires attribute.
 */
using System;
using System.Linq;
using System.Windows.Browser;

namespace TeldeRex.Models
{
    public class CookiesHelper
    {
        #region Public methods

        public static bool Exists(string key, string value)
        {
            // Substring match on the raw cookie string, so "a=1" is also found inside "xa=1" or
            // "a=12".
            return HtmlPage.Document.Cookies.Contains(key + "=" + value);
        }

        public static string Read(string key)
        {
            var cookies = HtmlPage.Document.Cookies.Split(';');

            // Pairs containing more than one "=" are skipped; the first matching key wins and null
            // means not found.
            return cookies
                .Select(i => i.Split('='))
                .Where(keyValuePair => keyValuePair.Length == 2 && key == keyValuePair[0].Trim())
                .Select(keyValuePair => keyValuePair[1].Trim())
                .FirstOrDefault();
        }

        public static void Write(string key, string value, int expireDays)
        {
            var expires = "";

            // Zero writes a session cookie with no expiry; a negative count sets the expiry to
            // DateTime.MaxValue.
            if (expireDays != 0)
            {
                var expiredTime = (expireDays > 0) ? DateTime.Now + TimeSpan.FromDays(expireDays) : DateTime.MaxValue;
                // "R" formats the date in the RFC 1123 style that the expires attribute uses.
                expires = "; expires=" + expiredTime.ToString("R");
            }

            var cookieValue = key + "=" + value + expires;
            HtmlPage.Document.SetProperty("cookie", cookieValue);
        }

        public static void Delete(string key)
        {
            // A date one day in the past makes the browser drop the cookie; the value is written
            // empty.
            var expiredTime = DateTime.Now - TimeSpan.FromDays(1);
            var expires = "; expires=" + expiredTime.ToString("R");

            var cookieValue = key + "=" + expires;
            HtmlPage.Document.SetProperty("cookie", cookieValue);
        }
        #endregion
    }
}
