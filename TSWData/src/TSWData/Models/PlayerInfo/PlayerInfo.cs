/*
 * Holds player details mapped from camel-case JSON keys: a geographic location, the current tile,
 * a profile name and the camera mode as a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TSWData.Models.PlayerInfo
{
    public class PlayerInfo
    {
        [JsonProperty("geoLocation")]
        public GeoLocation GeoLocation { get; set; }

        [JsonProperty("currentTile")]
        public CurrentTile CurrentTile { get; set; }

        [JsonProperty("playerProfileName")]
        public string PlayerProfileName { get; set; }

        [JsonProperty("cameraMode")]
        public string CameraMode { get; set; }
    }
}
