/*
 * A named station at a latitude and longitude; RadarDataService posts lists of these.
 */
namespace ThirdRailsCore.Models
{
    public class StationInfo
    {
        public string Name { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
    }
}
