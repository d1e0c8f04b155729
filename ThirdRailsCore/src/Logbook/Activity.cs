using System;
using System.Collections.Generic;
using BraneBex.Model;
using ThirdRailsCore.Classes;

namespace ThirdRailsLogbook.Classes
{
    /// <summary>
    /// A logged ride with its track, timetable and weather story. Only Version 1 rides are
    /// published to the feed.
    /// </summary>
    public class Activity : ActivityBase
    {
        public WeatherStory WeatherStory { get; set; }
        public List<Location> Locations { get; set; } = new List<Location>();
        public List<TimeTableRow> TimeTable { get; set; } = new List<TimeTableRow>();
        public string Driver { get; set; }
        public string User { get; set; }
        public string Guid { get; set; }
        public int Version { get; set; }
        public string Note { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
    }
}
