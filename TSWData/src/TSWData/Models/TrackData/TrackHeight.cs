/*
 * Has the same fields as LastPlayerPosition and is used for each entry in TrackHeights.
 */
namespace TSWData.Models.TrackData
{
    public class TrackHeight
    {
        public double Height { get; set; }
        public double DistanceToHeight { get; set; }
        public bool BTunnelFound { get; set; }
    }
}
