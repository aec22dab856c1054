// Stand-in for buildingSMART's Data Dictionary (bsDD) web API, which these machines can't reach.
// It serves the two calls that bsDDConnectAPI makes, from dictionary.json beside it:
//   GET /api/Class/v1?uri=…     the class whose uri equals the uri parameter
//   GET /api/Property/v4?uri=…  the property whose uri equals the uri parameter, surrounding spaces trimmed
// and answers 404 to anything else. Usage: BsddApi [address], by default http://127.0.0.1:5080/
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace BsddApi
{
    public static class BsddApiStub
    {
        private const string k_default_address = "http://127.0.0.1:5080/";

        public static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : k_default_address;
            Start(address);
            Console.WriteLine($"bsDD web API stand-in listening on {address}");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string address)
        {
            var dictionary = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "dictionary.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    var found = Find(dictionary, context.Request.Url.AbsolutePath, context.Request.QueryString["uri"]);
                    context.Response.StatusCode = found == null ? 404 : 200;
                    context.Response.ContentType = "application/json";
                    var body = Encoding.UTF8.GetBytes(found?.ToJsonString() ?? "{\"message\":\"Not found\"}");
                    await context.Response.OutputStream.WriteAsync(body);
                    context.Response.Close();
                }
            });
            return listener;
        }

        private static JsonNode? Find(JsonNode dictionary, string path, string? uri)
        {
            var (entries, key) = path switch
            {
                "/api/Class/v1" => (dictionary["classes"], uri),
                "/api/Property/v4" => (dictionary["properties"], uri?.Trim()),
                _ => (null, null)
            };
            return entries?.AsArray().FirstOrDefault(e => (string?)e["uri"] == key);
        }
    }
}
