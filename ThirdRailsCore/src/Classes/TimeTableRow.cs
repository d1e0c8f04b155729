using System;
using ThirdRailsCore.Helpers;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// One stop of a timetable. Times are "HH:mm" (or "HH:mm:ss") text; saved in *.ttt files.
    /// </summary>
    [Serializable]
    public class TimeTableRow
    {
        public string Destination { get; set; }
        public string Arrival { get; set; }
        public string Departure { get; set; }
        public string Platform { get; set; }
        public string RealArrival { get; set; }
        /// <summary>
        /// Timeliness of the real arrival against the booked one (the departure at the first
        /// stop): "RT" right time, "3E" three minutes early, "5L" five minutes late; empty until the
        /// train has arrived.
        /// </summary>
        public string Delay
        {
            get
            {
                TimeSpan? real = TimetableHelper.ParseTime(RealArrival);
                TimeSpan? booked = TimetableHelper.ParseTime(Arrival) ?? TimetableHelper.ParseTime(Departure);
                if (real == null || booked == null)
                    return string.Empty;
                int minutes = (int)(real.Value - booked.Value).TotalMinutes;
                // Across midnight the nearer of the two days counts.
                if (minutes > 12 * 60)
                    minutes -= 24 * 60;
                else if (minutes < -12 * 60)
                    minutes += 24 * 60;
                if (minutes == 0)
                    return "RT";
                return minutes < 0 ? $"{-minutes}E" : $"{minutes}L";
            }
        }
        public string Operation { get; set; }
        public string StationCode { get; set; }
        public int ArrivalSeconds { get; set; }
        public ActionType Action { get; set; }

        public override string ToString() => Destination;

        /// <summary>
        /// Clears the scheduled times and what a drive wrote into the row.
        /// </summary>
        public void Empty()
        {
            Arrival = string.Empty;
            Departure = string.Empty;
            RealArrival = string.Empty;
            ArrivalSeconds = 0;
        }
    }
}
