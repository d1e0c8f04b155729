using System;
using ThirdRailsCore.Enums;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// A point of interest placed on the map; saved in projects and sent to the radar.
    /// </summary>
    [Serializable]
    public class POI
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string ExtraInfo { get; set; }
        public POIType POIType { get; set; }
        public double Lat { get; set; }
        public double Long { get; set; }
        public string TimeStamp { get; set; }
        public string TimeFromStart { get; set; }
    }
}
