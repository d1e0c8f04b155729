/*
 * Holds a longitude and latitude, read from the lowercase JSON keys "longitude" and "latitude".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TSWData.Models.PlayerInfo
{
    public class GeoLocation
    {
        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }
    }
}
