/*
 * Holds a minimum and a maximum for one weather value.
 */
namespace BraneBex.Model
{
    public class WeatherValueRange
    {
        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }
}
