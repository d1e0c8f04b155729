/*
 * Builds timetable rows from a RouteXBriefingModel's stops, starting at a given clock time. Each
 * later stop arrives at the start time plus its arrival offset in seconds, picked by mode, and
 * departs 35 seconds after that. Times are formatted through CommonUtils as hours and minutes.
 */
using System;
using System.Collections.Generic;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Helpers;
using ThirdRailsCore.Models;

namespace ThirdRails.Helpers
{
    public static class RouteXTimeTableHelper
    {
        public static List<TimeTableRow> BuildTimeTable(
            RouteXBriefingModel model,
            string startTime = "10:00",
            RouteXTimetableMode mode = RouteXTimetableMode.Avg)
        {
            List<TimeTableRow> rows = new List<TimeTableRow>();
            // A null model or an empty stop list gives an empty list, not null.
            if (model == null || model.Stops == null || model.Stops.Count == 0)
            {
                return rows;
            }

            DateTime baseTime = GetBaseTime(startTime);

            for (int i = 0; i < model.Stops.Count; i++)
            {
                RouteXBriefingStop stop = model.Stops[i];
                if (stop == null || string.IsNullOrWhiteSpace(stop.StationName))
                {
                    continue;
                }

                TimeTableRow row = new TimeTableRow();
                row.Destination = stop.StationName;

                // Only the stop at index 0 becomes the start row, with a departure and no arrival.
                // If that stop is skipped for lacking a name, no row is marked as the start.
                if (i == 0)
                {
                    row.Arrival = string.Empty; // start point
                    row.Departure = FormatTime(baseTime);
                }
                else
                {
                    // E.g. a 10:00 start and an offset of 640 seconds give arrival 10:10:40 and
                    // departure 10:11:15, shown as 10:10 and 10:11. Seconds are dropped, so the
                    // 35-second dwell only shows when it crosses a minute boundary.
                    double arrivalSeconds = GetArrivalSeconds(stop, mode);
                    DateTime arrivalTime = baseTime.Add(TimeSpan.FromSeconds(arrivalSeconds));

                    DateTime departureTime = arrivalTime.AddSeconds(35);

                    row.Arrival = FormatTime(arrivalTime);
                    row.Departure = FormatTime(departureTime);
                }

                rows.Add(row);
            }

            return rows;
        }

        private static double GetArrivalSeconds(RouteXBriefingStop stop, RouteXTimetableMode mode)
        {
            double value;

            switch (mode)
            {
                case RouteXTimetableMode.Min:
                    value = stop.MinArrivalSeconds;
                    break;
                case RouteXTimetableMode.Max:
                    value = stop.MaxArrivalSeconds;
                    break;
                default:
                    value = stop.AvgArrivalSeconds;
                    break;
            }

            // Min or Max with a 0 value falls back to the average. If that is 0 too, the stop
            // shows the start time.
            if (value == 0 && stop.AvgArrivalSeconds > 0)
            {
                value = stop.AvgArrivalSeconds;
            }

            return value;
        }

        private static DateTime GetBaseTime(string startTime)
        {
            string value = string.IsNullOrWhiteSpace(startTime) ? "10:00" : startTime;

            try
            {
                value = CommonUtils.GetFormattedTime(value);
                DateTime parsed = CommonUtils.GetDateTimeFromTime(value);

                // A 00:00 result from any text other than "00:00" counts as a failed parse and
                // becomes 10:00, as does any exception.
                if (parsed.Hour == 0 && parsed.Minute == 0 && value != "00:00")
                {
                    return CommonUtils.GetDateTimeFromTime("10:00");
                }

                return parsed;
            }
            catch
            {
                return CommonUtils.GetDateTimeFromTime("10:00");
            }
        }

        private static string FormatTime(DateTime time)
        {
            return CommonUtils.GetFormattedTime(time.ToString("HH:mm"));
        }
    }
}
