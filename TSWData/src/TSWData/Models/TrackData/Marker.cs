/*
 * Holds one track marker: station name, an offset, a distance in DistanceToStationCM, platform
 * length, marker type and name.
 */
namespace TSWData.Models.TrackData
{
    public class Marker
    {
        public string StationName { get; set; }
        public DistanceToStation DistanceToStation { get; set; }
        public double DistanceToStationCM { get; set; }
        public double PlatformLength { get; set; }
        public string MarkerType { get; set; }
        public string MarkerName { get; set; }
    }
}
