/*
 * One sampled point of a ride: latitude, longitude, the time of the sample and the speed.
 */
using System;

namespace ThirdRailsCore.Models
{
    public class RouteXTrackPointModel
    {
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime Time { get; set; }
        public double Speed { get; set; }
    }
}
