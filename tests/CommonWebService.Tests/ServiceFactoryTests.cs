/*
 * Drives the CommonWebService factories through real HTTP against Site, an in-process listener on
 * a free loopback port that xUnit creates once for the whole class. Each test first sets
 * Site.Answer for SOAP posts or Site.Upload for upload-handler posts. It then calls a factory and
 * inspects the recorded requests and the result. Site's server thread records every SOAP request
 * in a shared list, and the constructor clears that list before each test. Callbacks that run on
 * other threads signal a ManualResetEventSlim. Tests that must run completions on their own thread
 * install Completions, which queues posted callbacks for the test to run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows;
using System.Xml.Linq;
using CommonWebService;
using CommonWebService.Factories;
using CommonWebService.MailService;
using CommonWebService.Models.UploadFile;
using TeldeRex.FileUploader.Helpers;
using Xunit;

namespace CommonWebService.Tests
{
    /// <summary>
    /// The factories as the application calls them, against the site's services answered by a
    /// listener on 127.0.0.1; the application is loaded from that site, so every address the
    /// factories make is relative to it.
    /// </summary>
    public class ServiceFactoryTests : IClassFixture<ServiceFactoryTests.Site>
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        /// <summary>
        /// The services' XML namespace: the SOAPAction header, the operation element and its
        /// parameter elements all use it.
        /// </summary>
        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        private readonly Site site;

        /// <summary>
        /// xUnit builds a new instance for each test but shares the fixture, so clearing here lets
        /// Single in each test see only that test's requests. The lock matches the one Serve takes
        /// while adding.
        /// </summary>
        public ServiceFactoryTests(Site site)
        {
            this.site = site;
            lock (site.Requests)
                site.Requests.Clear();
        }

        [Fact]
        public void SendEmail_PostsTheSoapRequest_AndTheResultReachesTheCallback()
        {
            // SendEmail gets a true result. Any other action gets an empty response element named
            // from the last segment of its SOAPAction, so stray calls still get a well-formed
            // reply. For example, "…/SignIn" in quotes loses its quotes, splits on '/', and gives
            // SignInResponse.
            site.Answer = request => request.Action == "\"http://tempuri.org/SendEmail\""
                ? Envelope(new XElement(Tempuri + "SendEmailResponse", new XElement(Tempuri + "SendEmailResult", "true")))
                : Envelope(new XElement(Tempuri + request.Action.Trim('"').Split('/').Last() + "Response"));
            // The callback runs on a service thread, so the test blocks on this event instead of
            // reading result at once.
            var done = new ManualResetEventSlim();
            SendEmailCompletedEventArgs result = null;

            // The five strings are matched, in this order, against mailTo, mailFrom, mailCC,
            // mailSubject and mailBody at the assertion below.
            ServiceFactory.MailServiceFactory.SendEmail("to@mail.test", "from@mail.test", "cc@mail.test", "Screens", "See attached.",
                new ArrayOfString { "Home.png" }, new object(), e => { result = e; done.Set(); });

            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            Assert.Null(result.Error);
            Assert.True(result.Result);
            // The SOAPAction header arrives with its quotes, so the comparison includes them.
            SoapRequest sent = site.Requests.Single(r => r.Action == "\"http://tempuri.org/SendEmail\"");
            Assert.Equal("/Services/MailService.asmx", sent.Path);
            XElement call = XDocument.Parse(sent.Body).Root.Element(Soap + "Body").Element(Tempuri + "SendEmail");
            Assert.Equal(new[] { "to@mail.test", "from@mail.test", "cc@mail.test", "Screens", "See attached." },
                new[] { "mailTo", "mailFrom", "mailCC", "mailSubject", "mailBody" }.Select(n => (string)call.Element(Tempuri + n)));
            // ArrayOfString is serialized as the attachment element holding one string child per
            // entry.
            Assert.Equal("Home.png", (string)call.Element(Tempuri + "attachment").Element(Tempuri + "string"));
        }

        [Fact]
        public void LogIn_FaultReply_FaultsTheTask()
        {
            // Site sees "Fault>" in this answer and sends it with status 500.
            site.Answer = request => Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", "Unknown user")));

            var login = ServiceFactory.AuthenticationServiceFactory.LogIn("ann@mail.test", "secret1", true, null);

            // Task.Wait wraps the failure in an AggregateException; its InnerException is the
            // FaultException carrying the faultstring text.
            var error = Assert.Throws<AggregateException>(() => login.Wait(TimeSpan.FromSeconds(20)));
            Assert.Equal("Unknown user", Assert.IsAssignableFrom<FaultException>(error.InnerException).Message);
            SoapRequest sent = site.Requests.Single(r => r.Path == "/Services/AuthenticationService.asmx");
            Assert.Equal("\"http://tempuri.org/SignIn\"", sent.Action);
            XElement call = XDocument.Parse(sent.Body).Root.Element(Soap + "Body").Element(Tempuri + "SignIn");
            Assert.Equal("ann@mail.test", (string)call.Element(Tempuri + "userName"));
            Assert.Equal("secret1", (string)call.Element(Tempuri + "password"));
            // The bool parameter is serialized in XML's lowercase form.
            Assert.Equal("true", (string)call.Element(Tempuri + "createPersistentCookie"));
        }

        [Fact]
        public void FromASiteServedOverHttps_TheFtpTestAndTheSignInSendTheirPasswordsOverTls()
        {
            // Port 0 lets the system pick a free port; the listener only accepts connections and
            // never speaks TLS.
            var tls = new TcpListener(IPAddress.Loopback, 0);
            tls.Start();
            Uri source = Application.Current.Host.Source;
            // Pointing the host source at an https address makes the factories build https service
            // addresses. The finally block restores the fixture's http source that the other tests
            // rely on.
            Application.Current.Host.Source = new Uri("https://127.0.0.1:" + ((IPEndPoint)tls.LocalEndpoint).Port + "/ClientBin/TeldeRex.xap");
            try
            {
                var done = new ManualResetEventSlim();
                // The accepted connection is closed after its first byte, so this call ends in an
                // error. The test only needs its callback to run.
                new Factories.FTPServiceFactory().TestFTP("ann", "secret1", "ftp.mail.test", null, r => done.Set());
                AcceptsATlsHandshake(tls);
                Assert.True(done.Wait(TimeSpan.FromSeconds(20)));

                var login = new Factories.AuthenticationServiceFactory().LogIn("ann", "secret1", false, null);
                AcceptsATlsHandshake(tls);
                // The sign-in also loses its connection mid-handshake, so its task faults; what
                // matters is that the first byte it sent was a handshake.
                Assert.Throws<AggregateException>(() => login.Wait(TimeSpan.FromSeconds(20)));
            }
            finally
            {
                Application.Current.Host.Source = source;
                tls.Stop();
            }
        }

        /// <summary>
        /// Accepts one connection within 20 seconds, reads a single byte and disposes the client
        /// without ever answering.
        /// </summary>
        private static void AcceptsATlsHandshake(TcpListener site)
        {
            var connection = site.AcceptTcpClientAsync();
            Assert.True(connection.Wait(TimeSpan.FromSeconds(20)), "No connection to the site.");
            using (connection.Result)
                Assert.Equal(0x16, connection.Result.GetStream().ReadByte()); // a TLS handshake, not the plain request
        }

        [Fact]
        public void UploadFile_SendsTheFileInChunks_AndReportsWhereItWasSaved()
        {
            // 1200 KB is 1,228,800 bytes. At the 524,288-byte chunk size implied by the offsets
            // below, that gives three chunks of 524,288, 524,288 and 180,224 bytes.
            var data = new byte[1200 * 1024];
            // A fixed seed makes the data repeatable between runs.
            new Random(7).NextBytes(data);
            var chunks = new List<KeyValuePair<Uri, byte[]>>();
            // Every chunk is recorded with its URL, and each gets the same saved path as its
            // reply.
            site.Upload = (url, chunk) =>
            {
                chunks.Add(new KeyValuePair<Uri, byte[]>(url, chunk));
                return "PrivateProject/User_7/42/Home.png";
            };
            var done = new ManualResetEventSlim();
            UploadCompleteEventArgs result = null;

            ServiceFactory.FileUploadServiceFactory.UploadFile(new UploadFileModel("Home.png", data, "PrivateProject/User_7/42"),
                this, e => { result = e; done.Set(); });

            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            Assert.Equal("Complete", result.Status);
            Assert.Equal("Home.png", result.RecordId);
            Assert.Equal("PrivateProject/User_7/42/Home.png", result.FilePath);
            Assert.Equal(3, chunks.Count);
            Assert.All(chunks, c => Assert.Equal("/Services/FileUpload.ashx", c.Key.AbsolutePath));
            // Each offset is the running byte count of the chunks before it: 0, then 524288, then
            // 2 × 524288 = 1048576.
            Assert.Equal(new[] { "0", "524288", "1048576" }, chunks.Select(c => Query(c.Key, "offset")));
            // Only the final chunk is flagged last; the values are Boolean.ToString output, hence
            // the capitals.
            Assert.Equal(new[] { "False", "False", "True" }, chunks.Select(c => Query(c.Key, "last")));
            Assert.All(chunks, c => Assert.Equal("PrivateProject/User_7/42", Query(c.Key, "path")));
            // Joining the chunk bodies in arrival order must rebuild the original bytes exactly,
            // so chunks must be sent one at a time and in order.
            Assert.Equal(data, chunks.SelectMany(c => c.Value).ToArray());
        }

        /// <summary>
        /// A project's images fetched twice, each time for a caller that takes its image out of the
        /// store in its callback: once the callback has run, the image is not written again.
        /// </summary>
        [Fact]
        public void GetImageFiles_Twice_WritesTheImagesOnlyBeforeEachCallback()
        {
            // The data-contract namespace the server's UserImage elements are serialized in.
            XNamespace web = "http://schemas.datacontract.org/2004/07/TeldeRex.Web";
            // The reply holds one image named Home.png whose data is three bytes, base64-encoded
            // as a data contract expects.
            site.Answer = request => Envelope(new XElement(Tempuri + "GetImageFilesResponse", new XElement(Tempuri + "GetImageFilesResult",
                new XElement(web + "UserImage", new XElement(web + "Name", "Home.png"), new XElement(web + "data", Convert.ToBase64String(new byte[] { 1, 2, 3 }))))));
            var sharing = new ProjectSharingFactory();
            var completions = new Completions();
            // The current context and storage folder are saved so the finally block can put both
            // back for the other tests.
            SynchronizationContext context = SynchronizationContext.Current;
            string folder = PluginHostSettings.IsolatedStorageFolder;
            // Isolated storage is redirected to a fresh temporary directory, so no Images/Home.png
            // exists at the start and nothing is left behind.
            PluginHostSettings.IsolatedStorageFolder = Directory.CreateTempSubdirectory("sharing-store").FullName;
            // With Completions installed, the service client's completion is queued instead of
            // running on its own thread.
            SynchronizationContext.SetSynchronizationContext(completions);
            try
            {
                var store = IsolatedStorageFile.GetUserStoreForApplication();
                var taken = new List<bool>();
                foreach (object caller in new[] { new object(), new object() })
                {
                    // The callback records whether the image is present and then deletes it, so
                    // the second round can only find a file written again for that round.
                    sharing.GetImageFiles("42", caller, e => { taken.Add(store.FileExists("Images/Home.png")); store.DeleteFile("Images/Home.png"); });
                    // TryTake waits up to 20 seconds for the posted completion. Running it here
                    // calls the callback on the test thread before the loop moves on.
                    Assert.True(completions.Posted.TryTake(out Action complete, TimeSpan.FromSeconds(20)));
                    complete();
                }

                Assert.Equal(new[] { true, true }, taken);
                // Had either round written the file after its callback deleted it, the file would
                // still be here.
                Assert.False(store.FileExists("Images/Home.png"));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                // The temporary folder is deleted before the setting is restored, while the
                // setting still names it.
                Directory.Delete(PluginHostSettings.IsolatedStorageFolder, true);
                PluginHostSettings.IsolatedStorageFolder = folder;
            }
        }

        [Fact]
        public void GetImageFiles_FaultReply_ReachesTheCallback()
        {
            site.Answer = request => Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", "Unknown project")));
            var completions = new Completions();
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(completions);
            try
            {
                ProjectSharingService.GetImageFilesCompletedEventArgs result = null;
                // The callback only stores the arguments; it runs inside complete() on this
                // thread, so no event is needed.
                new ProjectSharingFactory().GetImageFiles("42", this, e => result = e);
                Assert.True(completions.Posted.TryTake(out Action complete, TimeSpan.FromSeconds(20)));
                complete();

                // The fault reaches the callback as Error, carrying the faultstring text.
                Assert.Equal("Unknown project", Assert.IsAssignableFrom<FaultException>(result.Error).Message);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>Keeps the completions the service clients post, to run them on the test's thread.</summary>
        private sealed class Completions : SynchronizationContext
        {
            /// <summary>
            /// A BlockingCollection lets the test thread block in TryTake until the service thread
            /// adds a completion.
            /// </summary>
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();

            /// <summary>
            /// Only Post is overridden; Send keeps the base behaviour and runs at once on the
            /// calling thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                // The callback and its state are captured together; nothing runs until the test
                // invokes the queued action.
                Posted.Add(() => d(state));
            }
        }

        /// <summary>
        /// Splits the query into name=value pairs and returns the unescaped value of the one pair
        /// named. For example, "?offset=524288&amp;last=False" with "last" gives "False". Single
        /// throws if the name is missing or repeated.
        /// </summary>
        private static string Query(Uri url, string name)
        {
            return url.Query.TrimStart('?').Split('&').Select(p => p.Split('='))
                .Where(p => p[0] == name).Select(p => Uri.UnescapeDataString(p[1])).Single();
        }

        /// <summary>
        /// Wraps the body element in Envelope and Body elements and declares the soap prefix,
        /// giving the shape the service clients parse.
        /// </summary>
        private static string Envelope(XElement body)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)).ToString();
        }

        public sealed class SoapRequest
        {
            public string Path;
            public string Action;
            public string Body;
        }

        /// <summary>
        /// The web site the application comes from: its .asmx services answer through Answer,
        /// its upload handler through Upload; a fault answer goes back with status 500.
        /// </summary>
        public sealed class Site : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Written by the Serve thread and read by the tests; both sides lock the list itself.
            /// </summary>
            public readonly List<SoapRequest> Requests = new List<SoapRequest>();
            /// <summary>
            /// Called on the Serve thread for each request, so they must be set before a factory
            /// call reaches the site.
            /// </summary>
            public Func<SoapRequest, string> Answer;
            public Func<Uri, byte[], string> Upload;

            public Site()
            {
                // HttpListener prefixes need an explicit port. A TcpListener on port 0 finds a
                // free one, then stops so HttpListener can take that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string root = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(root);
                listener.Start();
                // A background thread doesn't keep the test process alive after the run.
                new Thread(Serve) { IsBackground = true }.Start();
                // The factories build their addresses from Application.Current's host source, so
                // an application is created if none exists and pointed at the listener's ClientBin
                // path.
                if (Application.Current == null)
                    new Application();
                Application.Current.Host.Source = new Uri(root + "ClientBin/TeldeRex.xap");
            }

            private void Serve()
            {
                // Dispose closes the listener, which makes the blocked GetContext throw one of the
                // two caught exceptions and ends the thread quietly.
                try
                {
                    while (true)
                    {
                        // Requests are handled one at a time on this thread, so Answer and Upload
                        // are never called concurrently.
                        HttpListenerContext context = listener.GetContext();
                        var body = new MemoryStream();
                        // The whole body is read before answering, so the request stream is
                        // drained before the response is written.
                        context.Request.InputStream.CopyTo(body);
                        string answer;
                        // Paths ending in .ashx go to the upload handler with the raw bytes and
                        // full URL; everything else is treated as a SOAP call.
                        if (context.Request.Url.AbsolutePath.EndsWith(".ashx"))
                        {
                            answer = Upload(context.Request.Url, body.ToArray());
                            context.Response.ContentType = "text/plain";
                        }
                        else
                        {
                            var request = new SoapRequest
                            {
                                Path = context.Request.Url.AbsolutePath,
                                Action = context.Request.Headers["SOAPAction"],
                                Body = Encoding.UTF8.GetString(body.ToArray())
                            };
                            lock (Requests)
                                Requests.Add(request);
                            answer = Answer(request);
                            context.Response.ContentType = "text/xml; charset=utf-8";
                            // Any answer containing a closing Fault tag is sent with status 500,
                            // the status SOAP 1.1 uses for faults.
                            if (answer.Contains("Fault>"))
                                context.Response.StatusCode = 500;
                        }
                        byte[] data = Encoding.UTF8.GetBytes(answer);
                        context.Response.OutputStream.Write(data, 0, data.Length);
                        // Closing the response sends it and frees the connection for the next
                        // loop.
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Dispose()
            {
                // xUnit calls this once after the class's last test; closing the listener also
                // stops the Serve thread.
                listener.Close();
            }
        }
    }
}
