/*
 * Shows a RouteX briefing summary and builds a timetable from the start time and the times mode
 * the user picks, rebuilding it whenever either changes. After Drive, the caller reads the train
 * number, the first and last stations, the total duration and the distance. The stations and the
 * duration each build the timetable again from the current fields, so they agree with the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Helpers;
using ThirdRailsCore.Models;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Shows a RouteX route briefing and turns it into a timetable from a start time, with the
    /// minimum, average or maximum observed arrival times.
    /// </summary>
    public class BriefingForm : XtraForm
    {
        private readonly RouteXBriefingModel _model;
        private readonly TextEdit txtTrainNumber = new TextEdit();
        private readonly TextEdit txtStartTime = new TextEdit();
        private readonly ComboBox cboMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataGridView gridTimetable = new DataGridView();

        public BriefingForm(RouteXBriefingModel model)
        {
            _model = model;
            Text = "Community Service - " + model.DisplayName;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 460);

            var top = new Panel { Dock = DockStyle.Top, Height = 96 };
            // The average duration is shown as hours and minutes; for example, 5400 seconds shows
            // as 01:30.
            top.Controls.Add(new Label
            {
                Left = 8, Top = 6, Width = 540,
                Text = $"{model.StationCount} stations, {model.DistanceKm:0.0} km, {model.ObservedRides} rides observed, " +
                       $"average {TimeSpan.FromSeconds(model.AvgDurationSeconds):hh\\:mm}"
            });
            int left = 8;
            // Each caption sits above its control in a column 140 pixels wide, at left offsets 8,
            // 148 and 288.
            foreach (var (caption, control) in new (string, Control)[] { ("Train number", txtTrainNumber), ("Start time", txtStartTime), ("Times", cboMode) })
            {
                top.Controls.Add(new Label { Text = caption, Left = left, Top = 34, Width = 120 });
                control.SetBounds(left, 56, 120, 24);
                top.Controls.Add(control);
                left += 140;
            }
            // The default train number is "RX" followed by the route id, and the start time
            // defaults to the current clock time.
            txtTrainNumber.Text = "RX" + model.RouteId;
            txtStartTime.Text = DateTime.Now.ToString("HH:mm");
            // The combo holds the enum names, which GetTimetable parses back into
            // RouteXTimetableMode; index 0 selects the first name.
            cboMode.Items.AddRange(Enum.GetNames(typeof(RouteXTimetableMode)));
            cboMode.SelectedIndex = 0;
            // The handlers are attached after the defaults are set, so the first timetable is
            // built once, by the call at the end of the constructor.
            txtStartTime.EditValueChanged += (s, e) => ShowTimetable();
            cboMode.SelectedIndexChanged += (s, e) => ShowTimetable();

            gridTimetable.Dock = DockStyle.Fill;
            gridTimetable.ReadOnly = true;
            gridTimetable.AllowUserToAddRows = false;
            gridTimetable.AutoGenerateColumns = false;
            gridTimetable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (var field in new[] { "Destination", "Arrival", "Departure" })
                gridTimetable.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = field });

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnOK = new SimpleButton { Text = "Drive", DialogResult = DialogResult.OK };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            Controls.Add(gridTimetable);
            Controls.Add(top);
            Controls.Add(bottom);
            ShowTimetable();
        }

        private void ShowTimetable()
        {
            gridTimetable.DataSource = GetTimetable();
        }

        public string TrainNumber
        {
            get { return txtTrainNumber.Text; }
        }

        public string StartStation
        {
            // Null when the timetable has no rows, as is StopStation.
            get { return GetTimetable().FirstOrDefault()?.Destination; }
        }

        public string StopStation
        {
            get { return GetTimetable().LastOrDefault()?.Destination; }
        }

        public List<TimeTableRow> GetTimetable()
        {
            var mode = (RouteXTimetableMode)Enum.Parse(typeof(RouteXTimetableMode), (string)cboMode.SelectedItem);
            // The start time is passed as typed; BuildTimeTable turns the text into times.
            return RouteXTimeTableHelper.BuildTimeTable(_model, txtStartTime.Text, mode);
        }

        public TimeSpan? TotalDuration
        {
            get { return TimetableHelper.GetTotalDuration(GetTimetable()); }
        }

        public double? DistanceKm
        {
            get { return _model.DistanceKm; }
        }
    }
}
