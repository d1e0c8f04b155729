/*
 * Holds one location event read from JSON, mapping the snake_case keys onto coordinates, speed in
 * kph and an ISO 8601 time string, with a readable ToString.
 */
using Newtonsoft.Json;

public class SocketLocation 
{ 
    [JsonProperty("event")]
    public string Event { get; set; }
    [JsonProperty("lat")] 
    public double Latitude { get; set; }
    [JsonProperty("long")] 
    public double Longitude { get; set; }
    [JsonProperty("speed_kph")] 
    public double SpeedKph { get; set; }
    [JsonProperty("time_iso_8601")] 
    public string TimeIso8601 { get; set; }
    public override string ToString() => $"Event: {Event}, Latitude: {Latitude}, Longitude: {Longitude}, " + $"Speed: {SpeedKph} kph, Time: {TimeIso8601}";
}
