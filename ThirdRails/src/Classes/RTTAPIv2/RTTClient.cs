/*
 * Fetches train service data as JSON over HTTP from the base address in Constants.RADARBaseUrl.
 * The two public query methods validate their arguments, build a relative endpoint with
 * percent-encoded query values and hand it to GetAsync. GetAsync joins the endpoint to the base,
 * sends a GET that accepts JSON, throws on a non-success status and deserializes the body with
 * Json.NET. A null deserialized result becomes an empty list, so callers get either a list or an
 * exception. One static HttpClient is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.RTTAPIv2;
using Newtonsoft.Json;

namespace ThirdRails.Classes.RTTAPIv2
{
    public class RTTClient
    {
        /// <summary>
        /// Static, so every RTTClient instance sends through this one client.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();

        public async Task<List<LocationService>> GetLocationServicesAsync(string fromStationCode, DateTime dateTime, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Passing null for the destination leaves toStationCode out of the query.
            return await GetLocationServicesAsync(fromStationCode, null, dateTime, cancellationToken);
        }

        public async Task<List<LocationService>> GetLocationServicesAsync(string fromStationCode, string toStationCode, DateTime dateTime, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(fromStationCode))
            {
                throw new ArgumentException("A from station code is required.", "fromStationCode");
            }
            // The time is sent with seconds precision, a literal 'T' and no offset or fraction;
            // DateTime.Kind does not change the text.
            string text = "api/RTT/Locations?fromStationCode=" + Encode(fromStationCode.Trim()) + "&dateTime=" + Encode(dateTime.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
            // A blank or whitespace destination is treated the same as none.
            if (!string.IsNullOrWhiteSpace(toStationCode))
            {
                text = text + "&toStationCode=" + Encode(toStationCode.Trim());
            }
            // Either a null result (a JSON body of "null") or a null Services property yields an
            // empty list.
            return (await GetAsync<LocationServicesResult>(text, cancellationToken))?.Services ?? new List<LocationService>();
        }

        public async Task<List<TimeTableRow>> GetServiceAsync(string uniqueIdentity, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(uniqueIdentity))
            {
                throw new ArgumentException("A unique identity is required.", "uniqueIdentity");
            }
            // This endpoint returns a bare JSON array of rows rather than a wrapper object.
            List<ServiceTimeTableRow> list = await GetAsync<List<ServiceTimeTableRow>>("api/RTT/Service?uniqueIdentity=" + Encode(uniqueIdentity.Trim()), cancellationToken);
            if (list == null)
            {
                return new List<TimeTableRow>();
            }

            // Each row is copied field by field into the program's TimeTableRow; any TimeTableRow
            // member not listed keeps its default.
            List<TimeTableRow> list2 = new List<TimeTableRow>();
            foreach (ServiceTimeTableRow item in list)
            {
                list2.Add(new TimeTableRow
                {
                    Destination = item.Destination,
                    StationCode = item.StationCode,
                    Arrival = item.Arrival,
                    Departure = item.Departure,
                    RealArrival = item.RealArrival,
                    ArrivalSeconds = item.ArrivalSeconds,
                    Platform = item.Platform,
                    Action = item.Action
                });
            }
            return list2;
        }

        private static async Task<T> GetAsync<T>(string endpoint, CancellationToken cancellationToken)
        {
            // Trimming both sides leaves exactly one '/' between base and endpoint, whether or not
            // the base ends with one or the endpoint starts with one.
            string requestUri = Constants.RADARBaseUrl.TrimEnd('/') + "/" + endpoint.TrimStart('/');
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, requestUri))
            {
                request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's synchronization context, such as a UI thread.
                using (HttpResponseMessage response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(continueOnCapturedContext: false))
                {
                    // A non-2xx status throws HttpRequestException here, so an error body is never
                    // deserialized.
                    response.EnsureSuccessStatusCode();
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false));
                }
            }
        }

        private static string Encode(string value)
        {
            // Uri.EscapeDataString percent-encodes reserved characters such as '&', '=' and ':',
            // so a value cannot split or end the query string.
            return Uri.EscapeDataString(value);
        }
    }
}
