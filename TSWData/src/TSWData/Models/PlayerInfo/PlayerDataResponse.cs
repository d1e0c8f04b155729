/*
 * Holds a player data reply, a result string plus PlayerInfo values. CurrentTile holds a tile
 * position as integer x and y read from JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TSWData.Models.PlayerInfo
{
    public class CurrentTile
    {
        [JsonProperty("x")]
        public int X { get; set; }

        [JsonProperty("y")]
        public int Y { get; set; }
    }

    public class PlayerDataResponse
    {
        [JsonProperty("Result")]
        public string Result { get; set; }

        [JsonProperty("Values")]
        public PlayerInfo Values { get; set; }
    }
}
