/*
 * Wraps one HttpClient for the TSW HTTP API, joining a slash-trimmed base URL with an endpoint
 * path and putting the DTGCommKey header on each request it builds. GetDataAsync, PostAsync,
 * PutAsync and PatchAsync all pass through SendRequestAsync. That method serializes an optional
 * body as JSON, throws on a non-success status and deserializes the reply into the caller's type.
 * CheckApiAvailabilityAsync never throws: it returns true only when the status succeeds and the
 * body's Result reads SUCCESS, and false otherwise.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using TSWData.Models;

namespace TSWData.Classes
{
    public class TSWAPIClient
    {
        private readonly string _baseUrl;
        private readonly string _apiKey;
        private readonly HttpClient _httpClient;

        public TSWAPIClient(string baseUrl, string apiKey)
        {
            // Trailing slashes are trimmed so the "{base}/{endpoint}" joins below give one
            // separator: a base of "x/" with endpoint "/info" becomes "x/info".
            _baseUrl = baseUrl.TrimEnd('/');
            _apiKey = apiKey;
            _httpClient = new HttpClient();
        }

        private HttpRequestMessage CreateRequest(HttpMethod method, string endpoint = "")
        {
            // An empty endpoint targets the base URL itself; otherwise leading slashes are
            // stripped before joining.
            string url = string.IsNullOrEmpty(endpoint) ? _baseUrl : $"{_baseUrl}/{endpoint.TrimStart('/')}";
            return new HttpRequestMessage(method, url)
            {
                Headers = { { "DTGCommKey", _apiKey } }
            };
        }

        private async Task<T> SendRequestAsync<T>(string endpoint, HttpMethod method, object content = null)
        {
            var url = $"{_baseUrl}/{endpoint.TrimStart('/')}";
            var request = new HttpRequestMessage(method, url);
            request.Headers.Add("DTGCommKey", _apiKey);

            // A null content sends the request with no body, so PATCH callers can carry the value
            // in the query string instead.
            if (content != null)
            {
                var json = JsonConvert.SerializeObject(content);
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }

            try
            {
                var response = await _httpClient.SendAsync(request);
                // A non-2xx status becomes an HttpRequestException, which is logged and rethrown
                // below; JSON errors from deserializing are not caught and reach the caller
                // unchanged.
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
            catch (HttpRequestException ex)
            {
                Console.WriteLine($"Request error: {ex.Message}");
                throw;
            }
            finally
            {
                // The request is disposed whether the call returned or threw.
                request.Dispose();
            }
        }
        /// <summary>
        /// Checks the CurrentDrivableActor.LatLon endpoint to find out whether a drivable actor is available in the TSW application.
        /// </summary>
        public async Task<bool> IsDriveableActorAvailableAsync() => await CheckApiAvailabilityAsync("get/CurrentDrivableActor.LatLon");
        /// <summary>
        /// The default "info" endpoint checks general reachability; IsDriveableActorAvailableAsync
        /// passes the LatLon endpoint to test for a drivable actor.
        /// </summary>
        public async Task<bool> CheckApiAvailabilityAsync(string checkEndPoint = "info")
        {
            var request = CreateRequest(HttpMethod.Get, checkEndPoint);

            try
            {
                var response = await _httpClient.SendAsync(request);
                var content = await response.Content.ReadAsStringAsync();
                var deserialized = JsonConvert.DeserializeObject<ApiResponse>(content);
                // ToUpper makes the match case-insensitive, so "Success" passes; a null body or a
                // missing Result counts as unavailable.
                bool responseValid = deserialized != null && deserialized.Result != null && deserialized.Result.ToUpper() == "SUCCESS";
                return response.IsSuccessStatusCode && responseValid;
            }
            catch
            {
                // Any exception, such as a network failure or unreadable JSON, becomes false
                // instead of propagating.
                return false;
            }
            finally
            {
                request?.Dispose();
            }
        }

        public async Task<T> GetDataAsync<T>(string endpoint) =>
            await SendRequestAsync<T>(endpoint, HttpMethod.Get);

        public async Task<T> PostAsync<T>(string endpoint, object content) =>
            await SendRequestAsync<T>(endpoint, HttpMethod.Post, content);

        public async Task<T> PutAsync<T>(string endpoint, object content) =>
            await SendRequestAsync<T>(endpoint, HttpMethod.Put, content);

        /// <summary>
        /// One shared PATCH method instance is reused by every PatchAsync call.
        /// </summary>
        private static readonly HttpMethod Patch = new HttpMethod("PATCH");

        public async Task<T> PatchAsync<T>(string endpoint, object content) =>
            await SendRequestAsync<T>(endpoint, Patch, content);

        public async Task<NodeResponse> GetListNodeResponseAsync(string endpoint)
        {
            try
            {
                return await GetDataAsync<NodeResponse>(endpoint);
            }
            catch (Exception ex)
            {
                // The endpoint is logged with the message and the exception is rethrown, so
                // callers still receive it.
                Console.WriteLine($"Error retrieving NodeResponse from endpoint '{endpoint}': {ex.Message}");
                throw;
            }
        }
    }
}
