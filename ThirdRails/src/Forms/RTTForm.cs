/*
 * Searches for UK services through an RTTClient and shows them in two grids. A search by from and
 * to station and a time fills the upper grid, and the row selected there loads its stops into the
 * lower grid. SearchAsync replaces the upper grid's data and then loads the selected service, and
 * every selection change loads again. Each load clears the previous timetable and disables OK
 * until rows arrive. After OK, the caller reads the stops kept in _timetable together with the
 * selected service, the realtime check box and the CRS tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Classes.RTTAPIv2;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.RTTAPIv2;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Finds a UK service through the radar server's RTT search: the services calling at a
    /// station (optionally towards another) around a time, then the stops of the chosen one.
    /// </summary>
    public class RTTForm : XtraForm
    {
        private readonly RTTClient _client = new RTTClient();
        private readonly TextEdit txtFrom = new TextEdit();
        private readonly TextEdit txtTo = new TextEdit();
        private readonly DateTimePicker dtWhen = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
        private readonly DataGridView gridServices = new DataGridView();
        private readonly DataGridView gridTimetable = new DataGridView();
        private readonly CheckEdit chkRealTimeDrive = new CheckEdit { Text = "Realtime drive", Width = 140 };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "Save...", Visible = false };
        private readonly SimpleButton btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        /// <summary>
        /// Null while no service is loaded, while a load is running or after a load fails; OK is
        /// enabled only when it holds rows.
        /// </summary>
        private List<TimeTableRow> _timetable;

        public RTTForm()
        {
            Text = "United Kingdom - Realtime Service";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 520);

            var top = new Panel { Dock = DockStyle.Top, Height = 40 };
            int left = 8;
            // Lays the inputs out left to right: each label is 70 pixels wide, its control starts
            // 72 pixels in, and 12 pixels separate the pairs. From 8 this gives 152, 296 and
            // finally 520 for the Search button.
            foreach (var (caption, control, width) in new (string, Control, int)[] { ("From (CRS)", txtFrom, 60), ("To (CRS)", txtTo, 60), ("At", dtWhen, 140) })
            {
                top.Controls.Add(new Label { Text = caption, Left = left, Top = 12, Width = 70 });
                control.SetBounds(left + 72, 8, width, 24);
                top.Controls.Add(control);
                left += 72 + width + 12;
            }
            var btnSearch = new SimpleButton { Text = "Search", Left = left, Top = 8 };
            btnSearch.Click += async (s, e) => await SearchAsync();
            top.Controls.Add(btnSearch);
            AcceptButton = btnSearch;

            foreach (var grid in new[] { gridServices, gridTimetable })
            {
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                // Columns are added by hand and bound by property name, so only the listed
                // properties are shown.
                grid.AutoGenerateColumns = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.MultiSelect = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            foreach (var field in new[] { "TrainReportingIdentity", "Origin", "Destination" })
                gridServices.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = field });
            foreach (var field in new[] { "StationCode", "Destination", "Arrival", "Departure", "Platform" })
                gridTimetable.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = field });
            // Every selection change starts a load; LoadServiceAsync drops results that arrive for
            // a row no longer selected.
            gridServices.SelectionChanged += async (s, e) => await LoadServiceAsync();

            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(gridServices);
            split.Panel2.Controls.Add(gridTimetable);

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnSave.Click += (s, e) => SaveTimetable();
            // The flow runs right to left, so Cancel ends up rightmost, followed by OK, Save and
            // the check box.
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK, btnSave, chkRealTimeDrive });
            CancelButton = btnCancel;

            // The Fill container is added first, so it is docked last and takes only the space
            // left between the top and bottom panels.
            Controls.Add(split);
            Controls.Add(top);
            Controls.Add(bottom);
        }

        public bool ShowSaveButton
        {
            get { return btnSave.Visible; }
            set { btnSave.Visible = value; }
        }

        public bool RealTimeDrive
        {
            get { return chkRealTimeDrive.Checked; }
        }

        /// <summary>
        /// The CRS codes of the chosen service's first and last stop, e.g. "PAD-SWI".
        /// </summary>
        public string ServiceCrsTag
        {
            get
            {
                if (_timetable == null || _timetable.Count == 0)
                    return string.Empty;
                // The first and last rows give the tag; a timetable with one stop gives, for
                // example, PAD-PAD.
                return _timetable.First().StationCode + "-" + _timetable.Last().StationCode;
            }
        }

        public List<TimeTableRow> GetSelectedTimetable()
        {
            return _timetable;
        }

        public LocationService GetServiceLocation()
        {
            // Null when no row is current or the current row is not bound to a LocationService.
            return gridServices.CurrentRow?.DataBoundItem as LocationService;
        }

        public string GetServiceName()
        {
            var service = GetServiceLocation();
            return service == null ? string.Empty : service.TrainReportingIdentity + " " + service.Origin + " - " + service.Destination;
        }

        internal async System.Threading.Tasks.Task SearchAsync()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                gridServices.DataSource = await _client.GetLocationServicesAsync(txtFrom.Text, txtTo.Text, dtWhen.Value);
                // Loads the current row of the new list explicitly; any load started by the
                // selection change is settled by the selection check in LoadServiceAsync.
                await LoadServiceAsync();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Unable to search services\r\n" + ex.Message, "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private async System.Threading.Tasks.Task LoadServiceAsync()
        {
            var service = GetServiceLocation();
            // Cleared before the request, so a failed or outdated load never leaves the previous
            // service's stops available behind OK.
            _timetable = null;
            btnOK.Enabled = false;
            gridTimetable.DataSource = null;
            if (service == null)
                return;
            try
            {
                var rows = await _client.GetServiceAsync(service.UniqueIdentity);
                // If the selection changed while waiting, this result belongs to an older request
                // and is dropped, because the newer load fills the grid.
                if (GetServiceLocation() != service)
                    return;
                _timetable = rows;
                gridTimetable.DataSource = rows;
                // A service without stops keeps OK disabled.
                btnOK.Enabled = rows.Count > 0;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Unable to read the service\r\n" + ex.Message, "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SaveTimetable()
        {
            if (_timetable == null)
                return;
            // The suggested file name is the service name: the reporting identity, then origin and
            // destination.
            using (var dlg = new SaveFileDialog { DefaultExt = "ttt", Filter = "ThirdRails TimeTable files|*.ttt", InitialDirectory = FileHelper.GetThirdRailsServicesPath(), FileName = GetServiceName() })
            {
                string error = string.Empty;
                // The error text comes from PersistentHelper only when saving fails; a cancelled
                // dialog shows nothing.
                if (dlg.ShowDialog(this) == DialogResult.OK && !PersistentHelper.SaveObject(dlg.FileName, _timetable, ref error))
                    XtraMessageBox.Show("Unable to save the timetable\r\n" + error, "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
