using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using ThirdRailsCore.Classes;

namespace ThirdRailsCore.Helpers
{
    public static class TimetableHelper
    {
        /// <summary>
        /// True when there are no rows or no row holds an arrival or departure time (a list of
        /// stops for announcements only).
        /// </summary>
        public static bool IsEmptyTimetable(List<TimeTableRow> rows)
        {
            return rows == null || rows.All(n => string.IsNullOrWhiteSpace(n.Arrival) && string.IsNullOrWhiteSpace(n.Departure));
        }

        /// <summary>
        /// Time from the first row's departure to the last row's arrival; a service running past
        /// midnight counts on into the next day. Null when either time is missing.
        /// </summary>
        public static TimeSpan? GetTotalDuration(List<TimeTableRow> rows)
        {
            if (rows == null || rows.Count < 2)
                return null;
            TimeSpan? start = ParseTime(rows.First().Departure) ?? ParseTime(rows.First().Arrival);
            TimeSpan? end = ParseTime(rows.Last().Arrival) ?? ParseTime(rows.Last().Departure);
            if (start == null || end == null)
                return null;
            TimeSpan duration = end.Value - start.Value;
            if (duration < TimeSpan.Zero)
                duration = duration.Add(TimeSpan.FromDays(1));
            return duration;
        }

        /// <summary>
        /// One row per destination, without times.
        /// </summary>
        public static List<TimeTableRow> CreateEmptyTimetable(List<string> destinations)
        {
            return (destinations ?? new List<string>())
                .Select(n => new TimeTableRow
                {
                    Destination = n,
                    Arrival = string.Empty,
                    Departure = string.Empty,
                    Platform = string.Empty,
                    Action = ActionType.NONE
                })
                .ToList();
        }

        /// <summary>
        /// Reads a timetable downloaded from the Whistle Board (*.wtt): JSON holding the rows, either
        /// as an array or as the "TimeTable" of a published activity. Null when it cannot be read.
        /// </summary>
        public static List<TimeTableRow> GetTimetableRowsFromWhistleboad(string wttPath)
        {
            try
            {
                JToken token = JToken.Parse(File.ReadAllText(wttPath));
                if (token is JObject obj)
                {
                    token = obj.Properties().FirstOrDefault(p => string.Equals(p.Name, "TimeTable", StringComparison.OrdinalIgnoreCase))?.Value;
                }
                return (token as JArray)?.ToObject<List<TimeTableRow>>();
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static TimeSpan? ParseTime(string time)
        {
            string formatted = CommonUtils.GetFormattedTime(time);
            if (!string.IsNullOrEmpty(formatted) && TimeSpan.TryParseExact(formatted, "hh\\:mm", CultureInfo.InvariantCulture, out TimeSpan ts))
                return ts;
            return null;
        }
    }
}
