/*
 * Serialises a request to JSON, posts it to the fixed address and deserialises the reply. A
 * non-success status throws through EnsureSuccessStatusCode instead of returning.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ThirdRailsCore.Models;

namespace ThirdRailsCore.Clients
{
    /// <summary>
    /// Posts a recorded ride to the RouteX endpoint given by its full address.
    /// </summary>
    public class RouteXClient
    {
        /// <summary>
        /// One static client is shared by every instance and every call.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();
        private readonly string _url;

        public RouteXClient(string url)
        {
            _url = url;
        }

        public async Task<RouteXActivityResponse> PostActivityAsync(RouteXActivityRequest request)
        {
            using (var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"))
            using (HttpResponseMessage response = await HttpClient.PostAsync(_url, content).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // A body that deserialises to null, such as the JSON text null, gives an empty
                // response object rather than null.
                return JsonConvert.DeserializeObject<RouteXActivityResponse>(json) ?? new RouteXActivityResponse();
            }
        }
    }
}
