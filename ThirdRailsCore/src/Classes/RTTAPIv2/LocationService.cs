namespace ThirdRailsCore.Classes.RTTAPIv2
{
    /// <summary>
    /// One service found at a station by the radar server's RTT search.
    /// </summary>
    public class LocationService
    {
        public string TrainReportingIdentity { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string UniqueIdentity { get; set; }
        public TOC TOC { get; set; }
    }
}
