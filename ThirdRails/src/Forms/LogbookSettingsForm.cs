/*
 * Builds a read-only summary dialog of the local logbook. It reads all activities once, then fills
 * one read-only text row per figure: the file name, the count, the date range, the summed distance
 * and the summed duration. A single Close button ends the dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ThirdRails.Helpers;
using ThirdRailsCore.Helpers;
using ThirdRailsLogbook.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Facts about the logbook: where it is stored, its rides and their period, distance and time.
    /// </summary>
    public class LogbookSettingsForm : SimpleDialogForm
    {
        public LogbookSettingsForm(LocalLogbook localLogbook) : base("Logbook", 460, 190)
        {
            var rides = localLogbook.GetAllActivities<ActivityBase>();
            AddText("File", FileHelper.GetLocalLogbookFileName()).ReadOnly = true;
            AddText("Rides", rides.Count.ToString()).ReadOnly = true;
            // With no rides the period stays empty, because Min and Max throw on an empty sequence
            // of dates.
            AddText("Period", rides.Count == 0 ? string.Empty : rides.Min(r => r.Date).ToShortDateString() + " - " + rides.Max(r => r.Date).ToShortDateString()).ReadOnly = true;
            AddText("Distance", CommonUtils.GetRoundedTwoDigitsDouble(rides.Sum(r => r.Distance)) + " mi").ReadOnly = true;
            // Durations are summed as ticks, so the total can pass a day; for example, 20 h plus
            // 10 h shows as 1.06:00:00.
            AddText("Time", new TimeSpan(rides.Sum(r => r.Duration.Ticks)).ToString()).ReadOnly = true;
            AcceptButton = AddButton("Close", DialogResult.Cancel);
        }
    }
}
