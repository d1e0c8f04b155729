using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Usercontrols
{
    /// <summary>
    /// Sets the clock of a live drive: a chosen time, the current stop's departure, or real time.
    /// </summary>
    public class TimeSettingControl : XtraUserControl
    {
        public event EventHandler OnTimeSet;
        public event EventHandler OnRealtimeSet;

        private readonly DateTimePicker dtTime;
        private readonly SimpleButton btnDeparture;
        /// <summary>
        /// The picker shows only the time of day, so the date is kept here.
        /// </summary>
        private DateTime _date = DateTime.Today;
        private TimeSpan? _departure;

        public TimeSettingControl()
        {
            dtTime = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true, Left = 0, Top = 12, Width = 90 };
            var btnSet = new SimpleButton { Text = "Set time", Left = 95, Top = 10, Width = 80 };
            // Departure stays disabled until Initialize finds a departure time.
            btnDeparture = new SimpleButton { Text = "Departure", Left = 180, Top = 10, Width = 85, Enabled = false };
            var btnRealtime = new SimpleButton { Text = "Real time", Left = 270, Top = 10, Width = 85 };
            btnSet.Click += (s, e) => OnTimeSet?.Invoke(this, EventArgs.Empty);
            btnDeparture.Click += (s, e) => TriggerDepartureTimeSet();
            btnRealtime.Click += (s, e) => OnRealtimeSet?.Invoke(this, EventArgs.Empty);
            Controls.AddRange(new Control[] { dtTime, btnSet, btnDeparture, btnRealtime });
        }

        /// <summary>
        /// The current stop's departure (departureStart) is offered when given, else the first departure.
        /// </summary>
        public void Initialize(DateTime current, string firstDeparture, string departureStart)
        {
            // MinValue stands for no known time, so today's date and the current time are used.
            _date = current == DateTime.MinValue ? DateTime.Today : current.Date;
            dtTime.Value = current == DateTime.MinValue ? DateTime.Now : current;
            // The current stop's departure is preferred over the first departure. A null parse
            // result disables the Departure button.
            _departure = Forms.TimetableEditDialog.ParseTime(string.IsNullOrEmpty(departureStart) ? firstDeparture : departureStart);
            btnDeparture.Enabled = _departure != null;
        }

        public DateTime GetSelectedTime()
        {
            // The picker's own date part is ignored; only its time of day is added to the stored
            // date.
            return _date.Add(dtTime.Value.TimeOfDay);
        }

        public void TriggerDepartureTimeSet()
        {
            // Without a departure this does nothing and raises no event.
            if (_departure == null)
                return;
            // The departure is set on the stored date, then OnTimeSet is raised just as Set time
            // does.
            dtTime.Value = _date.Add(_departure.Value);
            OnTimeSet?.Invoke(this, EventArgs.Empty);
        }
    }
}
