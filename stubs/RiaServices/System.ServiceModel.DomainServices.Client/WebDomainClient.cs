// Stand-in for System.ServiceModel.DomainServices.Client.WebDomainClient<TContract> (WCF RIA Services client): the
// DomainClient that reaches the domain service at a web address (relative to the application's Host.Source). Each
// query, invoke and submit is an HTTP POST to <service uri>/<operation name> whose body is a JSON object of the
// parameters by name, each in DataContract JSON; an invoke answers {"Result": ...}, a query {"Results": [...]}, a submit
// (<service uri>/SubmitChanges, a list of the changes) the entries the server changed. An answer with an error status
// carries {"Message", "Status"} and becomes a DomainOperationException.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private static readonly HttpClient http = new HttpClient();

        public WebDomainClient(Uri serviceUri)
        {
            if (serviceUri == null)
                throw new ArgumentNullException("serviceUri");
            ServiceUri = serviceUri;
        }

        public Uri ServiceUri { get; private set; }

        public override async Task<IEnumerable<Entity>> QueryAsync(EntityQuery query)
        {
            JsonElement answer = await Post(query.QueryName, Parameters(query.Parameters));
            return ((IEnumerable<Entity>)Read(answer.GetProperty("Results"), query.EntityType.MakeArrayType())).ToList();
        }

        public override async Task<object> InvokeAsync(InvokeArgs invokeArgs)
        {
            JsonElement answer = await Post(invokeArgs.OperationName, Parameters(invokeArgs.Parameters));
            if (invokeArgs.ReturnType == null || invokeArgs.ReturnType == typeof(void))
                return null;
            return Read(answer.GetProperty("Result"), invokeArgs.ReturnType);
        }

        public override async Task<IEnumerable<ChangeSetEntry>> SubmitAsync(EntityChangeSet changeSet)
        {
            List<ChangeSetEntry> entries = changeSet.GetChangeSetEntries().ToList();
            string body = "[" + string.Join(",", entries.Select(e => "{\"Id\":" + e.Id + ",\"Operation\":\"" + e.Operation + "\",\"Type\":\"" + e.Entity.GetType().Name
                + "\",\"Entity\":" + Write(e.Entity) + ",\"OriginalEntity\":" + Write(e.OriginalEntity) + "}")) + "]";
            JsonElement answer = await Post("SubmitChanges", body);
            return answer.EnumerateArray().Select(r =>
            {
                ChangeSetEntry sent = entries.Single(e => e.Id == r.GetProperty("Id").GetInt32());
                return new ChangeSetEntry(sent.Id, (Entity)Read(r.GetProperty("Entity"), sent.Entity.GetType()), null, sent.Operation);
            }).ToList();
        }

        private async Task<JsonElement> Post(string operationName, string body)
        {
            Uri service = ServiceUri.IsAbsoluteUri ? ServiceUri : new Uri(Application.Current.Host.Source, ServiceUri);
            using (HttpResponseMessage response = await http.PostAsync(service + "/" + operationName, new StringContent(body, Encoding.UTF8, "application/json")))
            {
                string text = await response.Content.ReadAsStringAsync();
                JsonElement answer;
                try
                {
                    answer = JsonDocument.Parse(text).RootElement;
                }
                catch (JsonException)
                {
                    throw new DomainOperationException(string.Format("The domain service at '{0}' answered {1} {2}.", service, (int)response.StatusCode, response.ReasonPhrase), OperationErrorStatus.ServerError);
                }
                if (!response.IsSuccessStatusCode)
                    throw new DomainOperationException(answer.GetProperty("Message").GetString(), (OperationErrorStatus)answer.GetProperty("Status").GetInt32());
                return answer;
            }
        }

        private static string Parameters(IDictionary<string, object> parameters)
        {
            if (parameters == null)
                return "{}";
            return "{" + string.Join(",", parameters.Select(p => JsonSerializer.Serialize(p.Key) + ":" + Write(p.Value))) + "}";
        }

        private static string Write(object value)
        {
            if (value == null)
                return "null";
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(value.GetType()).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static object Read(JsonElement value, Type type)
        {
            if (value.ValueKind == JsonValueKind.Null)
                return null;
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(value.GetRawText())))
                return new DataContractJsonSerializer(type).ReadObject(stream);
        }
    }
}
