/*
 * Describes one weather map service as read from JSON, including the URL template that the
 * CreateUrl overloads fill with coordinates and zoom. When the JSON omits the update and recenter
 * intervals, both stay at 120 seconds.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ThirdRailsCore.Classes.Weather
{
    public sealed class WeatherServiceConfiguration
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("default")]
        public bool Default { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("supportsPin")]
        public bool SupportsPin { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("updateUrl")]
        public string UpdateUrl { get; set; }

        [JsonProperty("css")]
        public string Css { get; set; }

        [JsonProperty("zoom")]
        public int Zoom { get; set; }

        [JsonProperty("updateIntervalSeconds")]
        public int UpdateIntervalSeconds { get; set; } = 120;

        [JsonProperty("recenterIntervalSeconds")]
        public int RecenterIntervalSeconds { get; set; } = 120;

        /// <summary>
        /// Fills {lat}, {lon} and {zoom}, rounding coordinates to at most six decimals with a '.'
        /// separator. For example, 5.1234567 becomes "5.123457" and 52.0 becomes "52". Placeholders
        /// such as {pinlat} stay in the result as written.
        /// </summary>
        public string CreateUrl(
            double latitude,
            double longitude)
        {
            return Url
                .Replace(
                    "{lat}",
                    latitude.ToString("0.######", CultureInfo.InvariantCulture))
                .Replace(
                    "{lon}",
                    longitude.ToString("0.######", CultureInfo.InvariantCulture))
                .Replace(
                    "{zoom}",
                    Zoom.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Also fills {pinlat} and {pinlon}. Here the coordinates use the invariant default format
        /// without rounding, while Zoom uses the current culture.
        /// </summary>
        public string CreateUrl(
            double centerLat,
            double centerLon,
            double pinLat,
            double pinLon)
        {
            return Url
                .Replace("{lat}", centerLat.ToString(CultureInfo.InvariantCulture))
                .Replace("{lon}", centerLon.ToString(CultureInfo.InvariantCulture))
                .Replace("{pinlat}", pinLat.ToString(CultureInfo.InvariantCulture))
                .Replace("{pinlon}", pinLon.ToString(CultureInfo.InvariantCulture))
                .Replace("{zoom}", Zoom.ToString());
        }

        /// <summary>
        /// Anything that shows the object through ToString, such as a list control, displays the
        /// service name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
