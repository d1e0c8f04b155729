/*
 * Sends models to the radar server. Each public method names a route and passes its model to
 * PostAsync, the only method that talks HTTP. PostAsync joins the trimmed base address, the route
 * and the escaped view id into the URL, posts the model as UTF-8 JSON through one HttpClient
 * shared by all instances, and yields whether the status code was a success. Any exception, a
 * timeout included, is written to the console and becomes false; only PostStationsAsync hands that
 * result to its caller as Task<bool>.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ThirdRailsCore.Models;

namespace ThirdRailsCore.data.Services
{
    /// <summary>
    /// REST client of the radar server: sends positions, broadcast info, points of interest and
    /// stations as JSON to {baseUrl}/api/Radar/{route}?viewId={viewId}. Transport and server errors
    /// are absorbed, because the callers are fire-and-forget handlers.
    /// </summary>
    public class RadarDataService
    {
        /// <summary>
        /// Static, so the ten-second timeout holds for the posts of every instance.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        private readonly string _baseUrl;
        private readonly string _viewId;

        public RadarDataService(string baseUrl, string viewId)
        {
            _baseUrl = (baseUrl ?? string.Empty).TrimEnd('/');
            _viewId = viewId ?? string.Empty;
        }

        public Task PostPostionAsync(PositionModel position)
        {
            return PostAsync("Position", position);
        }

        public Task PostBroadcastInfoAsync(BroadcastInfoModel broadcastInfo)
        {
            return PostAsync("BroadcastInfo", broadcastInfo);
        }

        public Task PostPOISAsync(PoisModel pois)
        {
            return PostAsync("Pois", pois);
        }

        public Task DeletePoints(IdModel id)
        {
            return PostAsync("DeletePoints", id);
        }

        public Task<bool> PostStationsAsync(List<StationInfo> stations)
        {
            return PostAsync("Stations", stations);
        }

        private async Task<bool> PostAsync(string route, object model)
        {
            try
            {
                string url = _baseUrl + "/api/Radar/" + route + "?viewId=" + Uri.EscapeDataString(_viewId);
                using (var content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json"))
                using (HttpResponseMessage response = await HttpClient.PostAsync(url, content).ConfigureAwait(false))
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[RadarDataService] " + route + ": " + ex.Message);
                return false;
            }
        }
    }
}
