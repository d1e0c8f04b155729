/*
 * Holds a two-dimensional X and Y offset as doubles.
 */
namespace TSWData.Models.TrackData
{
    public class DistanceToStation
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
