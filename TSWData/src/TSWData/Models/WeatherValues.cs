/*
 * Holds seven weather readings as floats, each paired with an int property named with an
 * Overridden suffix. No JsonProperty attributes are set, so Json.NET binds JSON keys by property
 * name ignoring case, and "temperature" fills Temperature.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TSWData.Models
{
    public class WeatherValues
    {
        public float Temperature { get; set; }
        public int TemperatureOverridden { get; set; }
        public float Cloudiness { get; set; }
        public int CloudinessOverridden { get; set; }
        public float Precipitation { get; set; }
        public int PrecipitationOverridden { get; set; }
        public float Wetness { get; set; }
        public int WetnessOverridden { get; set; }
        public float GroundSnow { get; set; }
        public int GroundSnowOverridden { get; set; }
        public float PiledSnow { get; set; }
        public int PiledSnowOverridden { get; set; }
        public float FogDensity { get; set; }
        public int FogDensityOverridden { get; set; }
    }
}
