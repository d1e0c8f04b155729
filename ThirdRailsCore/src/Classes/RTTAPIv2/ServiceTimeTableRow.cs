namespace ThirdRailsCore.Classes.RTTAPIv2
{
    /// <summary>
    /// One stop of a service as the radar server's RTT proxy returns it; copied into a
    /// TimeTableRow field by field.
    /// </summary>
    public class ServiceTimeTableRow
    {
        public string Destination { get; set; }
        public string StationCode { get; set; }
        public string Arrival { get; set; }
        public string Departure { get; set; }
        public string RealArrival { get; set; }
        public int ArrivalSeconds { get; set; }
        public string Platform { get; set; }
        public ActionType Action { get; set; }
    }
}
