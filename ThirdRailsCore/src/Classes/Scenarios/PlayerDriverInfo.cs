using System.Collections.Generic;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// A driven train of a scenario with its timetable.
    /// </summary>
    public class PlayerDriverInfo
    {
        public string ServiceName { get; set; }
        public string Loco { get; set; }
        public bool IsPlayerTrain { get; set; }
        public List<TimeTableRow> TimeTable { get; set; } = new List<TimeTableRow>();
        /// <summary>
        /// The freight departure row has been added to the timetable.
        /// </summary>
        public bool HandledFreightServiceTimetable { get; set; }

        public override string ToString()
        {
            return IsPlayerTrain ? ServiceName + " (player)" : ServiceName;
        }
    }
}
