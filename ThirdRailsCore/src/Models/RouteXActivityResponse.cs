/*
 * Two counts returned for a processed activity: stations detected and segments created.
 */
namespace ThirdRailsCore.Models
{
    public class RouteXActivityResponse
    {
        public int StationsDetected { get; set; }
        public int SegmentsCreated { get; set; }
    }
}
