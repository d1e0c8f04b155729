namespace ThirdRailsCore.Models
{
    /// <summary>
    /// Arrival times are seconds after the departure from the first stop.
    /// </summary>
    public class RouteXBriefingStop
    {
        public int StationId { get; set; }
        public string StationName { get; set; }
        public double DistanceFromStartKm { get; set; }
        public double MinArrivalSeconds { get; set; }
        public double AvgArrivalSeconds { get; set; }
        public double MaxArrivalSeconds { get; set; }
        public double AvgSegmentDurationSeconds { get; set; }
    }
}
