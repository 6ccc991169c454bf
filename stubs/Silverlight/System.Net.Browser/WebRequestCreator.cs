// Stand-in for Silverlight's System.Net.Browser.WebRequestCreator: both stacks hand on to .NET's HTTP request.
using System.Net;

namespace System.Net.Browser
{
    public static class WebRequestCreator
    {
        private static readonly IWebRequestCreate creator = new HttpCreator();

        public static IWebRequestCreate ClientHttp
        {
            get { return creator; }
        }

        public static IWebRequestCreate BrowserHttp
        {
            // Unlike Silverlight's browser stack, requests made here do not share the hosting
            // browser's cookies.
            get { return creator; }
        }

        private class HttpCreator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
#pragma warning disable SYSLIB0014
                return WebRequest.CreateHttp(uri);
#pragma warning restore SYSLIB0014
            }
        }
    }
}
