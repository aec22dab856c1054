/*
 * Performs HTTP GET requests that expect JSON and turns the response body into a typed object with
 * Newtonsoft.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace RaldaDor.bsDDConnectAPI.Services
{
    public class HttpService
    {
        public HttpService()
        {
        }

        private string Base64UrlDecode(string text)
        {
            // Replace the URL-safe characters with the standard Base64 ones.
            text = text.Replace('-', '+').Replace('_', '/');

            // Add the correct padding (required for Base64).
            text = text.PadRight(text.Length + (4 - text.Length % 4) % 4, '=');

            // Decode in UTF-8.
            byte[] bytes = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(bytes, 0, bytes.Count());
        }

        /// <summary>
        /// Uses a new HttpClient for each call and asks for application/json. A non-success status
        /// throws from EnsureSuccessStatusCode before the body is read, and a JSON null body yields
        /// default(T); exceptions propagate to the caller.
        /// </summary>
        public async Task<T?> GetRequestAsync<T>(string url)
        {
            T? result = default(T);
            try
            {
                var client = new HttpClient();
                var request = new HttpRequestMessage(HttpMethod.Get, url);
                request.Headers.Add("Accept", "application/json");

                var response = await client.SendAsync(request);
                response.EnsureSuccessStatusCode();

                string result_string = await response.Content.ReadAsStringAsync();
                // Malformed or mismatched JSON throws a Newtonsoft JsonException subtype instead
                // of returning default.
                result = JsonConvert.DeserializeObject<T>(result_string);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
    }
}
