using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsLogbook.Classes;

namespace ThirdRailsLogbook.Helpers
{
    public static class ActivityHelper
    {
        /// <summary>
        /// Builds a ride from the service context and the recorded track: distance (miles) from
        /// the track's running total, duration from its first and last time stamps, loco and class
        /// from the rolling stock. The log dialog fills in the rest.
        /// </summary>
        public static Activity CreateActivity(BroadCastInfo broadCastInfo, List<Location> locations)
        {
            locations = locations ?? new List<Location>();
            string loco = broadCastInfo.RollingStock ?? string.Empty;
            return new Activity
            {
                Date = DateTime.Now,
                Description = broadCastInfo.TrainNumber,
                Origin = broadCastInfo.Origin,
                Destination = broadCastInfo.Destination,
                Loco = loco,
                Class = Regex.Match(loco, @"\bClass\s+\S+", RegexOptions.IgnoreCase).Value,
                Stock = broadCastInfo.StockInfo,
                TOC = broadCastInfo.TOC,
                Simulator = broadCastInfo.SimulatorType == SimulatorType.TSW ? "TSW" : broadCastInfo.SimulatorType.ToString(),
                Locations = locations,
                TimeTable = broadCastInfo.LiveTimeTable ?? new List<TimeTableRow>(),
                Distance = locations.Count > 0 ? locations.Max(n => n.Distance) : 0,
                Duration = GetDuration(locations)
            };
        }

        private static TimeSpan GetDuration(List<Location> locations)
        {
            if (locations.Count < 2
                || !TimeSpan.TryParse(locations.First().TimeStamp, out TimeSpan start)
                || !TimeSpan.TryParse(locations.Last().TimeStamp, out TimeSpan end))
            {
                return TimeSpan.Zero;
            }
            // A ride past midnight ends on the next day.
            return end >= start ? end - start : end + TimeSpan.FromDays(1) - start;
        }
    }
}
