using System.Collections.Generic;

namespace ThirdRailsCore.Models
{
    /// <summary>
    /// What RouteX knows of one route from the rides observed on it; durations in seconds.
    /// </summary>
    public class RouteXBriefingModel
    {
        public int RouteId { get; set; }
        public string RouteKey { get; set; }
        public string DisplayName { get; set; }
        public int SampleCount { get; set; }
        public int StationCount { get; set; }
        public double DistanceKm { get; set; }
        public int ObservedRides { get; set; }
        public double MinDurationSeconds { get; set; }
        public double AvgDurationSeconds { get; set; }
        public double MaxDurationSeconds { get; set; }
        public List<RouteXBriefingStop> Stops { get; set; } = new List<RouteXBriefingStop>();
    }
}
