/*
 * EbulaControl is a timetable board. It binds a list of TimeTableRow objects to a grid, uses
 * AnnouncementIndex to mark which row is the next stop, and turns that position into displayed and
 * spoken announcements. Timetables come from files, scenario catalogs, search forms or manual
 * waypoints, and every path ends in LoadTimetableRows, which binds the list and resets the index
 * to 1 so that row 0 is the current stop. Buttons, hotkeys and the public Announce methods build
 * text from the rows around the index, fill the Current, Next and Platform properties, and raise
 * OnAnnouncement through DoOnAnnouncement. Setting AnnouncementIndex always refreshes the labels
 * and the grid, so moving forward or back repaints the struck-through and bold rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using HtmlAgilityPack;
using Newtonsoft.Json;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using ThirdRails.Properties;
using DevExpress.XtraGrid.Views.Base;
using GarnoLor;

namespace ThirdRails.Usercontrols
{
    public partial class EbulaControl : UserControl
    {
        #region Events

        /// <summary>
        /// Raised after ShowTimeTable changes the grid's visibility, so a host can resize itself
        /// around GetRequestedHeight.
        /// </summary>
        public event EventHandler OnToggleTimeTable;
        /// <summary>
        /// The one outlet for every announcement; DoOnAnnouncement does nothing while no handler is
        /// attached.
        /// </summary>
        public event AnnouncementEventHandler OnAnnouncement = null;
        /// <summary>
        /// Raised after a new timetable is bound by a load path; LoadData and UpdateHUDTimeTable on
        /// their own do not raise it.
        /// </summary>
        public event EventHandler OnLiveTimetableSet;

        /// <summary>
        /// Backing value for CurrentSpeed; zero means standing still, which gates the calling-at
        /// button and AnnounceCallingAt.
        /// </summary>
        private float _currentSpeed;
        #endregion

        /// <summary>
        /// Row handle of the next stop. It is -1 until a timetable is loaded and 1 after each load,
        /// so row 0 is the current stop.
        /// </summary>
        private int _announcementIndex = -1;

        private bool _initialArrivingAtAnnouncementMade = false;
        /// <summary>
        /// Expanded height. The 75-pixel top panel plus 5 pixels of padding above and below gives
        /// 85, and adding the 119-pixel grid gives 204.
        /// </summary>
        private const int TOTALHEIGHT = 204;
        /// <summary>
        /// Matches the grid's designed height, so 85 + 119 = 204.
        /// </summary>
        private const int TIMETABLEHEIGHT = 119;

        /// <summary>
        /// Formatted departure of the first row. Every LoadTimetableRows call resets it.
        /// </summary>
        public string StartDepartureTime { get; set; } = string.Empty;

        /// <summary>
        /// Read by OnAnnouncement handlers while HandleAnnouncement runs; every HandleAnnouncement
        /// call sets it back to true at its end.
        /// </summary>
        public bool AllowAnnouncementMessage { get; set; } = true;

        /// <summary>
        /// Supplies the localized phrases. GetServiceCall speaks departure times only when the
        /// configured language starts with "en-".
        /// </summary>
        public AnnouncementRepository LanguageRepository { get; set; } = new AnnouncementRepository(
            ThirdRailsCore.Classes.AnnouncementLanguage.EnglishGB);

        #region Constructor

        public EbulaControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Name of the stop the train is at. SetCurrentDestination, LoadTimetableRows and the
        /// Arriving branch of HandleAnnouncement write it.
        /// </summary>
        public string Current { get; set; }

        public string Next { get; set; }

        /// <summary>
        /// Holds the next stop's booked arrival after NextStop or approach announcements, but the
        /// actual clock time with seconds after an Arriving announcement.
        /// </summary>
        public string ExpectedOrArrived { get; set; }

        public string DepartingTime { get; set; }

        public string Timeliness { get; set; }

        public string Platform { get; set; }

        public ServiceType ServiceType { get; set; }

        public RealDriveType RealDriveType { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Binds the rows when given and raises OnLiveTimetableSet, then stores serviceId in the
        /// live-service button's Tag, where PrintReport reads it as the service id. In both
        /// branches the name label is placed at 9 pixels and the button stays hidden.
        /// </summary>
        public void SetLiveTimeTable(List<TimeTableRow> timetableRows, string serviceId, RealDriveType realDriveType)
        {
            this.RealDriveType = realDriveType;

            // A null list leaves the current binding and index unchanged, but RealDriveType and
            // the Tag are still updated.
            if (timetableRows != null)
            {
                LoadTimetableRows(timetableRows);
                OnLiveTimetableSet?.Invoke(this, EventArgs.Empty);
            }

            if (!string.IsNullOrEmpty(serviceId))
            {
                lblServiceName.Left = 9;
                btnShowLiveService.Visible = false;
                btnShowLiveService.Tag = serviceId;
            }
            else
            {
                lblServiceName.Left = 9;
                btnShowLiveService.Visible = false;
                btnShowLiveService.Tag = serviceId;
            }
        }

        /// <summary>
        /// Setting the index runs SetCurrentDestination and RefreshDataSource, so the labels and
        /// the custom-drawn rows follow it. No range check is made here; callers keep the value in
        /// bounds.
        /// </summary>
        public int AnnouncementIndex
        {
            get
            {
                return _announcementIndex;
            }
            set
            {
                _announcementIndex = value;
                SetCurrentDestination();
                gridControlTimetable.RefreshDataSource();
            }
        }

        /// <summary>
        /// The extension test ignores case, so ".TTT" also loads as a serialized list. Any other
        /// extension, such as the dialog's ".wtt", goes to the Whistleboard parser, and only the
        /// first path fills error.
        /// </summary>
        private List<TimeTableRow> LoadTimeTableFromFile(string filePath, ref string error)
        {
            if (Path.GetExtension(filePath).ToLower() == ".ttt")
            {
                // The as-cast gives null when the stored object is not a List<TimeTableRow>, which
                // LoadData then reports as an error.
                return PersistentHelper.OpenObject(filePath, ref error) as List<TimeTableRow>;
            }

            return TimetableHelper.GetTimetableRowsFromWhistleboad(filePath);
        }

        private void LoadData(string filePath)
        {
            string error = string.Empty;
            List<TimeTableRow> timeTableRows;

            if (!string.IsNullOrEmpty(filePath))
            {
                // Load timetable from disk
                timeTableRows = LoadTimeTableFromFile(filePath, ref error);
            }
            else
            {
                // Make empty template for making own timetable
                timeTableRows = new List<TimeTableRow>();
                // A placeholder row gives the grid something to edit. With one row,
                // LoadTimetableRows sets index 1, which finds no row, so the next-stop label reads
                // "Not in Service".
                timeTableRows.Add(new TimeTableRow
                {
                    Destination = "No Timetable loaded...",
                    Arrival = "12:00",
                    Platform = "1"
                });
            }

            // A failed load keeps the previous timetable bound and shows the collected error text.
            if (timeTableRows == null)
            {
                XtraMessageBox.Show("Oops something went wrong\r\n\r\nError:" + error);
                return;
            }

            LoadTimetableRows(timeTableRows);
        }

        private void ClearRealArrivalTimes(List<TimeTableRow> timeTableRows)
        {
            // Every load starts with empty real arrivals, so times recorded during an earlier run
            // of the same list are dropped.
            timeTableRows.ForEach(n => n.RealArrival = string.Empty);
        }

        /// <summary>
        /// Common end point of every load path. AnnouncementIndex must be set after DataSource so
        /// that SetCurrentDestination reads the new rows.
        /// </summary>
        private void LoadTimetableRows(List<TimeTableRow> timeTableRows)
        {
            this.ClearRealArrivalTimes(timeTableRows);
            this.StartDepartureTime = string.Empty;

            bindingSource.DataSource = timeTableRows;
            // Row 0 is treated as the departure station, so the first announcement targets row 1.
            AnnouncementIndex = 1;
            var rowCount = timeTableRows.Count;

            // These assignments override what the AnnouncementIndex setter wrote: the current-at
            // label gets row 0's destination, and DepartingTime gets the formatted start time
            // instead of the raw departure label.
            if (timeTableRows.Count > 0)
            {
                lblCurrentAt.Text = timeTableRows[0].Destination;
                this.StartDepartureTime = timeTableRows[0].Departure;
                this.StartDepartureTime= CommonUtils.GetFormattedTime(this.StartDepartureTime);
                Current = lblCurrentAt.Text;
                ExpectedOrArrived = string.Empty;
                DepartingTime = StartDepartureTime;
            }

            // Uses the row's ToString, the same text SetCurrentDestination shows; a one-row
            // timetable keeps the setter's "Not in Service".
            if (timeTableRows.Count > 1)
            {
                lblCurrentDestination.Text = timeTableRows[1].ToString();
            }

            // Forces the grid to build its view now, so later GetRow calls see the new data.
            gridControlTimetable.ForceInitialize();
        }
      
        /// <summary>
        /// Replaces each "${...}" token that ParameterHelper recognizes with a value from
        /// GetParameterValue; tokens typed Invalid stay in the text. Example: "Next ${X} now"
        /// splits on '$' into "Next " and "{X} now", the token "${X}" is rebuilt, and every copy of
        /// it is replaced at once.
        /// </summary>
        public string EvaluateParameters(string announcement)
        {
            string result = announcement;

            try
            {
                // Splitting on '$' drops the dollar signs, so a candidate starts with "{". The
                // token is rebuilt by prefixing "$" and cutting just after the first "}".
                string[] paramList = announcement.Split('$');

                foreach (string item in paramList)
                {
                    if (item.StartsWith("{"))
                    {
                        if (item.IndexOf("}") > -1)
                        {
                            string parameterString = "$" + item.Substring(0, item.IndexOf("}") + 1);
                            ParameterType parameterType = ParameterHelper.GetParameterType(parameterString);
                            if ((parameterType != ParameterType.Invalid) && (parameterType != ParameterType.Gong))
                            {
                                string parameterValue = GetParameterValue(parameterType);
                                // Replace swaps every copy of the token, so a repeated token is
                                // resolved once per piece but filled everywhere.
                                announcement = announcement.Replace(parameterString, parameterValue);
                            }
                            else if (parameterType == ParameterType.Gong)
                            {
                                // Gong tokens are removed rather than filled.
                                announcement = announcement.Replace(parameterString, "");
                            }
                        }
                    }
                }

                // Reached only when no exception occurs. On any exception the untouched input is
                // returned, and replacements already made are discarded.
                result = announcement;
            }
            catch
            {
                // do nothing
            }

            return result;
        }

        /// <summary>
        /// Resolves one token from three rows: current is the row before the index, next is the row
        /// at the index, and final is the row at RowCount - 2. Example: with RowCount 5 and index
        /// 2, current is row 1, next is row 2 and final is row 3. A missing row gives an empty
        /// string.
        /// </summary>
        public string GetParameterValue(ParameterType parameterType)
        {
            string result = string.Empty;
            TimeTableRow currentRow = AnnouncementIndex - 1 >= 0 ? gvTimeTable.GetRow(AnnouncementIndex - 1) as TimeTableRow : null;
            TimeTableRow nextRow = GetCurrentTimeTableRow();
            // The final row is looked up only when RowCount exceeds 2.
            TimeTableRow lastRow = (gvTimeTable.RowCount - 2) > 0 ? gvTimeTable.GetRow(gvTimeTable.RowCount - 2) as TimeTableRow : null;
            switch (parameterType)
            {
                case ParameterType.CurrentDestination:
                    if (currentRow != null) result = currentRow.Destination;
                    break;
                case ParameterType.CurrentDestinationDepart:
                    if (currentRow != null) result = currentRow.Departure;
                    break;
                case ParameterType.NextDestination:
                    if (nextRow != null) result = nextRow.Destination;
                    break;
                case ParameterType.NextDestinationArrival:
                    if (nextRow != null) result = nextRow.Arrival;
                    break;
                case ParameterType.Platform:
                    if (nextRow != null) result = nextRow.Platform;
                    break;
                case ParameterType.FinalDestination:
                    if (lastRow != null) result = lastRow.Destination;
                    break;
                case ParameterType.FinalDestinationArrival:
                    if (lastRow != null) result = lastRow.Arrival;
                    break;
                case ParameterType.ServiceName:
                    result = lblServiceName.Text; ;
                    break;
                // Only a late value is spoken as a number: "7L" becomes "7", while "RT", early
                // values such as "2E", or an empty delay give "0".
                case ParameterType.Delay:
                    if (currentRow != null)
                    {
                        result = "0";
                        var timeliness = currentRow.Delay;
                        if (!string.IsNullOrEmpty(timeliness) && timeliness.EndsWith("L"))
                        {
                            result = timeliness.Remove(timeliness.Length - 1);
                        }
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Maps a hotkey to an announcement. Arriving calls ExecuteCallingAt directly, so unlike
        /// the button it does not require the speed to be zero.
        /// </summary>
        internal void ExecuteHotKey(HotKeysTypes hotkeyType)
        {
            switch (hotkeyType)
            {
                case HotKeysTypes.NextStop:
                    HandleAnnouncement(AnnouncementType.NextStop);
                    break;
                case HotKeysTypes.Approach:
                    HandleAnnouncement(AnnouncementType.Approach);
                    break;
                case HotKeysTypes.ApproachMinimal:
                    HandleAnnouncement(AnnouncementType.ApproachMinimal);
                    break;
                case HotKeysTypes.Arriving:
                    ExecuteCallingAt();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Write-only. A path to a missing file is ignored and the current timetable stays, while
        /// an empty path loads the placeholder row.
        /// </summary>
        public string TimetableFilePath
        {
            set
            {
                // Exit if empty
                if (!string.IsNullOrEmpty(value))
                {
                    // Exit if file isn't existing
                    if (!File.Exists(value))
                    {
                        return;
                    }

                    LoadData(value);
                }
                else
                {
                    // Load empty timetable
                    LoadData(string.Empty);
                }
            }
        }

        #region Properties

        /// <summary>
        /// Write-only. The label text is what GetServiceCall speaks, what the ServiceName parameter
        /// returns and what PrintReport prints.
        /// </summary>
        public string ServiceName
        {
            set
            {
                lblServiceName.Text = value;
            }
        }

        /// <summary>
        /// Headcode that GetServiceCall looks for inside the service name.
        /// </summary>
        public string TrainHeadCode { get; set; }

        #endregion

        #region Event handling

        private void btnSend_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The collapsed height of 85 leaves only the top panel plus padding. When the grid is
        /// shown, its Fill dock takes the remaining 119 pixels.
        /// </summary>
        public void ShowTimeTable(bool show)
        {
            if (show)
            {
                gridControlTimetable.Visible = true;
                this.Height = TOTALHEIGHT;
            }
            else
            {
                gridControlTimetable.Visible = false;
                this.Height = 85;
            }
        }

        /// <summary>
        /// Uses the same heights as ShowTimeTable, chosen by grid visibility, so a caller can size
        /// a host container.
        /// </summary>
        public int GetRequestedHeight()
        {
            return gridControlTimetable.Visible ? TOTALHEIGHT : 85;
        }

        private void chkShowTimeTable_CheckedChanged(object sender, EventArgs e)
        {
            // ShowTimeTable runs before the event, so handlers already read the new height.
            ShowTimeTable(chkShowTimeTable.Checked);
            OnToggleTimeTable?.Invoke(this, EventArgs.Empty);
        }

        public string GetServiceName()
        {
            return lblServiceName.Text;
        }

        private void EbulaControl_Load(object sender, EventArgs e)
        {
            // Only at run time does the control start collapsed; the designer keeps the full
            // layout.
            if (!DesignMode)
            {
                ShowTimeTable(false);
            }
        }

        /// <summary>
        /// Row handles below the index are passed stops and get a struck-through destination. The
        /// row at the index is bolded in every column.
        /// </summary>
        private void gvTimeTable_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < _announcementIndex)
            {
                // Make passed departures strikethrough
                if (e.Column.FieldName.ToUpper() == "DESTINATION")
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            else if (e.RowHandle == _announcementIndex)
            {
                // Make the next destination bold
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }

            // The delay column is coloured by substring: text containing "L" is red, otherwise
            // text containing "E" is green, and "RT" keeps the default colour.
            if (e.Column.FieldName.ToUpper() == "DELAY" && !string.IsNullOrEmpty(e.DisplayText))
            {
                if (e.DisplayText.Contains("L")) e.Appearance.ForeColor = Color.Red;
                else if (e.DisplayText.Contains("E")) e.Appearance.ForeColor = Color.Green;
            }
        }

        private void gvTimeTable_RowStyle(object sender, RowStyleEventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Decided by the first row's Action alone, separately from the ServiceType property.
        /// </summary>
        private bool IsFreightOperation()
        {
            List<TimeTableRow> rows = GetTimeTable();

            if (rows != null && rows.Count > 0)
            {
               return  rows.First().Action == ActionType.FreightOperation;
            }

            return false;
        }

        /// <summary>
        /// Announces arrival at the row at the index, then advances so that stop becomes current.
        /// The index can reach RowCount, after which GetCurrentTimeTableRow finds no row.
        /// </summary>
        private void ExecuteCallingAt()
        {
            HandleAnnouncement(AnnouncementType.Arriving);

            if (AnnouncementIndex < gvTimeTable.RowCount)
            {
                AnnouncementIndex++;
            }
        }

        public void DoAfterAnnouncement()
        {
            // When freight operator, move throughtake next (announce the rest)
            if (IsFreightOperation())
            {
                // The freight check reads only the first row's Action through IsFreightOperation.
                HandleAnnouncement(AnnouncementType.NextStop);
            }
        }

        /// <summary>
        /// Builds a plain-text header with service, date, optional driver, drive type and service
        /// id. It then shows the real arrival column at position 2 for the preview and hides it
        /// again in finally, even if the preview throws.
        /// </summary>
        public void PrintReport(string driver)
        {
            string reportheader = $"Service: {lblServiceName.Text}" + "\r\n";
            reportheader += $"Date: {DateTime.Now.ToString("yyyy-MM-dd")}" + "\r\n";
            if (!string.IsNullOrEmpty(driver)) reportheader += $"Driver: {driver}" + "\r\n";

            // RealDriveType.None prints "Normal timetable"; any other value prints its enum name
            // followed by " Real Drive".
            var driveType = this.RealDriveType == RealDriveType.None ? "Normal timetable" : this.RealDriveType.ToString() + " Real Drive";
            
            reportheader += $"Drive type: {driveType}" + "\r\n";

            // Tag holds the id passed to SetLiveTimeTable: "-1" after a search load, and empty
            // after an RTT load or a timetable edit.
            string serviceId = btnShowLiveService.Tag == null ? string.Empty : btnShowLiveService.Tag.ToString();
            reportheader += $"Service Id: {serviceId}" + "\r\n";

            gvTimeTable.OptionsPrint.RtfPageHeader = reportheader;

            columnRealArrival.Visible= true;
            columnRealArrival.VisibleIndex = 2;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                gvTimeTable.ShowPrintPreview();
            }
            finally
            {
                columnRealArrival.Visible = false ;
                this.Cursor = Cursors.Default;
            }
        }

        public void AnnounceCallingAt()
        {
            //If train is standing still
            if (this.CurrentSpeed == 0) this.ExecuteCallingAt();
        }

        private void btnCallingAt_Click(object sender, EventArgs e)
        {
            AnnounceCallingAt();
        }

        /// <summary>
        /// Shows the row at the index as the next stop, or "Not in Service" past the end. At index
        /// 0 the current-at and departure labels keep their earlier text. Current and DepartingTime
        /// then copy the labels.
        /// </summary>
        private void SetCurrentDestination()
        {
            // Makes sure the view exists, so GetRow returns bound rows even before the grid has
            // been shown.
            gridControlTimetable.ForceInitialize();
            TimeTableRow nextDestination = gvTimeTable.GetRow(AnnouncementIndex) as TimeTableRow;
            if (nextDestination != null)
            {
                lblCurrentDestination.Text = nextDestination.ToString();
            }
            else
            {
                lblCurrentDestination.Text = "Not in Service";
            }

            if (AnnouncementIndex > 0)
            {
                TimeTableRow currentDestination = gvTimeTable.GetRow(AnnouncementIndex - 1) as TimeTableRow;
                if (currentDestination != null)
                {
                    lblCurrentAt.Text = currentDestination.Destination;
                    lblDeparture.Text = currentDestination.Departure;
                }
                else
                {
                    lblCurrentAt.Text = string.Empty;
                    lblDeparture.Text = string.Empty;
                }
            }

            Current = lblCurrentAt.Text;
            DepartingTime = lblDeparture.Text;
        }

        /// <summary>
        /// Stops at 0. The setter refreshes the labels before OnMovingCurrentAnnouncementIndex is
        /// raised.
        /// </summary>
        public void MoveStationBack()
        {
            if (AnnouncementIndex > 0)
            {
                AnnouncementIndex = AnnouncementIndex - 1;
                OnMovingCurrentAnnouncementIndex?.Invoke(this, EventArgs.Empty);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            MoveStationBack();
        }

        /// <summary>
        /// announcement becomes the event's main text and publicAnnouncement its
        /// PublicAnnouncement. The communication type is always NextStop, whatever announcementType
        /// is.
        /// </summary>
        private void DoOnAnnouncement(string announcement, string publicAnnouncement, AnnouncementType announcementType = AnnouncementType.None, string destination = "")
        {
            if (OnAnnouncement != null)
            {
                AnnouncementEventArgs arg = new AnnouncementEventArgs(announcement, CommunicationType.NextStop);
                arg.PublicAnnouncement = publicAnnouncement;
                arg.AnnouncementType = announcementType;
                arg.Destination = destination;
                OnAnnouncement(this, arg);
            }
        }

        /// <summary>
        /// Called before each announcement that has a row; the labels are refilled only when the
        /// index next changes.
        /// </summary>
        private void ClearCurrentAt()
        {
            lblCurrentAt.Text = string.Empty;
            lblDeparture.Text = string.Empty;
        }

        /// <summary>
        /// Null when the index is out of range or when no timetable is bound.
        /// </summary>
        public TimeTableRow GetCurrentTimeTableRow()
        {
            return (gvTimeTable.GetRow(AnnouncementIndex) as TimeTableRow);
        }

        public float CurrentSpeed
        {
            get
            {
                return _currentSpeed;
            }

            set
            {
                _currentSpeed = value;

                // Calling-at is enabled only at exactly zero speed.
                btnCallingAt.Enabled = _currentSpeed == 0;
            }
        }

        /// <summary>
        /// Builds the short approach text. Example: with RowCount 5 and index 3,
        /// isNearFinalDestination is true and the final-destination phrase is used; if that phrase
        /// localizes to blank, the generic phrase plus the terminate phrase is used instead. The
        /// destination is appended only when the chosen phrase reported no parameters, because
        /// HandleAnnouncement fills parameterized phrases through EvaluateParameters.
        /// </summary>
        private string GetMinimalServiceCall(out bool hasParameters)
        {
            StringBuilder result = new StringBuilder();
            hasParameters = false;

            bool isNearFinalDestination = AnnouncementIndex == gvTimeTable.RowCount - 2;

            // Check if we are nearer the end destination
            if (isNearFinalDestination)
            {
                string finalDestination =
                    LanguageRepository.GetLocalization("Our next stop will be, our final destination",
                        out hasParameters) + " ";

                // A null localization still gives " ", which trims to empty, so the code falls
                // through to the generic phrase.
                if (!string.IsNullOrEmpty(finalDestination?.Trim()))
                {
                    result.Append(finalDestination);
                }
            }

            if (result.Length == 0)
            {
                // hasParameters is overwritten here, so it reflects the phrase actually used.
                result.Append(LanguageRepository.GetLocalization("Our next stop will be",
                    out hasParameters) + " ");

                if (isNearFinalDestination)
                {
                    result.Append(" !" + LanguageRepository.GetLocalization("This train will terminate here") + " ");
                }
            }

            TimeTableRow timeTableRow = gvTimeTable.GetRow(AnnouncementIndex) as TimeTableRow;
            if (timeTableRow != null)
            {
                if (!hasParameters)
                {
                    result.Append(timeTableRow.Destination);
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Clock supplied by the host. An Arriving announcement records it as the row's real
        /// arrival.
        /// </summary>
        public DateTime CurrentDateTime { get; internal set; }

        /// <summary>
        /// Builds "This is the &lt;service&gt; service! Calling at" followed by every destination
        /// from the index onward, separated by "!!" pauses.
        /// </summary>
        private string GetServiceCall()
        {
            StringBuilder result = new StringBuilder();

            result.Append(LanguageRepository.GetLocalization("This is the") + " ");

            var serviceName = lblServiceName.Text;
            
            // Prepending a $ character before train operator code because we need to replace spaces between words with the
            // voice announcement " to "
            if (!string.IsNullOrEmpty(TrainHeadCode))
            {
                serviceName = serviceName.Replace(TrainHeadCode, TrainHeadCode + "$");
            }

            // Handle English speaking train operators that they also add numbers after the train operator code
            // Departure time will be appended to code making the call sound more human and less robotic
            if (LanguageRepository.Configuration.Language.StartsWith("en-"))
            {
                // Example: the name "1A23 Alpha - Beta" with headcode "1A23" becomes "1A23$ Alpha
                // - Beta". Splitting on "$" gives the headcode and the rest, the headcode is
                // swapped for the spoken departure of the current row, and the result reads
                // "<time>  Alpha - Beta".
                if (((TrainHeadCode != null && serviceName.StartsWith(TrainHeadCode)) || serviceName.IndexOf(' ') > -1) && _announcementIndex > 0)
                {
                    var words = serviceName.Split('$');
                    string timeWords = words[0];
                    // Reads the bound list by position rather than through the view, so the row
                    // taken is the list entry at index - 1, whatever the grid's order.
                    TimeTableRow timeTableRow = ((gridControlTimetable.DataSource as BindingSource).DataSource as List<TimeTableRow>)[_announcementIndex - 1];
                    if (timeTableRow != null && !string.IsNullOrEmpty(timeTableRow.Departure))
                    {
                        timeWords = CommonUtils.GetSpeakableTime(timeTableRow.Departure, LanguageRepository.GetLocalization("o'clock"));
                        words[0] = timeWords;
                        if (serviceName.Contains("$"))
                        {
                            serviceName = string.Join(" ", words);
                        }
                        else
                        {
                            // Here words holds only the whole name, so the join yields just the
                            // spoken time, and the original name is appended after it.
                            serviceName = string.Join(" ", words) + " " + serviceName;
                        }
                    }
                }
            }

            // Strips the headcode marker before speaking.
            serviceName = serviceName.Replace("$", "");
            // Each hyphen becomes the localized "to", turning "A - B" into a spoken route.
            result.Append(serviceName.Replace("-", LanguageRepository.GetLocalization("to")+ "  "));

            result.Append(LanguageRepository.GetLocalization("service") + "!");
            result.Append(LanguageRepository.GetLocalization("Calling at#") + ",");

            // Example: RowCount 5 and index 1 give row 1 then "!!", row 2 then " !and final
            // destination ", row 3 then "!!", and a trailing "!!" for handle 4. The phrase
            // therefore lands just before the row at RowCount - 2.
            for (int i = AnnouncementIndex; i < gvTimeTable.RowCount; i++)
            {
                TimeTableRow rowData = gvTimeTable.GetRow(i) as TimeTableRow;
                if (rowData != null)
                {
                    result.Append(rowData.Destination);
                }

                if (i == gvTimeTable.RowCount - 3)
                {
                    result.Append(
                        " !" + LanguageRepository.GetLocalization("and final destination") + " ");
                }
                else
                {
                    result.Append("!!");
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Turns the delay code into text stored in AdditionalServiceAnnouncement: "RT" gives "On
        /// Time", "3E" gives "3 minute(s) Early", "4L" gives "4 minute(s) Late", and anything else
        /// gives an empty string. For freight services, a non-empty Operation replaces it with
        /// "Operation: ...".
        /// </summary>
        private void SetTimelinessAnnouncement(TimeTableRow timetableRow)
        {
            string delay = timetableRow.Delay;
            string timelinessAnnouncement = string.Empty;

            if (!string.IsNullOrEmpty(delay))
            {
                string text = string.Empty;
                if (delay == "RT")
                {
                    text = "On Time";
                }
                else if (delay.EndsWith("E") || delay.EndsWith("L"))
                {
                    string suffix = delay.Substring(delay.Length - 1);
                    string tempDelay = delay.Substring(0, delay.Length - 1);
                    if (suffix== "E")
                    {
                        text = tempDelay + " minute(s) Early";
                    }
                    else
                    {
                        text = tempDelay + " minute(s) Late";
                    }
                }

                timelinessAnnouncement = !string.IsNullOrEmpty(text) ? text : string.Empty;
            }

            if (ServiceType == ServiceType.Freight && !string.IsNullOrEmpty(timetableRow.Operation))
            {
                timelinessAnnouncement = $"Operation: {timetableRow.Operation}";
            }

            AdditionalServiceAnnouncement = timelinessAnnouncement;
        }

        /// <summary>
        /// Short display text for the event. Non-passenger services say Scheduled or Operational,
        /// depending on whether the row has an Operation; other announcement types give an empty
        /// string.
        /// </summary>
        private string GetAnnouncement(AnnouncementType announcementType, TimeTableRow timeTableRow)
        {
            switch (announcementType)
            {
                case AnnouncementType.NextStop:
                    if (ServiceType == ServiceType.Passenger)
                    {
                        return "Next Stop: " + timeTableRow.Destination;
                    }
                    else
                    {
                        return (string.IsNullOrEmpty(timeTableRow.Operation) ? "Next Scheduled Stop:" : "Next Operational Stop:") + " " + timeTableRow.Destination;
                    }
                case AnnouncementType.Approach:
                case AnnouncementType.ApproachMinimal:
                    return "Approaching: " + timeTableRow.Destination;
                case AnnouncementType.Arriving:
                    if (ServiceType == ServiceType.Passenger)
                    {
                        return "Calling at: " + timeTableRow.Destination + " P" + timeTableRow.Platform;
                    }
                    else
                    {
                        return (string.IsNullOrEmpty(timeTableRow.Operation) ? "Scheduled Stop At:" : "Operational Stop At:") + " " + timeTableRow.Destination;
                    }
            }

            return string.Empty;
        }

        private bool IsFinalDestination()
        {
            return AnnouncementIndex == gvTimeTable.DataRowCount - 1;
        }

        /// <summary>
        /// Central announcement path. It resets the exposed state, takes the row at the index,
        /// builds a display text and a localized spoken text for the type, fills placeholders, then
        /// raises OnAnnouncement. With no row at the index, both texts are "Not in Service", the
        /// spoken one localized.
        /// </summary>
        public void HandleAnnouncement(AnnouncementType announcementType)
        {
            bool isFreightOperator = IsFreightOperation();

            // For Freight Operators only allow announcements when $AT soon will called to prevent random double announcements
            AllowAnnouncementMessage = !isFreightOperator || (isFreightOperator && announcementType == AnnouncementType.Arriving);

            // Set properties in case you need them during the announcements
            this.Current = string.Empty;
            this.Next = string.Empty;
            this.ExpectedOrArrived = string.Empty;
            this.DepartingTime = string.Empty;
            this.Platform = string.Empty;
            this.Timeliness = string.Empty;

            // Clear timeliness
            lblTimeliness.Text = string.Empty;
            lblTimeliness.Visible = false;
            // Cleared so that a timeliness text survives only for the Arriving announcement that
            // sets it.
            this.AdditionalServiceAnnouncement = string.Empty;

            bool hasParameters = false;

            TimeTableRow timeTableRow = GetCurrentTimeTableRow();

            string publicAddressMessage = "Not in Service";
            string announcementMessage = LanguageRepository.GetLocalization("Not in Service");
            if (timeTableRow != null)
            {
                // The labels are cleared on each announcement that has a row and are refilled only
                // when the index changes.
                ClearCurrentAt();
                publicAddressMessage = GetAnnouncement(announcementType, timeTableRow);

                switch (announcementType)
                {
                    case AnnouncementType.NextStop:
                        // When the phrase has no placeholders, the destination is appended after
                        // ".  "; otherwise EvaluateParameters fills it below.
                        announcementMessage = LanguageRepository.GetLocalization("Next Stop", out hasParameters) + " ";
                        if (!hasParameters)
                        {
                            announcementMessage = announcementMessage + ".  " + timeTableRow.Destination;
                        }

                        Next = timeTableRow.Destination;
                        ExpectedOrArrived = timeTableRow.Arrival;
                        Platform = timeTableRow.Platform ?? "";
                        break;
                    case AnnouncementType.Approach:
                        var nextStop = LanguageRepository.GetLocalization("Approaching") + ": " + timeTableRow.Destination;

                        // The full approach call is the service call listing every remaining stop,
                        // then "now" and the approaching stop.
                        announcementMessage = GetServiceCall() + " !" + LanguageRepository.GetLocalization("now") + "!  " + nextStop;

                        Next = timeTableRow.Destination;
                        ExpectedOrArrived = timeTableRow.Arrival;
                        Platform = timeTableRow.Platform ?? "";
                        break;
                    case AnnouncementType.ApproachMinimal:
                        announcementMessage = GetMinimalServiceCall(out hasParameters);
                        Next = timeTableRow.Destination;
                        ExpectedOrArrived = timeTableRow.Arrival;
                        Platform = timeTableRow.Platform ?? "";
                        break;
                    case AnnouncementType.Arriving:
                        // The time with seconds goes to ExpectedOrArrived, while the grid's real
                        // arrival is rounded up to the minute and stored as HH:mm.
                        var actualTimeWithSeconds = this.CurrentDateTime.ToString("HH:mm:ss");
                        var currentTime = CommonUtils.RoundUpTimeToNearestMinute(this.CurrentDateTime);
                        timeTableRow.RealArrival = currentTime.ToString("HH:mm");

                        // The ?? "" keeps the concatenation working when no localization exists.
                        announcementMessage = LanguageRepository.GetLocalization("Calling at ", out hasParameters) ?? "";
                        if (!hasParameters)
                        {
                            announcementMessage = announcementMessage + ": " + timeTableRow.Destination + "! " + LanguageRepository.GetLocalization("Platform") + " " + timeTableRow.Platform;
                        }

                        SetTimelinessAnnouncement(timeTableRow);

                        lblTimeliness.Text = timeTableRow.Delay;

                        if (!string.IsNullOrEmpty(lblTimeliness.Text))
                        {
                            lblTimeliness.BackColor = Color.DimGray;

                            if (lblTimeliness.Text.EndsWith("L"))
                            {
                                lblTimeliness.BackColor = Color.Red;
                            }
                            else if (lblTimeliness.Text.EndsWith("E"))
                            {
                                lblTimeliness.BackColor = Color.Green;
                            }

                            // The tooltip shows the timeliness text after its first ']'. With no
                            // ']', IndexOf gives -1, so the whole text is used.
                            lblTimeliness.ToolTip = string.IsNullOrEmpty(AdditionalServiceAnnouncement) ? string.Empty : AdditionalServiceAnnouncement.Substring(AdditionalServiceAnnouncement.IndexOf(']') + 1);
                            lblTimeliness.Visible = true;
                        }

                        Current = timeTableRow.Destination;
                        ExpectedOrArrived = actualTimeWithSeconds;
                        DepartingTime = timeTableRow.Departure;
                        Timeliness = lblTimeliness.Text;
                        Platform = timeTableRow.Platform ?? "";
                        break;
                }

                // Runs only when the last localization call reported placeholders; in that case
                // NextStop and Arriving skip appending the destination.
                if (hasParameters)
                {
                    announcementMessage = EvaluateParameters(announcementMessage);
                }
            }

            // No announcement for freight operations directly on public address system. Next always when board is clicked
            if (ServiceType == ServiceType.Freight)
            {
                // The display text is still raised, so the board shows the stop.
                announcementMessage = string.Empty;
            }

            DoOnAnnouncement(publicAddressMessage, announcementMessage, announcementType, timeTableRow?.Destination);

            // Restores the default, so announcements made outside this method are not blocked.
            AllowAnnouncementMessage = true;
        }

        public string AdditionalServiceAnnouncement { get; set; }

        #region Event handling

        private void btnNextStop_Click(object sender, EventArgs e)
        {
            HandleAnnouncement(AnnouncementType.NextStop);
        }

        private void btnApproach_Click(object sender, EventArgs e)
        {
            HandleAnnouncement(AnnouncementType.Approach);
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the index reach RowCount, one past the last handle, where the next stop reads "Not
        /// in Service".
        /// </summary>
        public void MoveStationForward()
        {
            if (AnnouncementIndex < gvTimeTable.RowCount)
            {
                AnnouncementIndex = AnnouncementIndex + 1;
                OnMovingCurrentAnnouncementIndex?.Invoke(this, EventArgs.Empty);
            }
        }


        private void btnFurther_Click(object sender, EventArgs e)
        {
            MoveStationForward();
        }

        #endregion

        #region Make Announcement

        /// <summary>
        /// Speaks the service call with an empty display text.
        /// </summary>
        public void AnnounceServiceCall()
        {
            string announcement = GetServiceCall();
            DoOnAnnouncement(string.Empty, announcement);
        }

        private void lblServiceName_Click(object sender, EventArgs e)
        {
            AnnounceServiceCall();
        }

        public event EventHandler OnMovingCurrentAnnouncementIndex;

        /// <summary>
        /// The display text has no space after its colon, while the spoken text uses the localized
        /// phrase.
        /// </summary>
        public void AnnounceCurrentAt(string currentAt)
        {
            var publicAnnouncement = $"Currently boarding at:" + currentAt;
            var internalAnnouncement = LanguageRepository.GetLocalization("Currently boarding at") + ": " + currentAt;
            DoOnAnnouncement(publicAnnouncement, internalAnnouncement);
        }

        private void lblCurrentAt_Click(object sender, EventArgs e)
        {
            // An empty label, for example after ClearCurrentAt, makes no announcement.
            if (!string.IsNullOrEmpty(lblCurrentAt.Text))
            {
                AnnounceCurrentAt(lblCurrentAt.Text);
            }
        }

        public void AnnounceScheduledDeparture(string departureTime)
        {
            var publicAnnouncement = $"Scheduled departure at: " + departureTime;
            var internalAnnouncement = LanguageRepository.GetLocalization("Scheduled departure at") + ": " + departureTime;
            DoOnAnnouncement(publicAnnouncement, internalAnnouncement);
        }

        private void lblDeparture_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(lblDeparture.Text))
            {
                AnnounceScheduledDeparture(lblDeparture.Text);
            }
        }

        private void gridControlTimetable_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void pnlTop_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            // Opens the load and schedule-tools menu at the cursor.
            popupMenu.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// Opens in the services folder. A chosen file is loaded and treated as a normal timetable.
        /// </summary>
        private void btnOpenFromFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            openFileDialog.InitialDirectory = FileHelper.GetThirdRailsServicesPath();

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadData(openFileDialog.FileName);
                this.RealDriveType = RealDriveType.None;
                OnLiveTimetableSet?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Scenario timetables are bound as normal timetables, not as real drives.
        /// </summary>
        private void LoadFromScenario()
        {
            using (TSScenarioCatalogForm form = new TSScenarioCatalogForm())
            {
                form.TopMost = true;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    var timetableRows = form.GetSelectedTimetable();
                    LoadTimetableRows(timetableRows);
                    this.RealDriveType = RealDriveType.None;
                    OnLiveTimetableSet?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Uses Forecast when the form's real-time option is set and Fulfilled otherwise. "-1" is
        /// stored as the service id, and the chosen service name replaces the label when one is
        /// given.
        /// </summary>
        public void LoadFromSearch()
        {
            using (TimetableSearchForm form = new TimetableSearchForm(true))
            {
                form.TopMost = true;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    var timetableRows = form.GetTimeTableRows();
                    if (timetableRows != null)
                    {
                        var realTimeDrive = form.GetRealtimeDrive() ? RealDriveType.Forecast : RealDriveType.Fulfilled;
                        SetLiveTimeTable(timetableRows, "-1", realTimeDrive);
                        string chosenService =  form.GetChosenService();
                        if (!string.IsNullOrEmpty(chosenService))
                        {
                            this.lblServiceName.Text = chosenService;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as LoadFromSearch, but stores an empty service id and takes the
        /// name from the RTT form.
        /// </summary>
        private void LoadFromRTTService()
        {
            using (RTTForm form = new RTTForm())
            {
                form.TopMost = true;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    var timetableRows = form.GetSelectedTimetable();
                    if (timetableRows != null)
                    {
                        var realTimeDrive = form.RealTimeDrive ? RealDriveType.Forecast : RealDriveType.Fulfilled;
                        SetLiveTimeTable(timetableRows, string.Empty, realTimeDrive);
                        string chosenService = form.GetServiceName();
                        if (!string.IsNullOrEmpty(chosenService))
                        {
                            this.lblServiceName.Text = chosenService;
                        }
                    }
                }
            }
        }

        private void btnFromScenario_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadFromScenario();
        }

        private void btnRTService_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadFromRTTService();
        }

        /// <summary>
        /// Null when nothing is bound, or when the bound object is not a List&lt;TimeTableRow&gt;.
        /// </summary>
        public List<TimeTableRow> GetTimeTable()
        {
            return (bindingSource.DataSource as List<TimeTableRow>);
        }

        /// <summary>
        /// Announces the next stop with its platform and booked arrival.
        /// </summary>
        public void AnnounceArrivingAt()
        {
            TimeTableRow nextStop = this.GetCurrentTimeTableRow();
            if (nextStop != null)
            {
                var publicAnnouncement = $"Arriving in: " + nextStop.Destination + " Platform " + nextStop.Platform + " at " + nextStop.Arrival;
                var internalAnnouncement = LanguageRepository.GetLocalization("Arriving in") + ": " + nextStop.Destination + " " + LanguageRepository.GetLocalization("platform") + "  " + nextStop.Platform + " " + LanguageRepository.GetLocalization("at") + "  " + nextStop.Arrival;
                DoOnAnnouncement(publicAnnouncement, internalAnnouncement);
            }
        }

        private void lblCurrentDestination_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(lblCurrentDestination.Text))
            {
                AnnounceArrivingAt();
            }
        }

        private void btnUpdateDepartingTime_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only for normal timetables. New departure and arrival times are copied onto the
            // bound rows by matching Destination, so rows sharing a name all take the first
            // match's times. SetLiveTimeTable then rebinds the list, which clears real arrivals,
            // resets the index to 1 and raises OnLiveTimetableSet.
            if (RealDriveType == RealDriveType.None)
            {
                using (TimetableEditDialog form = new TimetableEditDialog(GetTimeTable(), TimetableAlterType.AlterDepartureTime))
                {
                    form.TopMost = true;

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        List<TimeTableRow> newTimeTableRows = form.GetRescheduledTimetable();
                        List<TimeTableRow> timeTableRows = (gridControlTimetable.DataSource as BindingSource).DataSource as List<TimeTableRow>;
                        foreach (TimeTableRow row in timeTableRows)
                        {
                            TimeTableRow timetableRow = newTimeTableRows.FirstOrDefault(n => n.Destination == row.Destination);
                            row.Departure = timetableRow.Departure;
                            row.Arrival = timetableRow.Arrival;
                        }
                        gridControlTimetable.RefreshDataSource();
                        this.SetLiveTimeTable(((gridControlTimetable.DataSource as BindingSource).DataSource as List<TimeTableRow>), string.Empty, RealDriveType.None);
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Realdrives can not change timetable departure", "TRM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnRetour_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The reversed timetable is copied field by field by position, which needs the
            // dialog's list to have the same count. It is then rebound the same way as a departure
            // change.
            if (RealDriveType == RealDriveType.None)
            {
                using (TimetableEditDialog form = new TimetableEditDialog(GetTimeTable(), TimetableAlterType.Reverse))
                {
                    form.TopMost = true;

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        List<TimeTableRow> newTimeTableRows = form.GetRescheduledTimetable();
                        List<TimeTableRow> timeTableRows = (gridControlTimetable.DataSource as BindingSource).DataSource as List<TimeTableRow>;
                        if (newTimeTableRows.Count == timeTableRows.Count)
                        {
                            int index = 0;
                            foreach(TimeTableRow row in timeTableRows)
                            {
                                TimeTableRow timetableRow = newTimeTableRows[index];
                                row.Departure = timetableRow.Departure;
                                row.Arrival = timetableRow.Arrival;
                                row.Destination = timetableRow.Destination;
                                row.Platform = timetableRow.Platform;
                                row.RealArrival = "";
                                index++;
                            }

                            gridControlTimetable.RefreshDataSource();
                            SetLiveTimeTable(((gridControlTimetable.DataSource as BindingSource).DataSource as List<TimeTableRow>), string.Empty, RealDriveType.None);
                        }
                        else
                        {
                            XtraMessageBox.Show("Oops, can't make the retour timetable number of rows is different.", "TRM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Realdrives can not used for retour drives", "TRM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Applies each row's Empty in place and repaints; the index stays where it was.
        /// </summary>
        public void ClearScheduleTimes()
        {
            List<TimeTableRow> timeTableRows = (gridControlTimetable.DataSource as BindingSource).DataSource as List<TimeTableRow>;
            foreach (TimeTableRow row in timeTableRows)
            {
                row.Empty();
            }

            gridControlTimetable.RefreshDataSource();
        }

        private void btnClearTimes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Set Times to empty
            if (XtraMessageBox.Show("Are you sure you want to clear the departure and arrival times for this run?\r\n\r\nThis can only be undone by reloading the schedule", "ThirdRails", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.ClearScheduleTimes();
            }
        }

        /// <summary>
        /// Builds a timetable from the destinations entered in the form; RealDriveType is left
        /// unchanged.
        /// </summary>
        private void btnOnlyAnnouncements_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (EmptyTimetableForm form = new EmptyTimetableForm())
            {
                form.TopMost = true;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    List<TimeTableRow> timeTableRows = TimetableHelper.CreateEmptyTimetable(form.Destinations);
                    LoadTimetableRows(timeTableRows);
                    OnLiveTimetableSet?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private void btnUpdateTimetable_Click(object sender, EventArgs e)
        {
            UpdateHUDTimeTable();
        }

        /// <summary>
        /// Re-runs LoadTimetableRows on the bound list, which resets the labels, clears real
        /// arrivals and sets the index back to 1. OnLiveTimetableSet is not raised.
        /// </summary>
        private void UpdateHUDTimeTable()
        {
            List<TimeTableRow> timeTableRows = (bindingSource.DataSource as List<TimeTableRow>);
            if (timeTableRows != null && timeTableRows.Count > 0)
            {
                LoadTimetableRows(timeTableRows);
            }
        }

        private void btnDBService_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadFromSearch();
        }

        private void gvTimeTable_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // Every committed row edit refreshes the current and next stop labels, keeping the
            // real arrival times and the next stop.
            SetCurrentDestination();
        }

        private void btnPrintReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintReport(string.Empty);
        }

        /// <summary>
        /// Replaces the navigator's Append with an insert below the focused row; e.Handled stops
        /// the grid's own append.
        /// </summary>
        private void gridControlTimetable_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
            {
                e.Handled = true;

                GridView gridView = this.gvTimeTable;
                List<TimeTableRow> dataItemList = bindingSource.DataSource as List<TimeTableRow>;
                if (dataItemList == null)
                    return;

                int focusedRowHandle = gridView.FocusedRowHandle;
                // A negative focused handle, such as no focused row or the new-item row, appends
                // at the end. Otherwise the new row goes right after the focused row's list
                // position.
                int insertAtIndex = focusedRowHandle >= 0 ? gridView.GetDataSourceRowIndex(focusedRowHandle) + 1 : dataItemList.Count;
                TimeTableRow newDataItem = new TimeTableRow();
                dataItemList.Insert(insertAtIndex, newDataItem);

                // Refresh the GridView to display the new item
                gridView.RefreshData();

                // After RefreshData, the handle is looked up from the list index, then focused and
                // opened for editing.
                int newRowHandle = gridView.GetRowHandle(insertAtIndex);
                gridView.FocusedRowHandle = newRowHandle;
                gridView.ShowEditor();
            }
        }
    }
    #endregion
}
