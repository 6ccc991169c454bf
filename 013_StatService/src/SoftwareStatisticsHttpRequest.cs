/*
 * Sends a byte payload as a text/xml HTTP POST and returns the reply bytes with a status value.
 * Post starts the asynchronous request-stream and response callbacks, then blocks its caller on an
 * event until one of them finishes. The reply and status come back through locals that the
 * callbacks capture. The request is held in a field only while Post runs, so Cancel can abort it
 * from another thread.
 */
using System;
using System.Windows;
using System.Net.Browser;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.IO;


namespace StatService
{
    internal class SoftwareStatisticsHttpRequest
    {
        private HttpWebRequest m_webRequest = null;

        static SoftwareStatisticsHttpRequest()
        {
            System.Net.WebRequest.RegisterPrefix("http://", WebRequestCreator.ClientHttp);
        }

        public SoftwareStatisticsHttpRequestResult Post(string url, SoftwareStatisticsProxySettings proxySettings, byte[] inData, out byte[] outData)
        {
            SoftwareStatisticsHttpRequestResult httpRequestResult = SoftwareStatisticsHttpRequestResult.StatHttpOk;
            // Starts empty, so any path that never reads a response gives a zero-length outData.
            byte[] result = new byte[] { };
            try
            {
                m_webRequest = WebRequest.CreateHttp(url);
                m_webRequest.Method = "POST";
                m_webRequest.ContentType = "text/xml";
                m_webRequest.ContentLength = inData.Length;

                // The Proxy-Authorization header is added only when the settings report
                // availability; SetCredentials builds it from the user name and password, joined
                // by a colon and Base64 encoded.
                if (proxySettings.IsAvailable)
                {
                    m_webRequest.SetCredentials(System.Net.HttpRequestHeader.ProxyAuthorization, AuthenticationType.Basic, proxySettings.UserNameString, proxySettings.Password);
                }
                
                using (AutoResetEvent signal = new AutoResetEvent(false))
                {
                    // The request is passed as async state so each callback can recover it; the
                    // body is fully written before the response is requested.
                    m_webRequest.BeginGetRequestStream(o =>
                    {
                        HttpWebRequest request = (HttpWebRequest)o.AsyncState;

                        try
                        {
                            using (Stream inStream = request.EndGetRequestStream(o))
                            {
                                inStream.Write(inData, 0, inData.Length);
                            }

                            request.BeginGetResponse(asyncResult =>
                            {
                                HttpWebRequest req = (HttpWebRequest)asyncResult.AsyncState;

                                try
                                {
                                    using (HttpWebResponse response = (HttpWebResponse)req.EndGetResponse(asyncResult))
                                    {
                                        using (Stream respStream = response.GetResponseStream())
                                        {
                                            byte[] buffer = new byte[65536];
                                            // Reads until the end of the stream, since a reply may
                                            // arrive in several chunks or exceed the buffer.
                                            using (MemoryStream collected = new MemoryStream())
                                            {
                                                int bytesRead;
                                                while ((bytesRead = respStream.Read(buffer, 0, buffer.Length)) > 0)
                                                {
                                                    collected.Write(buffer, 0, bytesRead);
                                                }
                                                result = collected.ToArray();
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    httpRequestResult = SoftwareStatisticsHttpRequestResult.StatHttpError; 
                                }
                                finally
                                {
                                    // Set in finally so the waiting caller is released whether
                                    // reading succeeded or failed; without it WaitOne would block
                                    // forever.
                                    signal.Set();
                                }
                                    
                            }, request);
                        }
                        catch
                        {
                            // Covers failures while getting or writing the request stream or
                            // starting the response call; no response callback will run, so the
                            // signal must be set here.
                            httpRequestResult = SoftwareStatisticsHttpRequestResult.StatHttpError; 
                            signal.Set();
                        }
                    }, m_webRequest);
                    signal.WaitOne();
                }

                outData = new byte[result.Length];
                result.CopyTo(outData, 0);

                return httpRequestResult;
            }
            catch
            {
                // Any exception thrown directly in Post, such as a null inData when ContentLength
                // is set, leaves outData as an empty array.
                outData = new byte[] { };
                return httpRequestResult;
            }
            finally
            {
                result = new byte[] { };
                // Clearing the field makes a later Cancel do nothing once Post has returned.
                m_webRequest = null;
            }
        }

        public void Cancel()
        {
            if (m_webRequest != null)
            {
                // Aborting makes the pending End call in a callback throw, which sets
                // StatHttpError through its catch and releases the waiting Post.
                m_webRequest.Abort();
            }
        }

    }
}
