/*
 * Builds a ChatHubProxy for the "ChatHub" hub, aimed at the root of the site the running
 * application was loaded from.
 */
using System;
using System.Windows;

namespace SignalRProxies
{
    public static class HubFactory
    {

        public static ChatHubProxy Create()
        {
            var rootUrl = Application.Current.Host.Source.GetComponents(UriComponents.Scheme | UriComponents.Host | UriComponents.Port, UriFormat.SafeUnescaped);
            return new ChatHubProxy("ChatHub", rootUrl);
        }
    }
}
