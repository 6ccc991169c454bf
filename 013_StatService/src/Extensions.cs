using System;
using System.Net;
using System.Text;
using System.Globalization;

namespace StatService
{
    /// <summary>
    /// This class provides some usfull extensions for different base classes
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// This method sets the header property
        /// </summary>
        public static void SetCredentials(this WebRequest request, HttpRequestHeader header, AuthenticationType authenticationType, string username, string password)
        {
            // Produces a header such as "Basic dTpw" for user "u" and password "p": the scheme
            // name, then Base64 of "user:password".
            request.Headers[header] =
            String.Format(
                CultureInfo.InvariantCulture,
                "{0} {1}",
                authenticationType,
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}:{1}",
                    username,
                    password).EncodeTo64());
        }

        /// <summary>
        /// A convenient method for encoding to base64
        /// </summary>
        public static string EncodeTo64(this string toEncode)
        {
            // Encodes as UTF-8 before Base64, so non-ASCII characters in credentials become
            // multi-byte sequences.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(toEncode));
        }

    }
}
