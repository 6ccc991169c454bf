// Stand-in for the program's SignalR hub "ChatHub" at /signalr, speaking the ASP.NET SignalR 2 protocol that the
// client's Microsoft.AspNet.SignalR.Client 2.x uses (ASP.NET Core SignalR cannot serve it): negotiate, connect by
// server-sent events or long polling, start, send, poll, abort. ConnectToProject joins a connection to its project's
// team: the team's other connections get Connected(userName, projectId) and the new one gets Connected for each of
// them; SendCommand goes to the team's other connections as CommandRecieved; a connection that ends leaves its team
// with Disconnected to the others.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;

namespace Server
{
    public sealed class ChatHub
    {
        private const string HubName = "ChatHub";

        /// <summary>How long a poll of long polling waits for a message.</summary>
        private static readonly TimeSpan PollTimeout = TimeSpan.FromSeconds(30);

        private readonly Dictionary<string, HubClient> clients = new Dictionary<string, HubClient>();

        public static void Map(WebApplication app)
        {
            app.Map("/signalr/{action}", (HttpContext context, string action, ChatHub hub) => hub.Answer(context, action));
        }

        private sealed class HubClient
        {
            public readonly string Id = Guid.NewGuid().ToString("N");
            public readonly Channel<JsonNode> Messages = Channel.CreateUnbounded<JsonNode>();
            public string UserName, ProjectId;
            public int LastMessage;

            public string Frame(IEnumerable<JsonNode> messages)
            {
                return new JsonObject { ["C"] = "d-" + Interlocked.Increment(ref LastMessage), ["M"] = new JsonArray(messages.ToArray()) }.ToJsonString();
            }
        }

        private async Task Answer(HttpContext context, string action)
        {
            IQueryCollection query = context.Request.Query;
            HubClient client;
            lock (clients)
                clients.TryGetValue(query["connectionToken"].ToString(), out client);
            switch (action)
            {
                case "negotiate":
                    client = new HubClient();
                    lock (clients)
                        clients.Add(client.Id, client);
                    await Json(context, new JsonObject
                    {
                        ["Url"] = "/signalr", ["ConnectionToken"] = client.Id, ["ConnectionId"] = client.Id, ["KeepAliveTimeout"] = null,
                        ["DisconnectTimeout"] = 30.0, ["ConnectionTimeout"] = 110.0, ["TryWebSockets"] = false,
                        ["ProtocolVersion"] = query["clientProtocol"].ToString(), ["TransportConnectTimeout"] = 5.0, ["LongPollDelay"] = 0.0
                    }.ToJsonString());
                    return;
                case "start":
                    await Json(context, "{\"Response\":\"started\"}");
                    return;
            }
            if (client == null)
            {
                context.Response.StatusCode = StatusCodes.Status400BadRequest;
                return;
            }
            switch (action)
            {
                case "connect":
                    if (query["transport"] == "longPolling")
                    {
                        await Json(context, "{\"C\":\"d-0\",\"S\":1,\"M\":[]}");
                        return;
                    }
                    context.Response.ContentType = "text/event-stream";
                    await Event(context, "{\"C\":\"d-0\",\"S\":1,\"M\":[]}");
                    try
                    {
                        await foreach (JsonNode message in client.Messages.Reader.ReadAllAsync(context.RequestAborted))
                            await Event(context, client.Frame(new[] { message }));
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    Leave(client);
                    return;
                case "poll":
                    var messages = new List<JsonNode>();
                    using (var wait = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted))
                    {
                        wait.CancelAfter(PollTimeout);
                        try
                        {
                            if (await client.Messages.Reader.WaitToReadAsync(wait.Token))
                                while (client.Messages.Reader.TryRead(out JsonNode message))
                                    messages.Add(message);
                        }
                        catch (OperationCanceledException)
                        {
                        }
                    }
                    await Json(context, client.Frame(messages));
                    return;
                case "send":
                    // The body is form data (data=<the invocation>) with no content type.
                    string body;
                    using (var reader = new StreamReader(context.Request.Body))
                        body = await reader.ReadToEndAsync();
                    JsonNode invocation = JsonNode.Parse(QueryHelpers.ParseQuery(body)["data"].ToString());
                    await Json(context, Invoke(client, (string)invocation["M"], invocation["A"].AsArray(), invocation["I"].ToString()));
                    return;
                case "abort":
                    Leave(client);
                    return;
            }
            context.Response.StatusCode = StatusCodes.Status404NotFound;
        }

        /// <summary>Runs a hub method the client invoked; the answer carries the invocation's id, and an error when it failed.</summary>
        private string Invoke(HubClient client, string method, JsonArray arguments, string id)
        {
            var answer = new JsonObject { ["I"] = id };
            lock (clients)
            {
                if (string.Equals(method, "ConnectToProject", StringComparison.OrdinalIgnoreCase) && arguments.Count == 2)
                {
                    client.UserName = (string)arguments[0];
                    client.ProjectId = (string)arguments[1];
                    foreach (HubClient other in Team(client.ProjectId, client))
                    {
                        Push(other, "Connected", client.UserName, client.ProjectId);
                        Push(client, "Connected", other.UserName, other.ProjectId);
                    }
                }
                else if (string.Equals(method, "SendCommand", StringComparison.OrdinalIgnoreCase) && arguments.Count == 4)
                {
                    foreach (HubClient other in Team((string)arguments[0], client))
                        other.Messages.Writer.TryWrite(Message("CommandRecieved", arguments.DeepClone().AsArray()));
                }
                else
                    answer["E"] = "The hub " + HubName + " has no method '" + method + "' with " + arguments.Count + " arguments.";
            }
            return answer.ToJsonString();
        }

        /// <summary>The connection ends: its team's other connections get Disconnected.</summary>
        private void Leave(HubClient client)
        {
            lock (clients)
            {
                if (!clients.Remove(client.Id))
                    return;
                client.Messages.Writer.TryComplete();
                if (client.ProjectId != null)
                    foreach (HubClient other in Team(client.ProjectId, client))
                        Push(other, "Disconnected", client.UserName, client.ProjectId);
            }
        }

        private List<HubClient> Team(string projectId, HubClient except)
        {
            return clients.Values.Where(c => c != except && c.ProjectId == projectId).ToList();
        }

        private static void Push(HubClient client, string method, string userName, string projectId)
        {
            client.Messages.Writer.TryWrite(Message(method, new JsonArray(userName, projectId)));
        }

        private static JsonNode Message(string method, JsonArray arguments)
        {
            return new JsonObject { ["H"] = HubName, ["M"] = method, ["A"] = arguments };
        }

        private static async Task Event(HttpContext context, string data)
        {
            await context.Response.WriteAsync("data: " + data + "\n\n");
            await context.Response.Body.FlushAsync();
        }

        private static Task Json(HttpContext context, string json)
        {
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(json);
        }
    }
}
