// Stand-in for the program's RIA domain service (TeldeRexDomainService.svc): answers what stubs/RiaServices'
// WebDomainClient posts to <service uri>/<operation>. The body is a JSON object of the operation's parameters by name,
// each in DataContract JSON; an invoke answers {"Result": ...}, a query {"Results": [...]}, SubmitChanges the entries
// the server changed. An operation is a public method, named as the client names it, of a DomainOperations class in
// this assembly (one a service area); an entity change of type T is its InsertT/UpdateT/DeleteT method. A failure
// answers a non-2xx status with {"Message", "Status"}, which the client turns into a DomainOperationException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.ServiceModel.DomainServices.Client;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using TeldeRex.RIA.Services.Web.DTO;

namespace Server
{
    /// <summary>The base of the classes that hold the domain service's operations; one instance answers one request.</summary>
    public abstract class DomainOperations
    {
        public Store Store { get; internal set; }

        public Outbox Outbox { get; internal set; }

        /// <summary>The site's address as the request reached it, e.g. http://localhost:5080/, for links the server hands out.</summary>
        public string SiteAddress { get; internal set; }
    }

    public static class DomainService
    {
        public const string Path = "/ClientBin/TeldeRex-RIA-Services-Web-TeldeRexDomainService.svc";

        private static readonly Dictionary<string, MethodInfo> operations = typeof(DomainService).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(DomainOperations)) && !t.IsAbstract)
            .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            .ToDictionary(m => m.Name);

        private static readonly Type[] entityTypes = typeof(UserDTO).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Entity))).ToArray();

        public static void Map(WebApplication app)
        {
            app.MapPost(Path + "/{operation}", Answer);
        }

        private static async Task Answer(HttpContext context, string operation)
        {
            JsonDocument body;
            using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
                body = JsonDocument.Parse(await reader.ReadToEndAsync());
            string answer;
            try
            {
                if (operation == "SubmitChanges")
                    answer = Submit(context, body.RootElement);
                else
                {
                    MethodInfo method;
                    if (!operations.TryGetValue(operation, out method))
                    {
                        await Fail(context, 404, "The domain service has no operation '" + operation + "'.");
                        return;
                    }
                    object[] arguments = method.GetParameters().Select(p => Read(body.RootElement, p.Name, p.ParameterType)).ToArray();
                    object result = Call(context, method, arguments);
                    Type entity = method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : null;
                    answer = entity != null && entity.IsSubclassOf(typeof(Entity))
                        ? "{\"Results\":" + Write(Activator.CreateInstance(typeof(List<>).MakeGenericType(entity), result), typeof(List<>).MakeGenericType(entity)) + "}"
                        : "{\"Result\":" + (method.ReturnType == typeof(void) ? "null" : Write(result, method.ReturnType)) + "}";
                }
            }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException ? e.InnerException : e;
                await Fail(context, 500, error.Message);
                return;
            }
            context.Response.ContentType = "application/json";
            await context.Response.WriteAsync(answer);
        }

        /// <summary>Runs each change through its Insert/Update/Delete method; the answer gives back each entity as stored.</summary>
        private static string Submit(HttpContext context, JsonElement entries)
        {
            var results = new List<string>();
            foreach (JsonElement entry in entries.EnumerateArray())
            {
                string typeName = entry.GetProperty("Type").GetString(), kind = entry.GetProperty("Operation").GetString();
                Type type = entityTypes.Single(t => t.Name == typeName);
                MethodInfo method;
                if (!operations.TryGetValue(kind + typeName, out method))
                    throw new InvalidOperationException("The domain service cannot " + kind.ToLowerInvariant() + " entities of type '" + typeName + "'.");
                object entity = Read(entry, "Entity", type);
                Call(context, method, method.GetParameters().Length == 1 ? new[] { entity } : new[] { entity, Read(entry, "OriginalEntity", type) });
                results.Add("{\"Id\":" + entry.GetProperty("Id").GetInt32() + ",\"Entity\":" + Write(entity, type) + "}");
            }
            return "[" + string.Join(",", results) + "]";
        }

        private static object Call(HttpContext context, MethodInfo method, object[] arguments)
        {
            var target = (DomainOperations)Activator.CreateInstance(method.DeclaringType);
            target.Store = context.RequestServices.GetRequiredService<Store>();
            target.Outbox = context.RequestServices.GetRequiredService<Outbox>();
            target.SiteAddress = context.Request.Scheme + "://" + context.Request.Host + "/";
            lock (target.Store)
                return method.Invoke(target, arguments);
        }

        private static object Read(JsonElement parent, string name, Type type)
        {
            JsonElement value;
            if (!parent.TryGetProperty(name, out value) || value.ValueKind == JsonValueKind.Null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(value.GetRawText())))
                return new DataContractJsonSerializer(type).ReadObject(stream);
        }

        private static string Write(object value, Type type)
        {
            if (value == null)
                return "null";
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(type).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static Task Fail(HttpContext context, int status, string message)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync("{\"Message\":" + JsonSerializer.Serialize(message) + ",\"Status\":" + (int)OperationErrorStatus.ServerError + "}");
        }
    }
}
