using System;
using ThirdRailsCore.Helpers;

namespace ThirdRailsLogbook.Classes
{
    /// <summary>
    /// The summary of a logged ride, as the logbook lists it. Distance is in miles.
    /// </summary>
    public class ActivityBase
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string Class { get; set; }
        public string Loco { get; set; }
        public string Stock { get; set; }
        public string TOC { get; set; }
        public string Country { get; set; }
        public string Route { get; set; }
        public string Scenario { get; set; }
        public string ScenarioSource { get; set; }
        public double Distance { get; set; }
        public double DistanceKm
        {
            get { return TRGeoUtils.MilesToKilometer(Distance); }
        }
        public TimeSpan Duration { get; set; }
        public string Simulator { get; set; }
        public string ActivityType { get; set; }
        /// <summary>
        /// True while the ride still has to be (re)published to the feed.
        /// </summary>
        public bool Republish { get; set; }
    }
}
