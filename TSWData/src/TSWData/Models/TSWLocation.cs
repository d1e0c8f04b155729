/*
 * Holds a result string with a latitude and longitude as doubles.
 */
namespace TSWData.Models
{
    public class TSWLocation
    {
        public string Result { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
    }
}
