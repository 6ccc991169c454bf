// Stand-in for Silverlight's HTML bridge: the hosting page is the one the host sets up in PluginHostSettings (cookies, query string,
// browser information); setting document.cookie updates it as a browser would; Window.Navigate/Eval/Invoke are recorded, not executed.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly HtmlDocument document = new HtmlDocument();
        private static readonly HtmlWindow window = new HtmlWindow();
        private static readonly BrowserInformation browser = new BrowserInformation();

        public static HtmlDocument Document { get { return document; } }

        public static HtmlWindow Window { get { return window; } }

        public static BrowserInformation BrowserInformation { get { return browser; } }

        /// <summary>
        /// Fixed at true, whereas Silverlight gives false when the hosting page turns off HTML
        /// access.
        /// </summary>
        public static bool IsEnabled { get { return true; } }

        public static bool IsPopupWindowAllowed { get { return true; } }
    }

    public class ScriptObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public virtual void SetProperty(string name, object value)
        {
            properties[name] = value;
        }

        public virtual object GetProperty(string name)
        {
            object v;
            return properties.TryGetValue(name, out v) ? v : null;
        }

        public virtual object Invoke(string name, params object[] args)
        {
            // Any script object, the document included, only records the call and returns null,
            // where Silverlight runs the script function; Invoke("f", 1, "a") records "f(1, a)".
            lock (PluginHostSettings.Evaluations) PluginHostSettings.Evaluations.Add(name + "(" + string.Join(", ", args ?? new object[0]) + ")");
            return null;
        }
    }

    public sealed class HtmlDocument : ScriptObject
    {
        /// <summary>document.cookie: the page's cookies as "a=1; b=2".</summary>
        public string Cookies { get { return PluginHostSettings.Cookies ?? ""; } set { SetProperty("cookie", value); } }

        public IDictionary<string, string> QueryString { get { return PluginHostSettings.QueryString; } }

        public Uri DocumentUri { get { return PluginHostSettings.DocumentUri ?? (Application.Current != null ? Application.Current.Host.Source : null); } }

        public bool IsReady { get { return true; } }

        /// <summary>Setting "cookie" adds or replaces one cookie ("name=value; expires=..."); an expiry in the past removes it.</summary>
        public override void SetProperty(string name, object value)
        {
            if (name != "cookie")
            {
                base.SetProperty(name, value);
                return;
            }
            string[] parts = Convert.ToString(value, CultureInfo.InvariantCulture).Split(';');
            string pair = parts[0].Trim();
            int eq = pair.IndexOf('=');
            string key = eq >= 0 ? pair.Substring(0, eq).Trim() : pair;
            bool expired = false;
            foreach (string attribute in parts.Skip(1))
            {
                string a = attribute.Trim();
                DateTime expires;
                if (a.StartsWith("expires=", StringComparison.OrdinalIgnoreCase) &&
                    DateTime.TryParse(a.Substring(8), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out expires))
                {
                    expired = expires < DateTime.UtcNow;
                }
            }
            // Cookies are matched by name alone and path or domain attributes are ignored, so
            // "a=1; path=/x" replaces any cookie named a, unlike a browser, which keys cookies by
            // name, path and domain.
            var cookies = (PluginHostSettings.Cookies ?? "").Split(';').Select(c => c.Trim()).Where(c => c.Length > 0)
                .Where(c => (c.Contains("=") ? c.Substring(0, c.IndexOf('=')).Trim() : c) != key).ToList();
            if (!expired) cookies.Add(pair);
            PluginHostSettings.Cookies = string.Join("; ", cookies);
        }

        public override object GetProperty(string name)
        {
            return name == "cookie" ? Cookies : base.GetProperty(name);
        }
    }

    public sealed class HtmlWindow : ScriptObject
    {
        public void Navigate(Uri navigateToUri)
        {
            Navigate(navigateToUri, "_self");
        }

        public HtmlWindow Navigate(Uri navigateToUri, string target)
        {
            return Navigate(navigateToUri, target, "");
        }

        /// <summary>Recorded in PluginHostSettings.Navigations ("uri|target"), not executed.</summary>
        public HtmlWindow Navigate(Uri navigateToUri, string target, string targetFeatures)
        {
            if (navigateToUri == null) throw new ArgumentNullException("navigateToUri");
            lock (PluginHostSettings.Navigations) PluginHostSettings.Navigations.Add(navigateToUri.OriginalString + "|" + target);
            return this;
        }

        /// <summary>Recorded in PluginHostSettings.Evaluations, not executed; returns null.</summary>
        public object Eval(string code)
        {
            lock (PluginHostSettings.Evaluations) PluginHostSettings.Evaluations.Add(code);
            return null;
        }

        public void Alert(string alertText)
        {
            MessageBox.Show(alertText);
        }

        public bool Confirm(string confirmText)
        {
            return MessageBox.Show(confirmText, "", MessageBoxButton.OKCancel) == MessageBoxResult.OK;
        }
    }

    public sealed class BrowserInformation
    {
        public string Platform { get { return PluginHostSettings.BrowserPlatform; } }

        public string Name { get { return PluginHostSettings.BrowserName; } }

        public string ProductName { get { return PluginHostSettings.BrowserProductName; } }

        public string ProductVersion { get { return PluginHostSettings.BrowserProductVersion; } }

        public string UserAgent { get { return PluginHostSettings.UserAgent; } }

        /// <summary>
        /// Fixed at 5.0 whatever PluginHostSettings names as the browser, where Silverlight reports
        /// the real browser's version.
        /// </summary>
        public Version BrowserVersion { get { return new Version(5, 0); } }

        public bool CookiesEnabled { get { return true; } }
    }
}
