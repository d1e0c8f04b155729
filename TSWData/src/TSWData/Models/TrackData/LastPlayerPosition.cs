/*
 * Holds a height, the distance to it, and a tunnel-found flag.
 */
namespace TSWData.Models.TrackData
{
    public class LastPlayerPosition
    {
        public double Height { get; set; }
        public double DistanceToHeight { get; set; }
        public bool BTunnelFound { get; set; }
    }
}
