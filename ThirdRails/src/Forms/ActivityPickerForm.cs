/*
 * Lists the logbook rides that carry a timetable, newest first, and lets the user pick one. A
 * double-click or OK closes the form with OK. The caller then reads the selected Activity, its
 * timetable rows and the Realtime drive choice. The grid is bound to the filtered list, so the
 * selected row maps straight back to its Activity object.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRailsCore.Classes;
using ThirdRailsLogbook.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Picks a ride of the local logbook that has a timetable, to drive it again.
    /// </summary>
    public class ActivityPickerForm : XtraForm
    {
        private readonly LocalLogbook _logbook;
        private readonly DataGridView gridActivities = new DataGridView();
        private readonly CheckEdit chkRealtimeDrive = new CheckEdit();

        public ActivityPickerForm(string dbPath)
        {
            Text = "Drive from Logbook";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(720, 420);

            gridActivities.Dock = DockStyle.Fill;
            gridActivities.ReadOnly = true;
            gridActivities.AllowUserToAddRows = false;
            gridActivities.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridActivities.MultiSelect = false;
            gridActivities.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridActivities.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only these six columns appear, and each is bound by
            // name to the Activity property of the same name.
            foreach (var field in new[] { "Date", "Description", "Origin", "Destination", "TOC", "Loco" })
                gridActivities.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = field });
            // Setting DialogResult on a modal form closes it; the row-index check ignores
            // double-clicks on the header row, which report -1.
            gridActivities.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { DialogResult = DialogResult.OK; } };

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            chkRealtimeDrive.Text = "Realtime drive";
            chkRealtimeDrive.Width = 140;
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK, chkRealtimeDrive });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(gridActivities);
            Controls.Add(bottom);

            _logbook = new LocalLogbook(dbPath);
            // When the database file does not exist, no read is attempted and the grid starts
            // empty.
            var activities = File.Exists(dbPath) ? _logbook.GetAllActivities<Activity>() : new List<Activity>();
            // Rides with a null or empty timetable cannot be driven and are left out; of three
            // rides with 12, 0 and null rows, only the first is listed.
            gridActivities.DataSource = activities.Where(n => n.TimeTable != null && n.TimeTable.Count > 0).OrderByDescending(n => n.Date).ToList();
        }

        /// <summary>
        /// The selected ride; null when none is selected.
        /// </summary>
        public Activity Activity
        {
            // DataBoundItem is the bound Activity itself because the data source is a
            // List<Activity>.
            get { return gridActivities.CurrentRow?.DataBoundItem as Activity; }
        }

        public List<TimeTableRow> GetTimetableRows()
        {
            // Null when no row is selected.
            return Activity?.TimeTable;
        }

        public bool GetRealtimeDrive()
        {
            return chkRealtimeDrive.Checked;
        }
    }
}
