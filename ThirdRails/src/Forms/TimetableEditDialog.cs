/*
 * Rewrites a timetable's times to start at a time chosen in the dialog, either shifted forward or
 * mirrored into a return drive. The constructor primes the picker from the first or last parseable
 * time. GetRescheduledTimetable then converts every time into an offset from the first time, using
 * Offset to carry over midnight. It rebuilds copies of the rows from those offsets, in forward or
 * reversed order. Format folds each result back into a 24-hour clock and keeps the original's
 * seconds style, and unparseable times pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRailsCore.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Moves a timetable to a new first departure, or builds the return drive (rows reversed,
    /// running and dwell times kept). Rows keep their "HH:mm" or "HH:mm:ss" text; empty times stay empty.
    /// </summary>
    public class TimetableEditDialog : XtraForm
    {
        /// <summary>
        /// The caller's rows are only read; the results are new TimeTableRow objects.
        /// </summary>
        private readonly List<TimeTableRow> _timetable;
        private readonly TimetableAlterType _alterType;
        private readonly DateTimePicker dtDeparture;

        public TimetableEditDialog(List<TimeTableRow> timetable, TimetableAlterType alterType)
        {
            // A null timetable is treated as empty. The picker then starts at midnight, and the
            // result is an empty list.
            _timetable = timetable ?? new List<TimeTableRow>();
            _alterType = alterType;

            Text = alterType == TimetableAlterType.Reverse ? "Retour timetable" : "Alter departure time";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 90);

            var label = new Label { Text = "New first departure", Left = 10, Top = 14, Width = 130 };
            dtDeparture = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Left = 150, Top = 10, Width = 120 };
            var btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Left = 110, Top = 52, Width = 80 };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 200, Top = 52, Width = 80 };
            Controls.AddRange(new Control[] { label, dtDeparture, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // The return drive starts by default where the drive ends: at the last arrival.
            var times = _timetable.SelectMany(n => new[] { n.Arrival, n.Departure }).Select(ParseTime).Where(n => n != null).ToList();
            // Forward mode starts from the first parseable time and reverse mode from the last.
            // Both read the raw clock times, so a drive that passes midnight still shows its real
            // last time.
            TimeSpan start = times.Count == 0 ? TimeSpan.Zero : (alterType == TimetableAlterType.Reverse ? times.Last().Value : times.First().Value);
            dtDeparture.Value = DateTime.Today.Add(start);
        }

        public DateTime NewDeparture
        {
            get { return dtDeparture.Value; }
            set { dtDeparture.Value = value; }
        }

        public List<TimeTableRow> GetRescheduledTimetable()
        {
            // Only the time of day is used; the picker's date is ignored.
            TimeSpan newStart = dtDeparture.Value.TimeOfDay;
            // Times as minutes since the first time of the service, counted on past midnight.
            var offsets = new Dictionary<TimeTableRow, (TimeSpan? arrival, TimeSpan? departure)>();
            // first holds the first parsed time, previous the latest offset, and day the number of
            // midnights passed. day starts at zero, not null, because Offset reads day.Value.
            TimeSpan? first = null, previous = null, day = TimeSpan.Zero;
            foreach (TimeTableRow row in _timetable)
            {
                TimeSpan? arrival = Offset(row.Arrival, ref first, ref previous, ref day);
                TimeSpan? departure = Offset(row.Departure, ref first, ref previous, ref day);
                offsets[row] = (arrival, departure);
            }
            // end is the offset of the last parseable time, which is the drive's length; it is
            // zero when no time parses.
            TimeSpan end = previous ?? TimeSpan.Zero;

            var result = new List<TimeTableRow>();
            // Enumerable.Reverse yields a reversed sequence without reordering the caller's list
            // in place.
            IEnumerable<TimeTableRow> rows = _alterType == TimetableAlterType.Reverse ? Enumerable.Reverse(_timetable) : _timetable;
            foreach (TimeTableRow row in rows)
            {
                var (arrival, departure) = offsets[row];
                // Only these fields are carried over, and RealArrival is cleared, so no recorded
                // time passes to the new schedule.
                var copy = new TimeTableRow
                {
                    Destination = row.Destination,
                    Platform = row.Platform,
                    Operation = row.Operation,
                    StationCode = row.StationCode,
                    Action = row.Action,
                    RealArrival = string.Empty
                };
                // Example: A departs 10:00, B arrives 10:30 and departs 10:32, C arrives 11:00.
                // That gives offsets 0, 30, 32 and 60, with end 60. For a return at 12:00, C
                // departs 12:00, B arrives 12:28 and departs 12:30, and A arrives 13:00.
                if (_alterType == TimetableAlterType.Reverse)
                {
                    // Mirrored in time: the old departure becomes the arrival and the other way round.
                    copy.Arrival = Format(departure == null ? (TimeSpan?)null : newStart + (end - departure.Value), row.Departure);
                    copy.Departure = Format(arrival == null ? (TimeSpan?)null : newStart + (end - arrival.Value), row.Arrival);
                }
                else
                {
                    // Forward mode puts the first time at newStart, and every later time keeps its
                    // distance from it.
                    copy.Arrival = Format(arrival == null ? (TimeSpan?)null : newStart + arrival.Value, row.Arrival);
                    copy.Departure = Format(departure == null ? (TimeSpan?)null : newStart + departure.Value, row.Departure);
                }
                result.Add(copy);
            }
            return result;
        }

        /// <summary>
        /// Returns null for unparseable text and leaves the state untouched. Whenever an offset
        /// would fall before the previous one, one day is added, to this offset and to every later
        /// one. Example: 23:50 gives 0; 00:10 gives −23:40, which is below 0, so it becomes 00:20
        /// with day = 1.
        /// </summary>
        private static TimeSpan? Offset(string text, ref TimeSpan? first, ref TimeSpan? previous, ref TimeSpan? day)
        {
            TimeSpan? time = ParseTime(text);
            if (time == null)
                return null;
            if (first == null)
                first = time;
            TimeSpan offset = time.Value + day.Value - first.Value;
            if (previous != null && offset < previous.Value)
            {
                day += TimeSpan.FromDays(1);
                offset += TimeSpan.FromDays(1);
            }
            previous = offset;
            return offset;
        }

        internal static TimeSpan? ParseTime(string text)
        {
            // A colon is required because TimeSpan would read a bare "10" as ten days.
            if (string.IsNullOrWhiteSpace(text) || !text.Contains(":"))
                return null;
            return TimeSpan.TryParse(text.Trim(), CultureInfo.InvariantCulture, out TimeSpan time) ? time : (TimeSpan?)null;
        }

        private static string Format(TimeSpan? time, string original)
        {
            if (time == null)
                return original ?? string.Empty;
            // The double modulo maps any span, even a negative one, into the range from 0 up to 24
            // hours: 24:10 becomes 00:10.
            TimeSpan t = TimeSpan.FromTicks(((time.Value.Ticks % TimeSpan.TicksPerDay) + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay);
            // Seconds are written only when the original text had two colons ("10:00:30");
            // otherwise the format is hh:mm. An unparseable original is returned unchanged, and
            // null becomes empty.
            return original != null && original.Count(c => c == ':') == 2 ? t.ToString(@"hh\:mm\:ss") : t.ToString(@"hh\:mm");
        }
    }
}
