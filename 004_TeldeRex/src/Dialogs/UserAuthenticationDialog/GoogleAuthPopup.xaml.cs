/*
 * A popup hosting a web browser for Google sign-in; it opens the link built by
 * GoogleAuthLinkBuilder and inspects the URL after each page load. A URL carrying a code parameter
 * ends the popup with OK and leaves the code in UserCode. The close button ends it with Cancel.
 */
using System;
using System.Windows;
using System.Windows.Navigation;
using TeldeRex.LocalControls.Popups;
using Common;
using Common.Helpers;

namespace TeldeRex.Dialogs.UserAuthenticationDialog {
    public partial class GoogleAuthPopup : BasePopup {

        private string userCode;

        public GoogleAuthPopup() {
            InitializeComponent();

            // The handler is subscribed before Navigate, so the first page load is already
            // handled.
            WebBrowser.LoadCompleted += WebOnLoadCompleted;
            var googleAuthLinkBuilder = new GoogleAuthLinkBuilder();

            var authUri = new Uri(googleAuthLinkBuilder.Build());
            WebBrowser.Navigate(authUri);
        }

        private void WebOnLoadCompleted(object sender, NavigationEventArgs eventArgs) {
            var url = eventArgs.Uri.AbsoluteUri;
            // This sets Cancel but does not return, so the checks below still run on the same URL
            // and may still set OK.
            if (url.Contains("approvalCode")) {
                DialogResult = global::Common.DialogResult.Cancel;
            }

            if (url.Contains("googleBrowserAuth")) {
                return;
            }

            // This local hides the userCode field; the field is filled through UserCode below.
            string userCode;

            if (!ExtractUserCode(url, out userCode)) {
                return;
            }

            this.UserCode = userCode;
            this.DialogResult = global::Common.DialogResult.OK;
        }

        private void CloseOnClick(object sender, RoutedEventArgs e) {
            this.DialogResult = global::Common.DialogResult.Cancel;
        }
        /// <summary>
        /// Returns true if website url contains user code
        /// </summary>
        private bool ExtractUserCode(string url, out string userCode) {
            userCode = string.Empty;

            // The search ignores case and takes the first occurrence. A URL ending in "code="
            // yields an empty code but still returns true.
            int codeStartIndex = url.IndexOf("code=", StringComparison.OrdinalIgnoreCase);
            if (codeStartIndex == -1) {
                return false;
            }

            // Skips "code=": 4 plus 1 below gives 5 characters, so for "...?code=abc&scope=x" the
            // result is "abc", without the parameters that follow.
            codeStartIndex += 4;
            userCode = url.Substring(codeStartIndex + 1).Split('&')[0];
            return true;
        }

        public string UserCode {
            get { return userCode; }
            set { userCode = value; }
        }
    }
}
