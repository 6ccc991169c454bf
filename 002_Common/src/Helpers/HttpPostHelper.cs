/*
 * Despite the name, sends an asynchronous GET with the given query and hands the response body to
 * a callback, or null if the request fails. The callback and result are static fields shared by
 * all calls, and each new call overwrites the stored callback.
 */
using System;
using System.Net;
using System.IO;

namespace Common.Helpers
{
    public static class HttpPostHelper
    {
        private static Action<string> callback;
        private static string result;


        public static void HttpPostTo(string uri, string query, Action<string> callback)
        {
            HttpPostHelper.callback = callback;
            var uriString = new UriBuilder(uri);
            // Assigning Query replaces any query string already present in uri.
            uriString.Query = query;
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(uriString.Uri);
            httpWebRequest.Method = "GET";
            // The request is passed as AsyncState so WaitForServerResult can end it on the
            // completion thread.
            httpWebRequest.BeginGetResponse(new AsyncCallback(WaitForServerResult), httpWebRequest);

        }

        private static void WaitForServerResult(IAsyncResult asynchronousResult)
        {
            try
            {
                var wr = (HttpWebRequest)asynchronousResult.AsyncState;
                var response = (HttpWebResponse)wr.EndGetResponse(asynchronousResult);
                var streamReader = new StreamReader(response.GetResponseStream());
                result = streamReader.ReadToEnd();
                streamReader.Close();
            }
            catch (Exception)
            {
                // Any exception, including the WebException that EndGetResponse throws for an
                // error status, reaches the callback as null.
                result = null;
            }
            finally
            {
                SetResult();
            }
        }

        private static void SetResult()
        {
            // After each delivery the callback is cleared and result reset to empty, so a
            // completion with no stored callback delivers nothing.
            if(callback != null)
            callback(result);
            callback = null;
            result = string.Empty;
        }
    }
}
