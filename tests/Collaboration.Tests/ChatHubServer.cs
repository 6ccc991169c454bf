using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Collaboration.Tests
{
    /// <summary>
    /// The chat hub's part for the tests, on 127.0.0.1: speaks the SignalR 2 protocol (negotiate, server-sent events,
    /// send, abort) and relays every SendCommand to the connected clients as CommandRecieved.
    /// </summary>
    internal sealed class ChatHubServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<HttpListenerResponse> streams = new List<HttpListenerResponse>();
        private int messageId;

        public ChatHubServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/signalr/");
            listener.Start();
            Task.Run(Serve);
        }

        public int Port { get; private set; }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            string action = path.Substring(path.LastIndexOf('/') + 1);
            switch (action)
            {
                case "negotiate":
                    Reply(context, new JObject
                    {
                        ["Url"] = "/signalr", ["ConnectionToken"] = "token", ["ConnectionId"] = "connection",
                        ["KeepAliveTimeout"] = null, ["DisconnectTimeout"] = 30.0, ["ConnectionTimeout"] = 110.0,
                        ["TryWebSockets"] = false, ["ProtocolVersion"] = context.Request.QueryString["clientProtocol"],
                        ["TransportConnectTimeout"] = 5.0, ["LongPollDelay"] = 0.0
                    }.ToString());
                    break;
                case "connect":
                    if (context.Request.QueryString["transport"] != "serverSentEvents")
                    {
                        context.Response.StatusCode = 400;
                        context.Response.Close();
                        break;
                    }
                    context.Response.ContentType = "text/event-stream";
                    context.Response.SendChunked = true;
                    lock (streams)
                    {
                        streams.Add(context.Response);
                        Write(context.Response.OutputStream, "initialized");
                        Write(context.Response.OutputStream, new JObject { ["C"] = "d-0", ["S"] = 1, ["M"] = new JArray() }.ToString(Newtonsoft.Json.Formatting.None));
                    }
                    break;
                case "abort":
                    lock (streams)
                    {
                        foreach (HttpListenerResponse stream in streams)
                            stream.Close();
                        streams.Clear();
                    }
                    Reply(context, "");
                    break;
                case "start":
                    Reply(context, "{\"Response\":\"started\"}");
                    break;
                case "send":
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    JObject invocation = JObject.Parse(WebUtility.UrlDecode(body.Substring(body.IndexOf('=') + 1)));
                    Reply(context, new JObject { ["I"] = invocation["I"].ToString() }.ToString());
                    if ((string)invocation["M"] == "SendCommand")
                        Broadcast("CommandRecieved", (JArray)invocation["A"]);
                    break;
                default:
                    Reply(context, "");
                    break;
            }
        }

        private void Broadcast(string method, JArray arguments)
        {
            var message = new JObject
            {
                ["C"] = "d-" + (++messageId),
                ["M"] = new JArray(new JObject { ["H"] = "ChatHub", ["M"] = method, ["A"] = arguments })
            };
            lock (streams)
                foreach (HttpListenerResponse stream in streams)
                    Write(stream.OutputStream, message.ToString(Newtonsoft.Json.Formatting.None));
        }

        private static void Write(Stream stream, string data)
        {
            byte[] buffer = Encoding.UTF8.GetBytes("data: " + data + "\n\n");
            try
            {
                stream.Write(buffer, 0, buffer.Length);
                stream.Flush();
            }
            catch (Exception)
            {
                // The client has gone.
            }
        }

        private static void Reply(HttpListenerContext context, string json)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(json);
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = buffer.Length;
            context.Response.OutputStream.Write(buffer, 0, buffer.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
