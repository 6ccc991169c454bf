/*
 * Reads and writes the page's browser cookies through the document.cookie string of the HTML
 * bridge. Lookups parse or scan that string, and a write assigns one name=value pair with an
 * optional expiry, which the browser merges into its store.
 */
using System;
using System.Linq;
using System.Windows.Browser;

namespace TeldeRex.Helpers
{
    public class CookiesHelper
    {
        public static bool Exists(string key, string value)
        {
            // Plain substring test on the whole cookie string, so it matches the exact text
            // key=value wherever it appears.
            return HtmlPage.Document.Cookies.Contains(key + "=" + value);
        }

        public static string Read(string key)
        {
            string[] cookies = HtmlPage.Document.Cookies.Split(new char[] { ';' });
            // Pairs that don't split into exactly two parts on '=' are skipped. Returns null when
            // no pair's trimmed name equals key.
            return (from c in cookies.Select(c => c.Split(new char[] { '=' })).Where(c => (c.Length == 2) && (key == c[0].Trim())) select c[1].Trim()).FirstOrDefault();
        }

        public static void Write(string key, string value, int expireDays)
        {
            string expires = "";
            // Zero writes a session cookie with no expiry and a negative count expires at
            // DateTime.MaxValue. For example, 7 expires seven days from now.
            if (expireDays != 0)
            {
                DateTime expireDate = (expireDays > 0) ? DateTime.Now + TimeSpan.FromDays(expireDays) : DateTime.MaxValue;
                expires = "; expires=" + expireDate.ToString("R");
            }

            string cookie = key + "=" + value + expires;

            HtmlPage.Document.SetProperty("cookie", cookie);
        }

        public static void Delete(string key)
        {
            DateTime expireDate = DateTime.Now - TimeSpan.FromDays(1);
            string expires = "; expires=" + expireDate.ToString("R");

            // An empty value with an expiry one day in the past makes the browser drop the cookie.
            string cookie = key + "=" + expires;

            HtmlPage.Document.SetProperty("cookie", cookie);
        }
    }
}
