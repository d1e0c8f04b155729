/*
 * Converts Realtime Trains API results into this program's types: services become ServiceDetail
 * objects and location details become timetable rows, both kept in input order. Booked times go
 * through the FormatStringAsTime overloads, which cut a raw time to four characters and put a
 * colon after the hours.
 */
using ParkSquare.RealTimeTrains;
using System.Collections.Generic;

namespace ThirdRailsCore.Classes.RTT
{
    public static class RTTUtils
    {
        public static readonly string TRMRT = "<RTT_USERNAME>:<RTT_PASSWORD>";

        public static List<ServiceDetail> ConvertRTTServiceList(IEnumerable<Service> services)
        {
            var list = new List<ServiceDetail>();
            foreach (var s in services)
            {
                list.Add(new ServiceDetail(s));
            }
            return list;
        }

        public static List<TimeTableRow> ConvertLocationDetailsToTimetableRows(IEnumerable<LocationDetail> locations)
        {
            var list = new List<TimeTableRow>();
            foreach (var l in locations)
            {
                // Every row is tagged as a passenger loading stop whatever the location, and its
                // destination is that location's own description.
                list.Add(new TimeTableRow()
                {
                    Action = ActionType.LoadingPassenger,
                    Departure = FormatStringAsTime(l.BookedDeparture),
                    Arrival = FormatStringAsTime(l.BookedArrival),
                    Destination = l.Description,
                    Platform = l.Platform
                });
            }
            return list;
        }

        public static string FormatStringAsTime(RttTime rttTime)
        {
            // A null time gives an empty string, which skips the formatting below.
            string time = (rttTime != null ? rttTime.ToString() : string.Empty);

            if (!string.IsNullOrEmpty(time))
            {
                time = FormatStringAsTime(time);
            }

            return time;
        }

        public static string FormatStringAsTime(string time)
        {
            string s = time;
            // Longer inputs keep only their first four characters, so "093015" becomes "0930".
            if (s.Length > 0 && s.Length > 4)
            {
                // gets rid of seconds.
                s = s.Substring(0, 4);
            }

            // Only a four-character value gets the colon: "0930" becomes "09:30", while shorter or
            // empty input comes back unchanged.
            if (s.Length == 4)
            {
                s = s.Insert(2, ":");
            }
            return s;
        }

    }
}
