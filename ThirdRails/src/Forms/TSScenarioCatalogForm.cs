/*
 * Lets the user browse Train Simulator routes and their scenarios, read the timetable of a chosen
 * service, and optionally switch the scenario's player train. When the form is shown it checks the
 * main folder and calls FillRoutes, which binds routes from the lazily created RouteReader.
 * Focusing a route runs FillScenarios. The Retrieve Timetable button deserializes the scenario's
 * Scenario.bin into scenario.xml in the ThirdRails temp path, reads its drivers and fills the
 * drivers list; selecting a driver then loads its timetable into the grid. OK reuses that same
 * scenario.xml to rewrite the scenario for a non-player service, so the retrieve step must come
 * first. Callers read the outcome through GetSelectedTimetable, SelectedRouteScenario and
 * GetServiceName, and the temp folder is deleted on close unless a route scan is running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Events;
using ThirdRailsCore.Extension;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Forms
{
    public partial class TSScenarioCatalogForm : XtraForm
    {
        #region privates

        /// <summary>
        /// Avoid dispose when crashing on clicking X
        /// </summary>
        private bool _scanning;

        /// <summary>
        /// Stays null until the RouteReader property first creates it.
        /// </summary>
        private RouteReader _routeReader;
        /// <summary>
        /// Backing field for ServiceType; write through the property so the service label and the
        /// platform and action columns stay in step with it.
        /// </summary>
        private ThirdRailsCore.Enums.ServiceType _serviceType;

        /// <summary>
        /// Dispose routes avoiding memory leaks
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs before the designer components are torn down, while gridControlRoute still
            // holds the bound route list, so each Route gets disposed; it runs whether disposing
            // is true or false.
            DisposeRouteItems();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DisposeRouteItems()
        {
            // Only a bound List<Route> is handled; if no routes were loaded, the data source is
            // null and nothing is disposed.
            if (this.gridControlRoute.DataSource is List<Route> routes)
                routes.ForEach(n => n.Dispose());

        }
        #endregion

        public TSScenarioCatalogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the reader on first access from the TS main folder and the ThirdRails temp path,
        /// and hooks its progress event there; later calls return the same instance, so the handler
        /// is attached only once.
        /// </summary>
        private RouteReader RouteReader
        {
            get
            {
                if (_routeReader == null)
                {
                    _routeReader = new RouteReader(FileHelper.GetTSMainfolder(), FileHelper.GetThirdrailsTempPath());
                    _routeReader.OnRouteProcessed += _routeReader_OnRouteProcessed;
                }
                return _routeReader;
            }
        }

        private void _routeReader_OnRouteProcessed(object sender, ProgressEventArgs e)
        {
            // Position is set before Maximum; both come from the reader's progress event raised
            // during GetListOfRoutes.
            this.progressBarControl.Position = e.Position;
            this.progressBarControl.Properties.Maximum = e.Total;
            // The scan runs synchronously on the UI thread, so pumping messages here lets the
            // progress bar repaint; it also lets a close click be processed mid-scan, which is why
            // FormClosing checks _scanning.
            Application.DoEvents();
        }


        /// <summary>
        /// Fills routes in route grid
        /// </summary>
        private void FillRoutes()
        {
            this.Cursor = Cursors.WaitCursor;
            // Raised for the whole scan so TSScenarioCatalogForm_FormClosing cancels any close
            // while DoEvents is pumping messages; the finally block clears it even if the scan
            // throws.
            _scanning = true;

            List<ThirdRailsCore.Classes.Route> routes = null;

            try
            {
                // Routes are sorted by name before binding, so the grid's initial order is
                // alphabetical.
                routes = this.RouteReader.GetListOfRoutes(true).OrderBy(n => n.Name).ToList();

                gridControlRoute.DataSource = routes;
                lblRoute.Text = $"Routes ({routes.Count})";
            }
            finally
            {
                // This text replaces the one set in the try block. If GetListOfRoutes throws,
                // routes is still null and the null-conditional leaves the count blank, giving
                // "Select a route ()".
                this.lblRoute.Text = $"Select a route ({routes?.Count})";
                this.lblRoute.Font = new Font(this.lblRoute.Font, FontStyle.Bold);
                // The progress bar is hidden once scanning ends, whether or not it succeeded.
                this.progressBarControl.Visible = false;
                _scanning = false;
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Fills scenario grid view after selecting route
        /// </summary>
        /// <param name="route"></param>
        private void FillScenarios(Route route)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The compressed-route note is shown only for packed routes.
                this.lblCompressed.Visible = route.IsPacked;
                // Clearing first disposes the previous route's loco image before new details are
                // shown.
                ClearScenarioDetails();

                // After reading, the list drops scenarios of type T or F and names starting with
                // [RAILFAN] (case-insensitive) and sorts by name; it then keeps only the first
                // scenario for each Name.
                List<Scenario> scenarios = this.RouteReader.GetListOfScenarios(route);

                //Filtering
                scenarios = scenarios.Where(n => n.ScenarioType.ToUpper() != "T" && n.ScenarioType.ToUpper() != "F" && !n.Name.ToUpper().StartsWith("[RAILFAN]")).OrderBy(s => s.Name).ToList();

                //Seems a duplicate route file is possible. That's why we only show a distinct scenario list
                scenarios = scenarios.GroupBy(x => x.Name).Select(x => x.First()).ToList();


                // Filters, find text, grouping and header search from the previous route are reset
                // so they cannot hide rows of the new list.
                this.gvScenarios.ClearColumnsFilter();
                this.gvScenarios.ClearFindFilter();
                this.gvScenarios.ClearGrouping();
                this.gvScenarios.ClearInHeaderSearchText();


                this.gridControlScenarios.DataSource = scenarios;

                // With an empty list the details panel stays cleared.
                if (scenarios.Count > 0)
                {
                    FillScenarioDetails(scenarios.First());
                }

                lblScenarios.Text = String.Format("Select a Scenario from Route - {0} ({1})", route.Name, scenarios.Count);

                // Groups by colType (ScenarioKind), which is not a visible column, and expands
                // every group so all scenarios show.
                this.colType.Group();
                this.gvScenarios.ExpandAllGroups();

                // Puts focus and scroll position back at the top for the new route.
                this.gvScenarios.FocusedRowHandle = 0;
                this.gvScenarios.TopRowIndex = 0;
            }
            finally
            {
                this.Cursor = Cursors.Default;

            }
        }

        private Scenario GetSelectedScenario()
        {
            // Returns null when the focused handle does not point at a Scenario row, for example
            // when nothing is focused.
            return this.gvScenarios.GetRow(this.gvScenarios.FocusedRowHandle) as Scenario;
        }

        /// <summary>
        /// Retrieve Timetable handler: resets the timetable area, decodes the selected scenario and
        /// fills the service list.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;

            try
            {
                //Lock OK because player drivers need to be set
                this.btnOK.Enabled = false;
                this.btnSaveTimetable.Enabled = false;
                this.btnOpenTimetable.Enabled = false;
                this.btnPrint.Enabled = false;
                // Clearing the data source empties the grid until a driver's timetable is loaded
                // again.
                this.gridControlTimetable.DataSource = null;
                lblActualTimetable.Text = "...";

                Scenario selectedScenario = GetSelectedScenario();
                if (selectedScenario != null)
                    SetScenarioPlayerDriverOptions(selectedScenario);

                // May be null; it is only used with ?. when composing SelectedRouteScenario.
                Route route = this.gvRoute.GetRow(this.gvRoute.FocusedRowHandle) as Route;

                if (selectedScenario != null)
                {
                    // Reset so that, if deserializing fails, no drivers from an earlier retrieve
                    // stay attached to this scenario.
                    selectedScenario.PlayerDriverInfos = null;
                    string scenariobinfile = Path.Combine(selectedScenario.ScenarioFilePath, "Scenario.bin");
                    // The same temp file is overwritten on every retrieve; btnOK_Click later
                    // rewrites this file, so it reflects the last scenario retrieved.
                    string destinationfile = Path.Combine(FileHelper.GetThirdrailsTempPath(), "scenario.xml");

                    // A null or empty return means success; any other text is treated as an error.
                    string error = FileHelper.DeserializeScenario(scenariobinfile, destinationfile);
                    if (string.IsNullOrEmpty(error))
                    {
                        // If no error is reported but the file is missing, nothing is loaded and
                        // the title stays "...".
                        if (File.Exists(destinationfile))
                        {
                            List<PlayerDriverInfo> driversInfo = new List<PlayerDriverInfo>();
                            ScenarioReader scenarioReader = new ScenarioReader(destinationfile);
                            scenarioReader.ReadTimetable(selectedScenario.StartTime, out driversInfo);

                            lblActualTimetable.Text = selectedScenario.Name;

                            // && binds tighter than ||, so every "TT" scenario keeps all drivers,
                            // and an "S" scenario keeps all only when its folder is outside the
                            // ThirdRails temp path; all other cases keep only the player train.
                            if (!selectedScenario.ScenarioFilePath.StartsWith(FileHelper.GetThirdrailsTempPath()) && selectedScenario.ScenarioType == "S" || selectedScenario.ScenarioType == "TT")
                            {
                                selectedScenario.PlayerDriverInfos = driversInfo;
                            }
                            else
                            {
                                selectedScenario.PlayerDriverInfos = driversInfo.Where(n => n.IsPlayerTrain).ToList();
                            }

                            // FillPlayerDrivers selects index 0, which runs LoadServiceTimetable
                            // through the list's SelectedIndexChanged handler.
                            FillPlayerDrivers(selectedScenario.PlayerDriverInfos);
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show("Unexpected error deserializing scenario.bin", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                    // Stored as "route|scenario"; with no focused route the part before the bar is
                    // empty.
                    SelectedRouteScenario = $"{route?.Name}|{selectedScenario.Name}";
                }



            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads service drivers timetable
        /// </summary>
        private void LoadServiceTimetable(PlayerDriverInfo playerDriverInfo)
        {

            List<TimeTableRow> timetableRows = playerDriverInfo.TimeTable;
            // An empty or null timetable leaves the grid and buttons as the retrieve step left
            // them: cleared and disabled.
            if (timetableRows != null && timetableRows.Count > 0)
            {
                // Runs before binding because it may insert a first row, change the last row's
                // action, and set ServiceType, which switches column visibility.
                DoTimetableSettings(timetableRows, playerDriverInfo);

                gridControlTimetable.DataSource = timetableRows;
                gridControlTimetable.RefreshDataSource();

                // Enabling OK here is what unlocks it after a retrieve, so OK needs a loaded
                // timetable.
                this.btnOK.Enabled = true;
                this.btnSaveTimetable.Enabled = true;
                this.btnOpenTimetable.Enabled = true;
                this.btnPrint.Enabled = true;

                // The driver is shown through its own string form.
                this.lblTimetableHeader.Text = String.Format("Timetable - {0}", playerDriverInfo);

                Scenario scenario = GetSelectedScenario();

                // The service-mode title names the loco of the selected service.
                lblServiceModeTitle.Text = "Multiplayer Service Mode - Loco to drive: " + playerDriverInfo.Loco;
            }
        }

        private void FillPlayerDrivers(List<PlayerDriverInfo> drivers)
        {
            this.lbPlayerDrivers.Items.Clear();
            // The handler is detached while items are added so adding them doesn't load a
            // timetable; it is reattached before SelectedIndex is set, so that selection does load
            // one.
            this.lbPlayerDrivers.SelectedIndexChanged -= LbPlayerDrivers_SelectedIndexChanged;

            // Drivers with no timetable rows are dropped. Ordering by !IsPlayerTrain puts the
            // player train first (false sorts before true), then the rest by service name.
            List<PlayerDriverInfo> list = drivers.Where(n => n.TimeTable.Count > 0).OrderBy(n => !n.IsPlayerTrain).ThenBy(n => n.ServiceName).ToList();

            this.lbPlayerDrivers.Items.AddRange(list.ToArray());
            this.lbPlayerDrivers.SelectedIndexChanged += LbPlayerDrivers_SelectedIndexChanged;

            if (list.Count > 0)
            {
                this.lbPlayerDrivers.SelectedIndex = 0;
            }
        }

        private void LbPlayerDrivers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignore the change fired when the selection is cleared.
            if (this.lbPlayerDrivers.SelectedIndex < 0) return;

            PlayerDriverInfo item = this.lbPlayerDrivers.Items[this.lbPlayerDrivers.SelectedIndex] as PlayerDriverInfo;
            if (item != null)
            {
                LoadServiceTimetable(item);
            }

            // The multiplayer service-mode panel appears only when a service other than the player
            // train is selected.
            this.pnlServiceMode.Visible = !item.IsPlayerTrain;
        }

        private void DoTimetableSettings(List<TimeTableRow> timetableRows, PlayerDriverInfo playerDriverInfo)
        {
            // Any row with Action NONE makes it a passenger timetable. For example, rows that only
            // carry PICK and DROP actions are treated as freight.
            bool passengerTimetable = timetableRows.Any(n => n.Action == ActionType.NONE);
            ServiceType = (passengerTimetable) ? ServiceType.Passenger : ServiceType.Freight;

            //Create departure with platform number from first arrival
            if (!playerDriverInfo.HandledFreightServiceTimetable && timetableRows.Count > 0)
            {
                // The list is edited in place, so HandledFreightServiceTimetable makes sure the
                // extra start row is inserted only once when the same driver is selected again.
                if (ServiceType == ServiceType.Freight)
                {
                    playerDriverInfo.HandledFreightServiceTimetable = true;

                    string arrival = timetableRows.First().Arrival;
                    string departure = timetableRows.First().Arrival;

                    Scenario scenario = this.gvScenarios.GetFocusedRow() as Scenario;
                    if (scenario != null)
                    {
                        if (!string.IsNullOrEmpty(scenario.StartTime))
                        {
                            // The scenario start time, in seconds, replaces the first row's
                            // arrival. For example "28800" becomes "08:00", and a start time that
                            // can't be parsed gives an empty string.
                            arrival = departure = GetScenarioStartAsTime(scenario.StartTime);
                        }
                    }

                    string destination = timetableRows.First().Destination;
                    // A new first row at the first destination, marked FreightOperation, carries
                    // the start time.
                    timetableRows.Insert(0, new TimeTableRow
                    {
                        Destination = destination,
                        Arrival = arrival, Departure = departure,
                        Action = ActionType.FreightOperation
                    });

                    //if last action is pickup
                    if (timetableRows.Last().Action == ActionType.PICK)
                    {
                        // A final PICK is changed to PICKUP.
                        timetableRows.Last().Action = ActionType.PICKUP;
                    }
                }
            }
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Previews the timetable grid as currently shown, including any rows the user edited.
            this.gvTimetable.ShowPrintPreview();
        }

        public List<TimeTableRow> GetSelectedTimetable()
        {
            // Returns null when nothing is bound or when the bound object is not a
            // List<TimeTableRow>.
            if (this.gridControlTimetable.DataSource != null)
                return this.gridControlTimetable.DataSource as List<TimeTableRow>;
            else
                return null;
        }

        /// <summary>
        /// Written by the Retrieve Timetable handler and read by the caller after the dialog
        /// closes.
        /// </summary>
        public string SelectedRouteScenario
        {
            get;
            set;
        }

        private void btnSaveTimetable_Click(object sender, EventArgs e)
        {
            // The dialog opens in the ThirdRails services folder each time.
            this.saveFileDialog.InitialDirectory = FileHelper.GetThirdRailsServicesPath();

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string error = string.Empty;

                // Saves the list that is currently bound, with any inserted freight row,
                // conversion or grid edits; on failure the reason comes back through error.
                if (!PersistentHelper.SaveObject(saveFileDialog.FileName, GetSelectedTimetable(), ref error))
                {
                    XtraMessageBox.Show("Oops something went wrong\r\n\r\nError:" + error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Loads a saved .ttt timetable into the grid in place of the current rows.
            this.openFileDialog.InitialDirectory = FileHelper.GetThirdRailsServicesPath();

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string error = string.Empty;


                // The as-cast turns a file holding some other object type into null, which shows
                // the same error as a failed read.
                List<TimeTableRow> timetableRows = PersistentHelper.OpenObject(openFileDialog.FileName, ref error) as List<TimeTableRow>;
                if (timetableRows == null)
                {
                    XtraMessageBox.Show("Oops something went wrong\r\n\r\nError:" + error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only the grid is replaced; the driver's own TimeTable and the current
                // ServiceType are left unchanged.
                this.gridControlTimetable.DataSource = timetableRows;
                this.gridControlTimetable.RefreshDataSource();
            }
        }

        /// <summary>
        /// Replace sec (startime) to a timestamp
        /// </summary>
        /// <param name="startTime"></param>
        private string GetScenarioStartAsTime(string startTime)
        {
            double startTimeInSeconds;
            // The start time is expected as seconds since midnight, e.g. "3661.6".
            if (double.TryParse(startTime, out startTimeInSeconds))
            {
                TimeSpan ts = TimeSpan.FromSeconds(startTimeInSeconds);
                // Rounds to whole seconds; the hh:mm format then drops seconds and days. For
                // example 3661.6 s becomes 01:01:02 and displays "01:01", and 90000 s (25 h)
                // displays "01:00".
                ts = ts.Round(TimeSpanRoundingType.Seconds, MidpointRounding.ToEven);
                return string.Format("{0:hh\\:mm}", ts);
            }

            // Values that are not numeric show as an empty string.
            return string.Empty;
        }


        private void gvScenarios_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colStartTime && e.Value != null)
            {
                // Only the displayed text changes; the underlying StartTime value stays in
                // seconds.
                e.DisplayText = GetScenarioStartAsTime(e.Value.ToString());
            }
        }

        private void gvScenarios_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Details follow the focused row; group rows yield null and leave the details
            // unchanged.
            Scenario scenario = this.gvScenarios.GetRow(this.gvScenarios.FocusedRowHandle) as Scenario;
            if (scenario != null)
            {
                ClearScenarioDetails();
                FillScenarioDetails(scenario);
            }
        }

        private void ClearScenarioDetails()
        {
            this.lblScenarioName.Text = "";
            this.memoDescription.Text = "";
            // Disposing the old image before dropping the reference frees its bitmap right away.
            if (this.picLoco.Image != null)
            {
                this.picLoco.Image.Dispose();
                this.picLoco.Image = null;
            }
        }

        private void SetScenarioPlayerDriverOptions(Scenario scenario)
        {
            // The player-driver list is offered only for S or TT scenarios whose folder lies
            // outside the ThirdRails temp path.
            bool visible = (scenario.ScenarioType == "S" || scenario.ScenarioType == "TT");
            bool visibleMultiplay = (!scenario.ScenarioFilePath.StartsWith(FileHelper.GetThirdrailsTempPath()));

            pnlPlayerDrivers.Visible = visibleMultiplay && visible;
            splPlayerDrivers.Visible = visibleMultiplay && visible;
        }

        private void FillScenarioDetails(Scenario scenario)
        {
            this.lblScenarioName.Text = scenario.Name;
            this.memoDescription.Text = scenario.Description;

            if ((!string.IsNullOrEmpty(scenario.LocoImageFilePath) && File.Exists(scenario.LocoImageFilePath)))
            {
                // A Bitmap built straight from a file keeps that file locked until disposed, so a
                // copy is shown and the file-backed bitmap is disposed at once.
                using (Bitmap tmp = new Bitmap(scenario.LocoImageFilePath))
                {
                    this.picLoco.Image = new Bitmap(tmp);
                }
            }
        }

        private void ToggleFindPanel(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Each click flips the grid's find panel between shown and hidden.
            if (gridView.IsFindPanelVisible)
                gridView.HideFindPanel();
            else
                gridView.ShowFindPanel();
        }

        private void gridControlRoute_Click(object sender, EventArgs e)
        {

        }

        private void TSScenarioCatalogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a route scan is running.
            e.Cancel = _scanning;

            if (!_scanning)
            {
                try
                {
                    // Removes the temp folder, including scenario.xml, recursively; any failure is
                    // swallowed so the form still closes.
                    Directory.Delete(FileHelper.GetThirdrailsTempPath(), true);
                }
                catch { }
            }
        }

        private void btnToggleRouteSearch_Click(object sender, EventArgs e)
        {
            ToggleFindPanel(this.gvRoute);
        }


        private void btnScenarioSearch_Click(object sender, EventArgs e)
        {
            ToggleFindPanel(this.gvScenarios);
        }

        private void TSScenarioCatalogForm_Load(object sender, EventArgs e)
        {

        }

        private void OpenRailDriverSettingForm(string errorMessage)
        {
            // Shown modally with the same TopMost setting, so it does not appear behind this form.
            using (RDSettingsForm form = new RDSettingsForm(errorMessage))
            {
                form.TopMost = this.TopMost;
                form.ShowDialog();
            }

        }

        /// <summary>
        /// Test to see if TD exist
        /// </summary>
        private void TSScenarioCatalogForm_Shown(object sender, EventArgs e)
        {
            // An empty TS folder setting opens the settings form first.
            if (string.IsNullOrEmpty(FileHelper.GetTSMainfolder()))
            {
                OpenRailDriverSettingForm("RailDriver not Found!");
            }

            // The folder is checked again after the settings dialog; routes are scanned only if it
            // exists, otherwise the form closes.
            if (Directory.Exists(FileHelper.GetTSMainfolder()))
            {
                this.FillRoutes();
            }
            else
            {
                XtraMessageBox.Show("Train Simulator Classic folder not found.\r\n\r\nForm will be closed. Go to File-Setting - button 'Edit Raildriver Location', to check for the right location", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void btnPrintRoutes_Click(object sender, EventArgs e)
        {
            this.gvRoute.ShowPrintPreview();
        }

        private void btnPrintScenario_Click(object sender, EventArgs e)
        {
            this.gvScenarios.ShowPrintPreview();
        }

        public ServiceType ServiceType
        {
            get
            {
                return _serviceType;
            }
            set
            {
                _serviceType = value;
                // Three cases: Passenger, Freight, and any other value gets the converted-freight
                // text.
                this.lblServiceType.Text = (_serviceType == ServiceType.Passenger) ? "Passenger Service" : (_serviceType == ServiceType.Freight ? "Freight Service" : "Freight Service as Passenger Service");
                // The Operation column is shown only for freight; the Platform column is shown for
                // every other type.
                this.gcAction.Visible = _serviceType == ServiceType.Freight;
                this.gcPlatform.Visible = _serviceType != ServiceType.Freight;
                this.lblConvertToPassenger.Visible = _serviceType == ServiceType.Freight;
            }
        }

        private void lblConvertToPassenger_Click(object sender, EventArgs e)
        {
            ConvertToPassenger();
        }

        private void ConvertToPassenger()
        {
            // Drops the first row, which for a freight timetable prepared by DoTimetableSettings
            // is the inserted start row.
            List<TimeTableRow> timetableRows = this.gvTimetable.DataSource as List<TimeTableRow>;

            if (timetableRows.Count > 0)
            {
                timetableRows.Remove(timetableRows.First());
            }

            foreach (var item in timetableRows)
            {
                string platform = string.Empty;
                // GetDestination returns the destination text and passes the platform it found
                // back through the ref argument.
                item.Destination = ScenarioReader.GetDestination(item.Destination, ref platform);
                item.Platform = platform;
                item.Action = ActionType.NONE;
            }
            this.gcPlatform.Visible = true;

            this.gridControlTimetable.DataSource = timetableRows;
            this.gridControlTimetable.RefreshDataSource();
            this.lblConvertToPassenger.Visible = false;
            // Setting Passenger rewrites lblServiceType, so the "converted" suffix must be
            // appended after this call.
            ServiceType = ServiceType.Passenger;
            this.lblServiceType.Text += " (Converted from freight)";

            XtraMessageBox.Show("Platform information extracted from destination.\r\n\r\nTo undo retreive scenario again.", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Adding -1 Min. to either Arrival or Departure timestamp. Use it to set new scenario start time
        /// </summary>
        private int GetNewStartTime(TimeTableRow timetable)
        {
            // -1 means no new start time could be worked out; the caller passes it straight to
            // SwitchPlayer.
            int newStartTime = -1;

            string time = string.Empty;
            bool useArrivalTime = !string.IsNullOrEmpty(timetable.Arrival);
            if (useArrivalTime)
            {
                time = timetable.Arrival;
            }
            else
            {
                time = timetable.Departure;
            }

            if (!string.IsNullOrEmpty(time))
            {
                TimeSpan ts;
                if (TimeSpan.TryParse(time, out ts))
                {
                    // Arrival is used as is, while departure is moved back 60 s. For example, a
                    // departure of 08:00 gives 28800 - 60 = 28740.
                    int durationSubtraction = useArrivalTime ? 0 : 60; //Subdept is set 1 min before arrival. So actual departure is at arrival +60 sec
                    newStartTime = Convert.ToInt32(ts.TotalSeconds) - durationSubtraction;

                    // A negative result wraps to the previous day. For example, a departure of
                    // 00:00:30 gives 30 - 60 = -30, which becomes 86400 - 30 = 86370.
                    if (newStartTime < 0)
                    {
                        //Scenario is a new day
                        newStartTime = (24 * 3600) - Math.Abs(newStartTime);
                    }
                }
            }

            return newStartTime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Scenario scenario = GetSelectedScenario();
            PlayerDriverInfo playerDriverInfo = this.lbPlayerDrivers.SelectedItem as PlayerDriverInfo;

            // With no scenario or no selected service there is nothing to switch, so the dialog
            // just closes with OK.
            if (scenario == null || playerDriverInfo == null)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // Keeping the scenario's own player train needs no file changes.
            if (playerDriverInfo.IsPlayerTrain)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            DialogResult result = XtraMessageBox.Show("You have selected an alternative Player Train from the scenario to drive: " + playerDriverInfo.ServiceName + "\r\n\r\n" +
                                            "ThirdRails will change the ScenarioProperties.xml and Scenario.bin files accordingly for you to drive this train. (Original Files will be backupped)\r\n" +
                                            "You must restart Train Simulator Classic to reflect these changes!\r\n\r\n" +
                                            "Do you want to proceed?"
                                            , "Changing Player Train", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // This is the scenario.xml written by the last Retrieve Timetable, so it holds the
                // scenario that was last retrieved.
                string scenarioXmlFile = Path.Combine(FileHelper.GetThirdrailsTempPath(), "scenario.xml");

                if (File.Exists(scenarioXmlFile))
                {
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        MultiplayerScenario multiplayerScenario = new MultiplayerScenario(scenario, scenarioXmlFile);

                        //Check if user made a change in time
                        int startTime = -1;
                        // The first row of the timetable grid is the source for the optional new
                        // start time.
                        TimeTableRow tt = this.gvTimetable.GetRow(0) as TimeTableRow;
                        if (this.chkChangeStartTime.Checked && tt != null)
                        {
                            startTime = GetNewStartTime(tt);
                        }

                        string error;
                        // SwitchPlayer edits the scenario xml first; only if that succeeds is the
                        // xml serialized back into the scenario's bin file.
                        if (multiplayerScenario.SwitchPlayer(playerDriverInfo.ServiceName, startTime, out error))
                        {
                            //Copy xml file to an backupfile and create new scenario.bin
                            string resultSerialize = FileHelper.SerializeToBin(multiplayerScenario.ScenarioXMLFile, multiplayerScenario.ScenarioBinFile);
                            if (!string.IsNullOrEmpty(resultSerialize))
                            {
                                XtraMessageBox.Show("Error writing " + multiplayerScenario.ScenarioBinFile + " file", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Because btnOK's DialogResult is OK, setting None here keeps the
                                // form open after the error.
                                DialogResult = DialogResult.None;
                            }
                            else
                            {
                                DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show("Error while switching services!\r\n\r\nError: " + error, "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DialogResult = DialogResult.None;
                        }
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }

                }
                else
                {
                    XtraMessageBox.Show("Scenario.xml niet gevonden!", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                }

            }
            else if (result == DialogResult.No)
            {

                // Choosing No also keeps the form open.
                DialogResult = DialogResult.None;
            }
        }

        private void lblChangeWarningInfo_Click(object sender, EventArgs e)
        {
            using (MultiplayerInfoForm form = new MultiplayerInfoForm())
            {
                form.TopMost = this.TopMost;
                form.ShowDialog();
            }
        }

        private void lblOpenFolder_Click(object sender, EventArgs e)
        {
            Scenario selectedScenario = GetSelectedScenario();
            if (selectedScenario != null)
            {
                // Opens the scenario's folder path through AppHelper.
                AppHelper.ExecuteUrl(selectedScenario.ScenarioFilePath);
            }
        }

        /// <summary>
        /// Return user selected service name for player
        /// </summary>
        /// <returns></returns>
        public string GetServiceName()
        {
            // Free text of up to 15 characters, or the tag picked in TagComposerForm.
            return this.txtService.Text;
        }

        private void gvRoute_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            // Hidden first; FillScenarios shows it again for packed routes.
            this.lblCompressed.Visible = false;
            Route route = this.gvRoute.GetRow(this.gvRoute.FocusedRowHandle) as Route;
            if (route != null)
            {
                FillScenarios(route);
            }
        }

        private void txtService_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (TagComposerForm form = new TagComposerForm())
                {
                    // The tag composer opens at the mouse position and inherits TopMost.
                    form.Location = MousePosition;
                    form.TopMost = this.TopMost;

                    // Only an OK result with a non-empty tag replaces the current text.
                    if (form.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(form.SelectedServiceTag))
                    {
                        this.txtService.Text = form.SelectedServiceTag;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
