using System;
using ThirdRailsCore.Helpers;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// One position sample of the train. Distance is the travelled total in miles.
    /// </summary>
    [Serializable]
    public class Location
    {
        public double Lat { get; set; }
        public double Long { get; set; }
        public float Speed { get; set; }
        public float Elevation { get; set; }
        public string TimeStamp { get; set; }
        public string TimeFromStart { get; set; }
        public double DeltaHeight { get; set; }
        public double Distance { get; set; }
        public double DistanceKm
        {
            get { return TRGeoUtils.MilesToKilometer(Distance); }
        }
        public string Announcement { get; set; }

        /// <summary>
        /// A location without a position (no read from the simulator).
        /// </summary>
        public static Location Empty
        {
            get { return new Location(); }
        }

        public bool IsEmpty
        {
            get { return Lat == 0 && Long == 0; }
        }

        /// <summary>
        /// True for a real position: finite coordinates within the earth's range, not 0,0.
        /// </summary>
        public bool IsValid()
        {
            return !IsEmpty
                && !double.IsNaN(Lat) && !double.IsNaN(Long)
                && Lat >= -90 && Lat <= 90
                && Long >= -180 && Long <= 180;
        }
    }
}
