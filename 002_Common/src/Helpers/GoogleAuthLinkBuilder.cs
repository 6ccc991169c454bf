/*
 * Builds a Google OAuth 2.0 authorization URL for the implicit flow (response_type=token) that
 * asks for the email and profile scopes. The scopes are stored already URL-encoded, so they are
 * inserted without further escaping.
 */
namespace Common.Helpers
{
    public class GoogleAuthLinkBuilder
    {
        private const string CLIENT_ID = "YOUR_GOOGLE_CLIENT_ID.apps.googleusercontent.com";
        private const string RETURN_URI = "http://localhost";
        private const string SCOPES = "https%3A%2F%2Fwww.googleapis.com%2Fauth%2Fuserinfo.email+https%3A%2F%2Fwww.googleapis.com%2Fauth%2Fuserinfo.profile";

        public string Build()
        {
            return string.Format("https://accounts.google.com/o/oauth2/auth?scope={0}&response_type=token&redirect_uri={1}&client_id={2}",
                SCOPES, RETURN_URI, CLIENT_ID);
        }
    }
}
