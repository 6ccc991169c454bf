/*
 * Wraps a WPF navigation service: Updatenavigator stores it, then Navigate, Back and Forward drive
 * it. Updatenavigator must first receive a non-null service, because the other methods use the
 * stored field without a null check.
 */
using System;
using System.Windows.Navigation;
using Common.IServices;
namespace TeldeRex.Services {
    public class NavigationService : INavigationService {
        System.Windows.Navigation.NavigationService navigator;
        public void Updatenavigator(System.Windows.Navigation.NavigationService service) {
            // A null argument is ignored, so the previously stored navigator stays in use.
            if (service == null || (navigator != null && navigator.Equals (service))) {
                return;
            }
            navigator = service;
        }

        public void Navigate(string url) {
            // RelativeOrAbsolute accepts both relative page paths and full URIs; a malformed
            // string makes the Uri constructor throw.
            navigator.Navigate (new Uri (url, UriKind.RelativeOrAbsolute));
        }

        public void Back() {
            // Without a journal entry in that direction, this does nothing instead of calling
            // GoBack.
            if (navigator.CanGoBack) {
                navigator.GoBack();
            }
        }

        public void Forward() {
            if (navigator.CanGoForward) {
                navigator.GoForward();
            }
        }
    }
}
