/*
 * Shows a list of TimeTableRow objects in a read-only grid whose columns bind by property name,
 * with a strip above it holding star ratings and a text score. The constructor builds the columns
 * and docks both parts. SetTimetableRows rebinds the grid and recomputes the rating through
 * RatingHelper.CalculateRating. HideRatingStars hides the whole strip.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Usercontrols
{
    /// <summary>
    /// A ride's timetable: its stops with booked and real times and the delay, and the punctuality
    /// rating as stars above them.
    /// </summary>
    public class TimetableUserControl : UserControl
    {
        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added in the constructor appear, each
        /// bound through its DataPropertyName.
        /// </summary>
        readonly DataGridView gridTimetable = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        readonly PanelControl pnlRating = new PanelControl { Dock = DockStyle.Top, Height = 28 };
        readonly RatingControl ratingControl = new RatingControl { Dock = DockStyle.Left, Width = 120 };
        readonly LabelControl lblRating = new LabelControl { Dock = DockStyle.Fill };

        public TimetableUserControl()
        {
            AddColumn("Station", nameof(TimeTableRow.Destination));
            AddColumn("Platform", nameof(TimeTableRow.Platform));
            AddColumn("Arrival", nameof(TimeTableRow.Arrival));
            AddColumn("Departure", nameof(TimeTableRow.Departure));
            AddColumn("Real arrival", nameof(TimeTableRow.RealArrival));
            AddColumn("Delay", nameof(TimeTableRow.Delay));
            // Each Fill-docked control is added before its Left- or Top-docked sibling. WinForms
            // lays out docking from the last-added control back, so the later control claims its
            // edge first and the Fill one takes what is left.
            pnlRating.Controls.Add(lblRating);
            pnlRating.Controls.Add(ratingControl);
            Controls.Add(gridTimetable);
            Controls.Add(pnlRating);
        }

        void AddColumn(string caption, string field)
        {
            // Name is set to the bound property, so a column can be looked up by the property's
            // name.
            gridTimetable.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = caption, DataPropertyName = field, Name = field });
        }

        public void HideRatingStars()
        {
            pnlRating.Visible = false;
        }

        public void SetTimetableRows(List<TimeTableRow> rows)
        {
            // A null list is shown as an empty grid and rated as an empty list.
            rows = rows ?? new List<TimeTableRow>();
            // Clearing DataSource first makes the grid rebind even when the same list instance is
            // passed again.
            gridTimetable.DataSource = null;
            gridTimetable.DataSource = rows;
            int jsRating, overallRating, totalStops;
            ratingControl.EditValue = RatingHelper.CalculateRating(rows, out jsRating, out overallRating, out totalStops);
            // The stars get the returned value, while jsRating and overallRating go only to the
            // label, which stays blank when there are no rows.
            lblRating.Text = rows.Count > 0 ? $"  {jsRating}/{overallRating}" : string.Empty;
        }
    }
}
