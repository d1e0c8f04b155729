/*
 * A WinForms user control that holds a broadcast's service details (tag, name, train number,
 * origin, destination, operator, stock, group tag) and the timetable they describe. The timetable
 * comes either from a file path or from a live timetable list. File paths come from the timetable
 * box or a saved service. Live lists come from dialogs: search, logbook, live rail service,
 * scenario catalogue, RouteX briefing and manual waypoints. Each source writes into the editors
 * and sets the shared route state (LiveTimetable, LiveServiceId, RealDriveType, IsRTTUKDrive,
 * IsScenarioFromTS, RouteDuration, RouteDistanceKm). Most then raise RouteContextChanged so the
 * host can read that state. Clicking the live-service label runs ClearRealtimeServiceData, which
 * resets all of it and returns the control to file-timetable mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ThirdRails.Helpers;
using System.IO;
using ThirdRailsCore.Helpers;
using ThirdRailsCore.Classes;
using ThirdRails.Forms;
using ThirdRails.Classes;
using ThirdRailsLogbook.Helpers;
using ThirdRailsCore.Classes.RTTAPIv2;
using Newtonsoft.Json;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Models;

namespace ThirdRails.UserControls
{
    public partial class ThirdRailsControl : XtraUserControl
    {
        /// <summary>
        /// Id of the loaded live service. It starts empty, is the service's own id after a live
        /// rail load, is "-1" after the search, logbook, scenario and RouteX loads, and is null
        /// after ClearRealtimeServiceData.
        /// </summary>
        public string LiveServiceId { get; set; } = string.Empty;
        /// <summary>
        /// Timetable rows from the live or dialog sources. It is set only through LiveTimetable,
        /// whose setter also updates the label and the timetable box.
        /// </summary>
        private List<TimeTableRow> _liveTimetable;
        /// <summary>
        /// Backing field for RealDriveType. Its default of None keeps the tag composer button
        /// enabled at start-up.
        /// </summary>
        private RealDriveType _realDriveType = RealDriveType.None;

        public event EventHandler OnBroadCastPanelCloseClick;
        public event EventHandler OnCreateWeatherStoryRequested;

        /// <summary>
        /// Full path of the file timetable. The timetable box shows only its file name, so this
        /// field is the one that SaveService writes out.
        /// </summary>
        private string _fullTimetablePath = string.Empty;

        public ThirdRailsControl()
        {
            // Afterwards the stock and operator combos have their edit values set to null, so both
            // start with no value selected.
            InitializeComponent();
            cboStockInfo.EditValue = null;
            cboTOC.EditValue = null;
        }

        private void groupControl1_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            // Lets the hosting form react to the panel's close button. This control does not close
            // itself.
            OnBroadCastPanelCloseClick?.Invoke(this, EventArgs.Empty);
        }


        public void ShowLoading()
        {
            lblLoading.Visible = true;
        }

        public void HideLoading()
        {
            lblLoading.Visible = false;
        }

        /// <summary>
        /// Only infoOnly has an effect here: when true, the service Load and Save toolbar items are
        /// hidden.
        /// </summary>
        internal void Initialize(string url, bool infoOnly = false)
        {
            if (infoOnly)
            {
                SetAsInfo();
            }
        }

        private void SetAsInfo()
        {
            // Only these two bar items are hidden. The Load Service submenu, Community Service and
            // Weather Story items stay usable.
            btnLoadService.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnSaveService.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

        }

        private void hlGroupRadar_OpenLink(object sender, OpenLinkEventArgs e)
        {

        }

        /// <summary>
        /// Sets or gets the tag name from the textbox
        /// </summary>
        public string TagName
        {
            set
            {
                txtTagName.Text = value;
            }
            get
            {
                return txtTagName.Text;
            }
        }

        /// <summary>
        /// Sets or gets the personal name from the textbox
        /// </summary>
        public string PersonalName
        {
            set
            {
                txtPersonalName.Text = value;
            }
            get
            {
                return txtPersonalName.Text;
            }
        }

        /// <summary>
        /// Sets or gets the rolling stock from the textbox
        /// </summary>
        public string RollingStock
        {
            set
            {
                txtRollingStock.Text = value;
            }
            get
            {
                return txtRollingStock.Text;
            }
        }


        /// <summary>
        /// Sets or gets the train number from the textbox
        /// </summary>
        public string TrainNumber
        {
            set
            {
                cboTrainNumber.Text = value;
            }
            get
            {
                return cboTrainNumber.Text;
            }
        }

        /// <summary>
        /// Sets or gets the departure location from the textbox
        /// </summary>
        public string Origin
        {
            set
            {
                cboOrigin.Text = value;
            }
            get
            {
                return cboOrigin.Text;
            }
        }

        /// <summary>
        /// Sets or gets the arrival location from the textbox
        /// </summary>
        public string Destination
        {
            set
            {
                cboDestination.Text = value;
            }
            get
            {
                return cboDestination.Text;
            }
        }

        /// <summary>
        /// Reads and writes the stock info combo text directly, so a typed value that is not in the
        /// lookup list is still returned.
        /// </summary>
        public string StockInfo
        {
            set
            {
                cboStockInfo.Text = value;
            }
            get
            {
                return cboStockInfo.Text;
            }
        }
        /// <summary>
        /// Reads and writes the operator combo text. Typed text is capped at 30 characters by the
        /// combo's MaxLength.
        /// </summary>
        public string TOC
        {
            set
            {
                cboTOC.Text = value;
            }
            get
            {
                return cboTOC.Text;
            }
        }

        /// <summary>
        /// Sets or gets the broadcast group from the textbox
        /// </summary>
        public string GroupTag
        {
            // The group tag box is read-only to the user. This setter and the GroupTagForm dialog
            // in txtGroupTag_ButtonClick are the ways it is filled.
            set
            {
                txtGroupTag.Text = value;
            }
            get
            {
                return txtGroupTag.Text;
            }
        }

        public void Clear()
        {

        }

        /// <summary>
        /// Writes the editor values and the timetable file path to the chosen file. A live
        /// timetable, the drive type and the route duration are not part of BroadCastInfo, so only
        /// a file-based timetable survives a save and reload.
        /// </summary>
        private void SaveService()
        {
            saveFileDialog.InitialDirectory = FileHelper.GetThirdRailsServicesPath();
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string errors = string.Empty;
                BroadCastInfo info = new BroadCastInfo();
                info.TagName = TagName;
                info.PersonalName = PersonalName;
                info.TrainNumber = TrainNumber;
                info.Origin = Origin;
                info.Destination = Destination;
                info.StockInfo = StockInfo;
                info.TOC = TOC;
                info.TimeTableFilePath = TimetableFilePath;
                info.Tag = txtGroupTag.Text;

                // On failure, PersistentHelper fills errors through the ref parameter and the
                // dialog shows that text. The chosen file name is not changed.
                if (!PersistentHelper.SaveObject(saveFileDialog.FileName, info, ref errors))
                {
                    XtraMessageBox.Show("Oops something went wrong\r\n\r\nError:" + errors);
                }
            }
        }

        /// <summary>
        /// Restores every field written by SaveService, in the same order, through the public
        /// properties.
        /// </summary>
        public void LoadService()
        {
            openFileDialog.InitialDirectory = FileHelper.GetThirdRailsServicesPath();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string errors = string.Empty;
                // The pattern match fails both when opening fails and when the file holds some
                // other object type. In the second case errors may stay empty, so the message can
                // have no detail.
                if (PersistentHelper.OpenObject(openFileDialog.FileName, ref errors) is BroadCastInfo info)
                {
                    TagName = info.TagName;
                    PersonalName = info.PersonalName;
                    TrainNumber = info.TrainNumber;
                    Origin = info.Origin;
                    Destination = info.Destination;
                    StockInfo = info.StockInfo;
                    TOC = info.TOC;
                    // Assigning through the property rather than the box re-reads the timetable
                    // file. That recomputes RouteDuration and raises RouteContextChanged, or
                    // leaves both untouched if the file is missing or unreadable.
                    TimetableFilePath = info.TimeTableFilePath;
                    GroupTag = info.Tag;
                }
                else
                {
                    XtraMessageBox.Show("Oops something went wrong\r\n\r\nError:" + errors);
                }
            }
        }

        private void txtGroupTag_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The tag text is taken only on OK. Cancel leaves the current group tag as it is.
            using (GroupTagForm dlg = new GroupTagForm())
            {
                dlg.TopMost = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtGroupTag.Text = dlg.GetTagName();
                }
            }
        }

        /// <summary>
        /// Runs before every drop-down opens, so the list is rebuilt from disk each time and picks
        /// up items added with the plus button since the last popup.
        /// </summary>
        private void cboLookup_QueryPopUp(object sender, CancelEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Each combo's designer Tag picks its lookup list: train number 0, origin and
                // destination 1, stock info 2, operator 3. Origin and destination therefore share
                // one file. Changing a Tag changes which file is read and written.
                BroadCastLookupDataType dataType = (BroadCastLookupDataType)Convert.ToInt32((sender as ComboBoxEdit).Tag);

                string lookupsDataPath = FileHelper.GetThirdRailsBroadCastDataPath();
                string fileName = FileHelper.GetThirdRailsBroadCastFileName(dataType);
                if (!File.Exists(fileName))
                {//We need some defaults :)
                    // A missing lookup file is created first, so ReadAllLines below never sees a
                    // missing file on this path.
                    FileHelper.CreateFileWithLookupData(fileName, dataType, true);
                }
                // Lines are sorted with the default string ordering before the combo items are
                // replaced. Duplicate lines in the file stay duplicated in the list.
                List<string> items = File.ReadAllLines(fileName).ToList();
                //Sort the list
                items = items.OrderBy(n => n).ToList();
                (sender as ComboBoxEdit).Properties.Items.Clear();
                (sender as ComboBoxEdit).Properties.Items.AddRange(items);
            }
            finally
            {
                // Restored in finally, so a failed file read does not leave the wait cursor
                // showing.
                Cursor = Cursors.Default;
            }
        }


        private void cboLookupAdd_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string itemToAdd = (sender as ComboBoxEdit).Text;

            // Button index 1 is the plus button the designer adds after the drop-down button, so
            // the drop-down arrow (index 0) never writes to the file. Empty text is also ignored.
            if (e.Button.Index == 1 && !string.IsNullOrEmpty(itemToAdd))
            {
                //If new item added, then refresh the lookup file
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Uses the same Tag-to-list mapping as cboLookup_QueryPopUp, so an added entry
                    // appears in the matching combo's next popup.
                    BroadCastLookupDataType dataType = (BroadCastLookupDataType)Convert.ToInt32((sender as ComboBoxEdit).Tag);
                    FileHelper.AddTextToLookupData(FileHelper.GetThirdRailsBroadCastFileName(dataType), itemToAdd, dataType, true);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Get station Code if it has a name seperator
        /// </summary>
        /// <param name="stationName">Station name in CODE|NAME format</param>
        /// <returns></returns>
        private string GetStationCode(string stationName)
        {
            // The check is > 0 rather than >= 0, so a name that starts with the separator, such as
            // "|Victoria", comes back unchanged. The input must be non-null: SetTagName calls this
            // only after checking both texts are non-empty.
            if (stationName.IndexOf("|") > 0)
            {
                return stationName.Substring(0, stationName.IndexOf("|"));
            }
            return stationName;
        }
        /// <summary>
        /// Builds "train origin-destination" from the three combos, using station codes where a
        /// name has a code prefix. It either writes the result into the tag box or shows one
        /// message giving the reason it could not.
        /// </summary>
        private void SetTagName()
        {
            string errors = string.Empty;

            if (!string.IsNullOrEmpty(cboDestination.Text) && !string.IsNullOrEmpty(cboOrigin.Text) && !string.IsNullOrEmpty(cboTrainNumber.Text))
            {
                string callSign = cboTrainNumber.Text;
                string origin = cboOrigin.Text;
                string destination = cboDestination.Text;

                string stationCodeFrom = GetStationCode(origin);
                string stationCodeTo = GetStationCode(destination);

                // Example: train "1A23", origin "VIC|London Victoria" and destination
                // "BTN|Brighton" give "1A23 VIC-BTN", which is 12 characters and fits.
                string tagName = callSign + " " + stationCodeFrom + "-" + stationCodeTo;

                // The 15-character limit matches the tag box's MaxLength. A longer tag is rejected
                // and the existing tag text is kept.
                if (tagName.Length > 15)
                {
                    errors = "Tagname exceeds length of 15 characters, use smaller trainnumber, or use smaller codes using the |\r\nFor instance VIC|London Victoria";
                }
                else
                {
                    //Preset the tag name
                    txtTagName.Text = tagName;
                }
            }
            else
            {
                errors = "Trainnumber, origin and destination must have a value";
            }

            // Errors are collected first so that both failure cases share this single message box.
            if (!string.IsNullOrEmpty(errors))
            {
                XtraMessageBox.Show("Can't creat the tag:\n\r\n\r" + errors, "ThirdRails", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
        }

        private void btnQRCode_Click(object sender, EventArgs e)
        {
        }

        private void txtTagName_Leave(object sender, EventArgs e)
        {
            //Filter on bad words - can't cancel event, so let's just filter afterwards
            txtTagName.Text = WordFilter.FilterWords(txtTagName.Text);
        }

        /// <summary>
        /// Both values are copied before either setter runs. Writing Origin first without the
        /// copies would lose the original origin.
        /// </summary>
        private void btnSwitchDestinations_Click(object sender, EventArgs e)
        {
            string origin = Origin;
            string destination = Destination;

            Origin = destination;
            Destination = origin;
        }

        private void ThirdRailsControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting this property also recomputes the route duration from the file, so assigning it
        /// is more than storing a path.
        /// </summary>
        public string TimetableFilePath
        {
            get
            {
                return _fullTimetablePath;
            }
            set
            {
                // The field must be assigned before LoadTimetableRows runs, because that method
                // opens the field and uses its path argument only for the existence check.
                _fullTimetablePath = value;
                //Show just the filename
                txtTimetable.Text = Path.GetFileName(_fullTimetablePath);

                // Clear the route context when the timetable path is cleared.
                if (string.IsNullOrEmpty(_fullTimetablePath))
                {
                    // An empty path clears both route values and notifies listeners, then returns
                    // before any file access.
                    RouteDuration = null;
                    RouteDistanceKm = null;
                    RouteContextChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }

                //Get the timetable rows from saved file to calculate the duration
                List<TimeTableRow> rows = LoadTimetableRows(_fullTimetablePath);
                // When the file is missing or fails to open, RouteDuration, RouteDistanceKm and
                // listeners are left untouched, so a previous source's duration can remain.
                if (rows != null)
                {
                    RouteDistanceKm = null;
                    // The distance is always cleared for file timetables, because only the
                    // duration can be derived from the rows.
                    RouteDuration = TimetableHelper.GetTotalDuration(rows);
                    RouteContextChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Returns null for a missing file, for any error reported by PersistentHelper, and,
        /// through the as cast, for a file holding some other object type.
        /// </summary>
        private List<TimeTableRow> LoadTimetableRows(string path)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                string errors = string.Empty;
                List<TimeTableRow> returnList = PersistentHelper.OpenObject(_fullTimetablePath, ref errors) as List<TimeTableRow>;
                if (errors == string.Empty)
                {
                    return returnList;
                }
                return null;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only an OK result changes anything. Cancel keeps the current path and route context.
        /// </summary>
        public void LoadTimetable()
        {
            openFileDialogTimeTable.InitialDirectory = FileHelper.GetThirdRailsServicesPath();
            if (openFileDialogTimeTable.ShowDialog() == DialogResult.OK)
            {
                TimetableFilePath = openFileDialogTimeTable.FileName;

                //Show just the filename
                txtTimetable.Text = Path.GetFileName(TimetableFilePath);
            }
        }

        private void txtTimetable_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 0 is the ellipsis button, which opens the file dialog. Index 1 is the close
            // button, which clears the path. Clearing through the property also clears the route
            // context and raises RouteContextChanged.
            if (e.Button.Index == 0)
            {
                LoadTimetable();
            }
            else if (e.Button.Index == 1)
            {
                txtTimetable.Text = string.Empty;
                TimetableFilePath = string.Empty;
            }
        }

        /// <summary>
        /// Assigning a non-null list toggles the label and the timetable box. Assigning null
        /// changes neither, which is why ClearRealtimeServiceData hides the label and re-enables
        /// the box itself.
        /// </summary>
        public List<TimeTableRow> LiveTimetable {
            get { return _liveTimetable; }
            set { 
                _liveTimetable = value;
                if (_liveTimetable != null)
                {
                    // With a file timetable set, the box stays enabled and the live label is
                    // hidden. With no file timetable, the label shows and the box is disabled, so
                    // no file can be picked while the live list is in use.
                    bool locked = !string.IsNullOrEmpty(TimetableFilePath);
                    lblRealtimeService.Visible = !locked;
                    txtTimetable.Enabled = locked;
                }
            }
        }

        /// <summary>
        /// Returns the real drive
        /// </summary>
        public RealDriveType RealDriveType
        {
            // Setting any value other than None rewrites the label text. Every setting
            // re-evaluates whether the tag composer button is enabled.
            get { return _realDriveType; }
            set
            {
                _realDriveType = value;
                if (value != RealDriveType.None)
                {
                    // Only RealTime gives the realtime caption. Adhoc gives the adhoc caption.
                    SetRealtimeLabel(value == RealDriveType.RealTime);
                }
                //This button is only active when the realtime drive is set to "none"
                txtTagName.Properties.Buttons[0].Enabled = _realDriveType == RealDriveType.None;
            }
        }

        /// <summary>
        /// The search, logbook and live rail loaders share one pattern: fill the editors, assign
        /// the timetable, set the flags and route values, then raise RouteContextChanged last so
        /// handlers see the finished state.
        /// </summary>
        public void OpenFromSearch()
        {
            using (TimetableSearchForm dlg = new TimetableSearchForm(true))
            {
                dlg.TopMost = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var timetableRows = dlg.GetTimeTableRows();
                    if (timetableRows != null)
                    {
                        string toc = dlg.GetTOC();
                        string description = dlg.GetChosenService();
                        // Each row's Destination is its stop, so the first row gives the origin
                        // and the last row gives the destination. An empty list gives empty texts
                        // rather than an exception.
                        string origin = timetableRows.Count > 0 ? timetableRows.First().Destination : "";
                        string destination = timetableRows.Count > 0 ? timetableRows.Last().Destination : "";

                        txtTagName.Text = description;
                        cboTrainNumber.Text = description;
                        cboOrigin.Text = origin;
                        cboDestination.Text = destination;
                        cboTOC.Text = toc;
                        // Set before LiveTimetable is assigned. The setter can then hide the label
                        // again when a file timetable is already loaded.
                        lblRealtimeService.Visible = true;
                        bool realdrive = dlg.GetRealtimeDrive();
                        SetRealtimeLabel(realdrive);
                        LiveTimetable = timetableRows;
                        LiveServiceId = "-1";
                        IsRTTUKDrive = false;
                        IsScenarioFromTS = false; ;
                        // Any value other than None disables the tag composer button, because the
                        // tag now comes from the chosen service.
                        RealDriveType = realdrive ? RealDriveType.RealTime : RealDriveType.Adhoc;
                        RouteDuration = TimetableHelper.GetTotalDuration(timetableRows);
                        RouteDistanceKm = null;
                        RouteContextChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }


        /// <summary>
        /// Fills the editors from the activity record itself, not from the timetable rows. Nothing
        /// changes unless both the rows and the activity are non-null.
        /// </summary>
        public void OpenFromLogbook()
        {
            using (ActivityPickerForm dlg = new ActivityPickerForm(FileHelper.GetLocalLogbookFileName()))
            {
                dlg.TopMost = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var timetableRows = dlg.GetTimetableRows();
                    var activity = dlg.Activity;
                    if (timetableRows != null && activity != null)
                    {
                        txtTagName.Text = activity.Description;
                        cboTrainNumber.Text = activity.Description;
                        cboOrigin.Text = activity.Origin;
                        cboDestination.Text = activity.Destination;
                        cboTOC.Text = activity.TOC;
                        lblRealtimeService.Visible = true;
                        bool realdrive = dlg.GetRealtimeDrive();
                        SetRealtimeLabel(realdrive);
                        LiveTimetable = timetableRows;
                        LiveServiceId = "-1";
                        IsRTTUKDrive = false;
                        IsScenarioFromTS = false;
                        RealDriveType = realdrive ? RealDriveType.RealTime : RealDriveType.Adhoc;
                        RouteDuration = TimetableHelper.GetTotalDuration(timetableRows);
                        // The logbook activity carries its own distance. The search, scenario and
                        // live rail sources have none and clear it.
                        RouteDistanceKm = activity.DistanceKm;
                        RouteContextChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the expected duration of the loaded route
        /// </summary>
        public TimeSpan? RouteDuration { get; private set; } = null;
        /// <summary>
        /// Null for file, search, scenario and live rail sources. Only the logbook activity and the
        /// RouteX briefing supply a value.
        /// </summary>
        public double? RouteDistanceKm { get; private set; } = null;

        /// <summary>
        /// Raises when the route, timetable or scenario context changes
        /// </summary>
        public event EventHandler RouteContextChanged;

        /// <summary>
        /// A null model returns before any dialog is shown, so callers may pass a missing briefing
        /// directly.
        /// </summary>
        public void OpenRouteXBriefing(RouteXBriefingModel model)
        {
            if (model == null) return;

            using (BriefingForm dlg = new BriefingForm(model))
            {
                dlg.TopMost = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtTagName.Text = dlg.TrainNumber;
                    cboTrainNumber.Text = dlg.TrainNumber;
                    cboOrigin.Text = dlg.StartStation;
                    cboDestination.Text = dlg.StopStation;
                    // The operator is always set to this fixed code for RouteX services, whatever
                    // the briefing holds.
                    cboTOC.Text = "RXCR";

                    // This loader never sets the label's visibility directly. LiveTimetable's
                    // setter decides it, and only when GetTimetable returns a non-null list.
                    LiveTimetable = dlg.GetTimetable();
                    LiveServiceId = "-1";
                    IsRTTUKDrive = false;
                    IsScenarioFromTS = false;
                    RealDriveType = RealDriveType.Adhoc;
                    RouteDuration = dlg.TotalDuration;
                    RouteDistanceKm = dlg.DistanceKm;
                    RouteContextChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// To be used with the Train Sim Scenario download
        /// </summary>
        public bool IsScenarioFromTS { get; set; }

        /// <summary>
        /// Gets the chosen service type from the TS Scenario download
        /// </summary>
        public ServiceType ServiceType { get; set; }
        /// <summary>
        /// Filled only by OpenFromTS. Other loaders and ClearRealtimeServiceData leave any earlier
        /// value in place.
        /// </summary>
        public string SelectedRouteScenario { get; set; } // To be used by the Train Sim Scenario
  

        /// <summary>
        /// Unlike the other loaders, it leaves the train number and operator untouched. It also
        /// takes the tag from the service name, which is set even when no timetable rows come back.
        /// </summary>
        public void OpenFromTS()
        {
            using (TSScenarioCatalogForm dlg = new TSScenarioCatalogForm())
            {
                dlg.TopMost = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {

                    //Get the timetable rows
                    List<TimeTableRow> timetableRows = dlg.GetSelectedTimetable();
                    if (timetableRows != null)
                    {
                        string origin = timetableRows.Count > 0 ? timetableRows.First().Destination : "";
                        string destination = timetableRows.Count > 0 ? timetableRows.Last().Destination : "";

                        cboOrigin.Text = origin;
                        cboDestination.Text = destination;
                        ServiceType = dlg.ServiceType;
                        // The caption and colour are set here because RealDriveType is set to None
                        // below, and that value does not call SetRealtimeLabel, so this caption
                        // stays.
                        lblRealtimeService.Text = string.Format("TS scenario {0}", ServiceType);
                        lblRealtimeService.BackColor = Color.FromArgb(97, 190, 112);

                        LiveTimetable = timetableRows;
                        LiveServiceId = "-1";
                        IsRTTUKDrive = false;
                        IsScenarioFromTS = true; ;
                        ServiceType = dlg.ServiceType;
                        // None keeps the tag composer button enabled for scenario services.
                        RealDriveType = RealDriveType.None;

                        SelectedRouteScenario = dlg.SelectedRouteScenario;
                        RouteDuration = TimetableHelper.GetTotalDuration(timetableRows);
                        RouteDistanceKm = null;
                        RouteContextChanged?.Invoke(this, EventArgs.Empty);
                    }
                    //Get the service name
                    string loadedServiceName = dlg.GetServiceName();
                    if (!string.IsNullOrEmpty(loadedServiceName))
                    {
                        txtTagName.Text = loadedServiceName;
                    }
                }
            }
        }

        /// <summary>
        /// Only origin, destination and the live timetable change here. The drive type, flags,
        /// route duration and label caption keep their previous values, and RouteContextChanged is
        /// not raised.
        /// </summary>
        public void LoadOnlyAnnouncementTimetable()
        {
            using (EmptyTimetableForm dlg = new EmptyTimetableForm("Create by Manual Waypoints"))
            {
                dlg.TopMost = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //Get the chosen destinations
                    List<string> destinations = dlg.Destinations;

                    // The rows come from TimetableHelper using the chosen waypoint names. Origin
                    // and destination are read back from those rows in the same way as in the
                    // other loaders.
                    var timetableRows = TimetableHelper.CreateEmptyTimetable(destinations);

                    string origin = timetableRows.Count > 0 ? timetableRows.First().Destination : "";
                    string destination = timetableRows.Count > 0 ? timetableRows.Last().Destination : "";

                    cboOrigin.Text = origin;
                    cboDestination.Text = destination;

                    LiveTimetable = timetableRows;
                }
            }
        }


        /// <summary>
        /// To be used by the Rttapichooser
        /// </summary>
        public bool IsRTTUKDrive { get; set; }
        /// <summary>
        /// The only loader that stores the service's own id in LiveServiceId and sets IsRTTUKDrive
        /// to true.
        /// </summary>
        public void OpenFromRTTService()
        {
            using (RTTForm dlg = new RTTForm())
            {
                dlg.ShowSaveButton = true;
                dlg.TopMost = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    List<TimeTableRow> timetableRows = dlg.GetSelectedTimetable();
                    if (timetableRows != null)
                    {
                        LocationService locationService = dlg.GetServiceLocation();
                        // The tag joins the reporting id and the dialog's station tag with a
                        // space, for example "1A23 VIC".
                        txtTagName.Text = locationService.TrainReportingIdentity + " " + dlg.ServiceCrsTag;
                        cboTrainNumber.Text = locationService.TrainReportingIdentity;                    
                        cboOrigin.Text = locationService.Origin;
                        cboDestination.Text = locationService.Destination;
                        cboTOC.Text = locationService.TOC.Name;
                        lblRealtimeService.Visible = true;
                        SetRealtimeLabel(dlg.RealTimeDrive);
                        LiveTimetable = timetableRows;
                        LiveServiceId = locationService.UniqueIdentity;
                        IsRTTUKDrive = true;
                        IsScenarioFromTS = false;
                        RealDriveType = dlg.RealTimeDrive ? RealDriveType.RealTime : RealDriveType.Adhoc;
                        RouteDuration = TimetableHelper.GetTotalDuration(timetableRows);
                        RouteDistanceKm = null;
                        RouteContextChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the caption and colour. Visibility is handled by the callers and by
        /// LiveTimetable's setter.
        /// </summary>
        private void SetRealtimeLabel(bool realTimeDrive)
        {
            lblRealtimeService.Text = realTimeDrive ? "Realtime Service Timetable" : "Adhoc Service Timetable";
            lblRealtimeService.BackColor = Color.FromArgb(116, 202, 215);
        }

        /// <summary>
        /// Returns the panel to file-timetable mode. It drops the live timetable and id, hides the
        /// label, resets the drive type and the live-rail and scenario flags and clears the route
        /// context, then notifies listeners once at the end.
        /// </summary>
        private void ClearRealtimeServiceData()
        {
            // Assigning null does not touch the UI, so the following two lines restore the label
            // and the timetable box explicitly.
            LiveTimetable = null;
            LiveServiceId = null;
            lblRealtimeService.Visible = false;
            txtTimetable.Enabled = true;
            // Setting None here also re-enables the tag composer button.
            RealDriveType = RealDriveType.None;
            IsRTTUKDrive = false;
            IsScenarioFromTS = false;
            RouteDuration = null;
            RouteDistanceKm = null;
            RouteContextChanged?.Invoke(this, EventArgs.Empty);
        }
        private void lblRealtimeService_Click(object sender, EventArgs e)
        {
            // The designer gives this label a hand cursor and a "Click to clear service" tooltip,
            // so clicking it is the way to leave live mode.
            ClearRealtimeServiceData();
        }

        private void btnPopUpUKRealdrive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFromRTTService();
        }

        private void btnRealDriveTimetableSeach_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFromSearch();
        }

        private void btnTSScenario_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFromTS();
        }

        private void txtTagName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (TagComposerForm dlg = new TagComposerForm())
                {
                    // The composer opens at the mouse pointer and copies the parent form's
                    // TopMost, so it is not hidden behind a top-most host.
                    dlg.Location = Control.MousePosition;
                    Form parentForm = FindForm();
                    if (parentForm != null)
                    {
                        dlg.TopMost = parentForm.TopMost;
                    }

                    // With no parent form, FindForm returns null and the dialog is shown without
                    // an owner.
                    if (dlg.ShowDialog(parentForm) == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(dlg.SelectedServiceTag))
                        {
                            txtTagName.Text = dlg.SelectedServiceTag;
                        }

                        // Origin and destination are overwritten on every OK, even when no station
                        // was picked, in which case the null-conditional passes null.
                        cboOrigin.Text = dlg.SelectedOriginUKStation?.stationName;
                        cboDestination.Text = dlg.SelectedDestinationUKStation?.stationName;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The designer's "Manual Waypoints" item is wired to this handler.
            LoadOnlyAnnouncementTimetable();
        }

        private void btnLoadService_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadService();
        }

        private void btnSaveService_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveService();
        }

        private void btnSelectFromRouteX_Click(object sender, EventArgs e)
        {
            // The click handler and the bar item handler below both open the same RouteX selection
            // dialog.
            OpenRouteXSelectForm();
        }

        private void OpenRouteXSelectForm()
        {
            using (RouteXSelectForm dlg = new RouteXSelectForm())
            {
                dlg.TopMost = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The briefing may be null. OpenRouteXBriefing returns without doing anything
                    // in that case.
                    OpenRouteXBriefing(dlg.RouteXBriefing);
                }
            }
        }


     

        private void labelControl4_Click(object sender, EventArgs e)
        {

        }

        private void btnSelectFromRouteX_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenRouteXSelectForm();
        }

        private void labelControl10_Click(object sender, EventArgs e)
        {

        }

        private void cboTrainNumber_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnCreateYourWeatherStory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The control only raises the request. The host decides how the weather story is
            // chosen or created.
            OnCreateWeatherStoryRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
