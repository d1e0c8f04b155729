/*
 * One recorded ride for RouteX: its distance, its track points, and the simulator and source it
 * came from. Points starts as an empty list, not null.
 */
using System.Collections.Generic;

namespace ThirdRailsCore.Models
{
    public class RouteXActivityRequest
    {
        public double Distance { get; set; }
        public List<RouteXTrackPointModel> Points { get; set; } = new List<RouteXTrackPointModel>();
        public string Simulator { get; set; }
        public string Source { get; set; }
    }
}
