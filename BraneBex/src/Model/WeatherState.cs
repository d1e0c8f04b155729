/*
 * Holds one snapshot of weather values, from temperature and cloud cover to wetness, snow and fog
 * density.
 */
namespace BraneBex.Model
{
    public class WeatherState
    {
        public double Temperature { get; set; }

        public double Cloudiness { get; set; }

        public double Precipitation { get; set; }

        public double Wetness { get; set; }

        public double GroundSnow { get; set; }

        public double PiledSnow { get; set; }

        public double FogDensity { get; set; }
    }
}
