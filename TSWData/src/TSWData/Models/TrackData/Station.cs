/*
 * Holds the same six properties as Marker, as a separate type used for the Stations list of
 * TrackValues.
 */
namespace TSWData.Models.TrackData
{
    public class Station
    {
        public string StationName { get; set; }
        public DistanceToStation DistanceToStation { get; set; }
        public double DistanceToStationCM { get; set; }
        public double PlatformLength { get; set; }
        public string MarkerType { get; set; }
        public string MarkerName { get; set; }
    }

}
