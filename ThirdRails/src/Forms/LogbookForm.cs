/*
 * Shows a local logbook of rides: a grid of activities for one year or all years, and for the
 * focused activity a map route with a pushpin, a timetable, two ride charts, a rating score and,
 * for TSW activities, a weather story strip. The constructor that takes a file name opens the
 * logbook and builds the map kind list, the charts and the timetable. The Load handler then fills
 * the grid with the current year. Focusing a grid row fetches the full activity by id, redraws
 * every panel and keeps the activity in _currentActivity, where replay weather highlighting reads
 * it. Dashboard file paths are kept as a most-recently-used list in memory, saved to a file and
 * rebuilt into the open menu.
 */
using DevExpress.DashboardWin;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraMap;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using CefSharp.WinForms;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Helpers;
using ThirdRailsLogbook.Classes;
using BraneBex.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ThirdRails.Forms
{
    public partial class LogbookForm : XtraForm
    {
        /// <summary>
        /// Null when the parameterless constructor is used; LoadActivities then does nothing.
        /// </summary>
        private LocalLogbook _localLogbook;
        /// <summary>
        /// Bound once to the play chart in CreateCharts; row changes clear this same instance
        /// rather than replacing it.
        /// </summary>
        private ObservableCollection<Location> _speedChartLocations = new ObservableCollection<Location>();
        /// <summary>
        /// Static chart on tabChart; SetupCharts is called on it again with a copy of each focused
        /// activity's locations.
        /// </summary>
        private RideChartControl _rideChartControlStatic;
        private RideChartControl _rideChartControlPlay;
        private TimetableUserControl _timetableControl;

        /// <summary>
        /// Full activity of the focused row, or null; UpdateReplayWeather reads its simulator,
        /// weather story and first location.
        /// </summary>
        private Activity _currentActivity;
        /// <summary>
        /// At most one pushpin is kept on the route layer; CreateOrRelocatePushpin removes the
        /// previous one before adding a new one.
        /// </summary>
        private MapPushpin _mapPushPin;
        private MapOverlay _headerOverlay;
        private MapOverlay _routeReplayOverlay;
        private string _currentLoadedDashboard = string.Empty;
        /// <summary>
        /// Newest path first; duplicates may sit in memory and are removed only when the list is
        /// saved or shown, capped at ten.
        /// </summary>
        private List<string> _mruDashboardsFilePaths = new List<string>();
        int _counterTick = -1;

        bool _whistleBoardLoaded = false;
        bool _hasValidLicense = false;

        private IContainer components;
        private BarManager barManager1;
        private Bar bar2;
        private BarButtonItem btnReplay;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private System.Windows.Forms.Timer timerReplay;
        private BarButtonItem btnStop;
        private BarEditItem barEditItem1;
        private RepositoryItemTrackBar repositoryItemTrackBar1;
        private OpenStreetMapDataProvider openStreetMapDataProvider1;
        private XtraTabbedMdiManager xtraTabbedMdiManager1;
        private Bar bar1;
        private BarButtonItem btnEdit;
        private BarButtonItem btnDelete;
        private Bar bar3;
        private BarButtonItem btnLogbookInfo;
        private BarSubItem barSubItem1;
        private BarButtonItem btnSaveLayout;
        private BarButtonItem btnOpenLayout;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private Bar bar4;
        private BarButtonItem btnPrintChart;
        private BarButtonItem btnPrintGrid;
        private BarSubItem barSubItem2;
        private BarButtonItem btnMilesPerLoco;
        private BarButtonItem btnTimePerloco;
        private BarCheckItem chkShowLabel;
        private BarCheckItem chkShowExploded;
        private BarSubItem barSubItem3;
        private BarButtonItem btnMilesPerClass;
        private BarSubItem barSubItem4;
        private BarButtonItem btnTimePerClass;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private StandaloneBarDockControl standaloneBarDockControl2;
        private StandaloneBarDockControl standaloneBarDockControl4;
        private XtraTabControl tabControl;
        private XtraTabPage tabYourActivities;
        private PanelControl panelControl1;
        private GridControl gridControl;
        private GridView gvActivities;
        private GridColumn gridColumn1;
        private GridColumn colType;
        private GridColumn colDescription;
        private GridColumn colOrigin;
        private GridColumn colDestination;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn colClass;
        private GridColumn colStock;
        private GridColumn colTOC;
        private GridColumn colCountry;
        private GridColumn gridColumn11;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private SplitterControl splitterControl2;
        private PanelControl pnlChart;
        private PanelControl panelControl2;
        private ChartControl chartControl;
        private SplitterControl splitterControl3;
        private PanelControl panelControl3;
        private GroupControl groupControl1;
        private LabelControl lblRides;
        private LabelControl labelControl5;
        private LabelControl lblLocoCount;
        private LabelControl labelControl6;
        private LabelControl lblTotalTime;
        private LabelControl labelControl3;
        private LabelControl lblTotalDistance;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private SplitterControl splitterControl1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage tabMap;
        private MapControl mapControl1;
        private ImageLayer imageLayer1;
        private VectorItemsLayer routeLayer;
        private XtraTabPage tabInfo;
        private LabelControl lblTimetableStops;
        private LabelControl lblGPSPositions;
        private LabelControl labelControl12;
        private LabelControl labelControl13;
        private LabelControl labelControl9;
        private XtraTabPage tabCommunityActivity;
        private GridView gridView1;
        private RepositoryItemComboBox cboGridDataLookup;
        private Bar bar5;
        private BarSubItem mnuPeriod;
        private BarButtonItem btnPeriodCurrentYear;
        private BarButtonItem btnLastYear;
        private BarButtonItem btnAllTime;
        private GridColumn gridColumn3;
        private GridColumn gridColumn2;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarSubItem barSubItem5;
        private BarSubItem barSubItem6;
        private BarButtonItem btnShare;
        private BarButtonItem btnCustomization;
        private BarButtonItem btnShowFindPanel;
        private XtraTabPage tabTimetable;
        private XtraTabPage tabDashboard;
        private DashboardViewer dashboardViewer1;
        private Bar bar6;
        private BarButtonItem btnViewDashboard;
        private BarButtonItem btnDesignDashboard;
        private StandaloneBarDockControl standaloneBarDockControl3;
        private BarButtonItem btnEditDashboard;
        private BarSubItem btnOpenMenu;
        private BarStaticItem barStaticItem1;
        private BarButtonItem btnOpenTRMDefault;
        private BarButtonItem btnHelp;
        private Bar bar7;
        private BarEditItem cboMapType;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private ChromiumWebBrowser webBrowser;
        private PanelControl panelControl4;
        private PanelControl panelControl5;
        private RatingControl ratingControl;
        private LabelControl lblScore;
        private XtraTabPage tabChart;
        private PanelControl pnlPlayChart;
        private SplitterControl splitterControl4;
        private BarCheckItem btnKeepCentre;
        private BarButtonItem btnPause;
        private GridColumn colSimulator;
        private BarButtonItem btnUploadStations;
        private BarButtonItem btnBackUp;
        private SimpleButton btnPostToRouteX;
        private PanelControl pnlZeus;
        private LabelControl labelControl7;
        private LabelControl labelControl2;
        private HyperlinkLabelControl lblZeusInfo;
        private WeatherStoryStripControl weatherStoryStripControl;

        /// <summary>
        /// Overlays, both chart controls and the timetable control are disposed first, whatever the
        /// value of disposing, then the designer container and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_headerOverlay != null)
            {
                _headerOverlay.Dispose();
                _headerOverlay = null;
            }

            if (_routeReplayOverlay != null)
            {
                _routeReplayOverlay.Dispose();
            }


            if (_rideChartControlStatic != null)
            {
                _rideChartControlStatic.Dispose();
            }

            if (_rideChartControlPlay != null)
            {
                _rideChartControlPlay.Dispose();
            }


            if (_timetableControl != null)
            {
                _timetableControl.Dispose();
            }

            // Designer components are released only when disposing is true, following the standard
            // dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer controls with no logbook attached, with the weather strip in
        /// overview mode.
        /// </summary>
        public LogbookForm()
        {
            InitializeComponent();

            weatherStoryStripControl.OverviewMode = true;
            // With null, isTsw is false, so the Zeus panel and the weather strip start hidden.
            ShowActivityWeather(null);

        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the designer controls exist before the
        /// logbook, map kinds, charts and timetable are set up.
        /// </summary>
        public LogbookForm(string logFileName) : this()
        {
            _localLogbook = new LocalLogbook(logFileName);
            FillMapKinds();

            CreateCharts();
            CreateTimetable();

            // The stations upload button and the RouteX post button appear only while a debugger
            // is attached.
            btnUploadStations.Visibility = Debugger.IsAttached ? BarItemVisibility.Always : BarItemVisibility.Never;

            btnPostToRouteX.Visible = Debugger.IsAttached;
        }

        /// <summary>
        /// Creates two RideChartControl instances that differ only in the third constructor flag:
        /// true for the static one, false for the play one.
        /// </summary>
        private void CreateCharts()
        {
            _rideChartControlStatic = new RideChartControl(this, true, true);
            tabChart.Controls.Add(_rideChartControlStatic);
            _rideChartControlStatic.Dock = DockStyle.Fill;

            _rideChartControlPlay = new RideChartControl(this, true, false);
            _rideChartControlPlay.SetupCharts(_speedChartLocations);
            pnlPlayChart.Controls.Add(_rideChartControlPlay);
            _rideChartControlPlay.Dock = DockStyle.Fill;

        }
        private void CreateTimetable()
        {
            _timetableControl = new TimetableUserControl();
            // The control's own rating stars are hidden; the form shows the rating in its
            // ratingControl instead.
            _timetableControl.HideRatingStars();
            tabTimetable.Controls.Add(_timetableControl);
            _timetableControl.Dock = DockStyle.Fill;
        }

        #region Dashboard Stuff

        /// <summary>
        /// Nothing is written unless CanOpenDashboardDesigner(true) passes. At most ten distinct
        /// paths are saved, in first-occurrence order, so the newest stays first; the in-memory
        /// list keeps its duplicates.
        /// </summary>
        private void SaveRecentUsedDashboards()
        {
            if (CanOpenDashboardDesigner(true))
            {
                FileHelper.SaveToFile(FileHelper.GetDashboardMRUFilePath(), _mruDashboardsFilePaths.Distinct().Take(10).ToList());
            }
        }
        private void AddToMruList(string filePath)
        {
            // Inserting at index 0 makes the newest path the one GetLastLoadedDashboardFilePath
            // returns. Example: list [B, A], opening A gives [A, B, A], saved as [A, B].
            _mruDashboardsFilePaths.Insert(0, filePath);
            SaveRecentUsedDashboards();
        }

        /// <summary>
        /// Reloads the list from disk before reading it; returns the newest path, or an empty
        /// string when there is none.
        /// </summary>
        string GetLastLoadedDashboardFilePath()
        {
            LoadRecentUsedDashboards();
            if (_mruDashboardsFilePaths.Count > 0)
            {
                return _mruDashboardsFilePaths.First();
            }
            return string.Empty;
        }

        /// <summary>
        /// Nothing happens when the designer check fails or the MRU file does not exist. Otherwise
        /// the menu is rebuilt with up to ten distinct paths, each wired to DashboardClickHandler.
        /// </summary>
        private void LoadRecentUsedDashboards()
        {
            if (CanOpenDashboardDesigner(true))
            {
                btnOpenMenu.Reset();

                string filePath = FileHelper.GetDashboardMRUFilePath();
                if (File.Exists(filePath))
                {

                    FileHelper.LoadFromFile(filePath, _mruDashboardsFilePaths);

                    MenuUtils.ClearItemLinks(btnOpenMenu, 2);

                    MenuUtils.AddToBarSubItem(btnOpenMenu, barManager1, _mruDashboardsFilePaths.Distinct().Take(10).ToList(), DashboardClickHandler);
                }
            }
        }
        /// <summary>
        /// The clicked item's Tag is used as the dashboard file path. A file that no longer exists
        /// is reported, dropped from the list, and the shorter list is saved.
        /// </summary>
        private void DashboardClickHandler(object sender, ItemClickEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                string filePath = e.Item.Tag.ToString();
                if (File.Exists(filePath))
                {
                    LoadDashBoard(filePath);
                }
                else
                {
                    XtraMessageBox.Show("Looks like this dashboard does not longer exist anymore.", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // List.Remove drops only the first match; later duplicates stay in memory, but
                    // Distinct hides them when saving.
                    _mruDashboardsFilePaths.Remove(filePath);
                    SaveRecentUsedDashboards();
                }

            }

        }

        #endregion Dashboard Stuff
        /// <summary>
        /// A year loads that year's activities and null loads all of them. Rows are sorted newest
        /// date first and bound to the grid, then totals and the chart are rebuilt from the same
        /// list.
        /// </summary>
        private void LoadActivities(int? year)
        {
            if (_localLogbook != null)
            {
                // The wait cursor, the splash form and the grid's BeginUpdate are undone in the
                // finally block, so they are reset even if loading throws.
                Cursor = Cursors.WaitCursor;
                SplashScreenManager.ShowForm(typeof(WaitForm1));
                gridControl.BeginUpdate();
                try
                {
                    List<ActivityBase> activities = new List<ActivityBase>();
                    if (year.HasValue)
                    {
                        activities = _localLogbook.GetActivitiesByYear<ActivityBase>(year.Value);
                    }
                    else
                    {
                        activities = _localLogbook.GetAllActivities<ActivityBase>();
                    }

                    activities = activities.OrderByDescending(n => n.Date).ToList();
                    // GetActiveActivities reads this same list back by casting DataSource.
                    this.gridControl.DataSource = activities;
                    this.gridControl.RefreshDataSource();

                    UpdateTotals();
                    FillChartControl(activities);
                }
                finally
                {
                    gridControl.EndUpdate();
                    SplashScreenManager.CloseForm();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Returns null if DataSource is not a List&lt;ActivityBase&gt;, for example before the
        /// first load.
        /// </summary>
        private List<ActivityBase> GetActiveActivities()
        {
            return gridControl.DataSource as List<ActivityBase>;
        }

        /// <summary>
        /// The handler is detached while the items are filled and Basic is preselected, so setup
        /// does not reach CboBox_EditValueChanging. Removing it before adding also keeps it from
        /// being attached twice.
        /// </summary>
        private void FillMapKinds()
        {
            var cboBox = cboMapType.Edit as RepositoryItemComboBox;

            cboBox.EditValueChanging -= CboBox_EditValueChanging;

            cboBox.Items.Clear();
            cboBox.Items.AddRange(CommonUtils.GetLiterals<OpenStreetMapKind>());
            cboMapType.EditValue = OpenStreetMapKind.Basic;

            cboBox.EditValueChanging += CboBox_EditValueChanging;
        }

        /// <summary>
        /// Applies the chosen kind to the provider of the image layer at index
        /// MapType.OpenStreetMap. e.NewValue must be an OpenStreetMapKind name, otherwise
        /// Enum.Parse throws.
        /// </summary>
        private void CboBox_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var cboBox = cboMapType.Edit as RepositoryItemComboBox;
            int mapIndex = cboBox.Items.IndexOf(e.NewValue);
            var mapKind = (OpenStreetMapKind)Enum.Parse(typeof(OpenStreetMapKind), e.NewValue.ToString());

            ((mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)] as ImageLayer).DataProvider as OpenStreetMapDataProvider).Kind = mapKind;
            // Basic gets the http tile template and every other kind the https one; both use the
            // same four placeholders.
            if (mapKind == OpenStreetMapKind.Basic)
            {
                ((mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)] as ImageLayer).DataProvider as OpenStreetMapDataProvider).TileUriTemplate = "http://{0}.tile.openstreetmap.org/{1}/{2}/{3}.png";
            }
            else
            {
                ((mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)] as ImageLayer).DataProvider as OpenStreetMapDataProvider).TileUriTemplate = "https://{0}.tile.openstreetmap.org/{1}/{2}/{3}.png";

            }

        }

        /// <summary>
        /// Skipped in the designer. At startup only the current year's activities are loaded, then
        /// the rating control is right-aligned inside panelControl5.
        /// </summary>
        private void LogbookForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            LoadActivities(DateTime.Now.Year);
            ratingControl.Left = panelControl5.Width - ratingControl.Width;
        }

        /// <summary>
        /// Empty lists draw an empty polyline and an empty timetable. For zero locations DrawRoute
        /// adds no pushpin and does not move the map.
        /// </summary>
        private void ClearRoute()
        {
            DrawRoute(new List<Location>());
            ShowTimeTable(new List<TimeTableRow>());
        }
        private void ShowTimeTable(List<TimeTableRow> timeTable)
        {
            _timetableControl.SetTimetableRows(timeTable);
        }

        /// <summary>
        /// Replaces every item on the route layer with one red polyline through the locations in
        /// order, so the old route and pushpin disappear. The item storage is created on first use.
        /// </summary>
        private void DrawRoute(List<Location> locations)
        {
            MapPolyline newPolyLine = new MapPolyline() { Stroke = Color.Red, StrokeWidth = 5 };
            if (routeLayer.Data == null)
            {
                routeLayer.Data = new MapItemStorage();
            }

            foreach (var loc in locations)
            {
                GeoPoint point = new GeoPoint(loc.Lat, loc.Long);
                newPolyLine.Points.Add(point);
            }

            (routeLayer.Data as MapItemStorage).Items.Clear();
            (routeLayer.Data as MapItemStorage).Items.Add(newPolyLine);

            // Only a non-empty route gets a pushpin at its first point, with the map centred there
            // at zoom 16.
            if (locations.Count > 0)
            {
                CreateOrRelocatePushpin(CreateGeoPoint(locations.First()));
                MapToCenterPointAndZoom(locations.First());
            }
        }

        private void MapToCenterPointAndZoom(Location location)
        {
            mapControl1.CenterPoint = new GeoPoint(location.Lat, location.Long);
            mapControl1.Zoom(16, true);
        }

        /// <summary>
        /// Grid rows hold ActivityBase. The Activity with its locations and timetable is fetched
        /// again by Id. Returns null when the focused row is not an ActivityBase.
        /// </summary>
        private Activity GetFocusedActivity()
        {
            ActivityBase currentActivity = gvActivities.GetRow(gvActivities.FocusedRowHandle) as ActivityBase;
            if (currentActivity != null)
            {
                return _localLogbook.GetActivityById<Activity>(currentActivity.Id);
            }
            return null;
        }

        /// <summary>
        /// Only a Simulator value of exactly "TSW" shows the Zeus panel and a story; null or any
        /// other simulator hides both. A TSW activity without a story still hides the strip.
        /// </summary>
        private void ShowActivityWeather(Activity activity)
        {
            bool isTsw = activity?.Simulator == "TSW";
            pnlZeus.Visible = isTsw;

            WeatherStory story = isTsw ? activity.WeatherStory : null;
            weatherStoryStripControl.LoadStory(story, 0);
            weatherStoryStripControl.Visible = story != null;
        }

        /// <summary>
        /// Highlights the weather anchor that matches the replay position. The
        /// position is measured from the first GPS sample of the activity, in
        /// the unit of <c>story.TriggerMode</c> (metres or seconds).
        /// </summary>
        private void UpdateReplayWeather(Location location)
        {
            int? anchor = null;
            WeatherStory story = _currentActivity?.Simulator == "TSW"
                ? _currentActivity.WeatherStory
                : null;
            Location startLoc = _currentActivity?.Locations?.FirstOrDefault();

            // Without a TSW story that has anchors, a first sample and a current location, anchor
            // stays null.
            if (story?.Anchors != null && startLoc != null && location != null)
            {
                double position = double.NaN;
                if (story.TriggerMode == WeatherTriggerMode.Distance)
                {
                    // Example: start at 12.400 km and now at 12.650 km gives 250 metres.
                    position = (location.DistanceKm - startLoc.DistanceKm) * 1000.0;
                }
                else
                {
                    // Seconds since the first sample; a negative delta means
                    // the clock passed midnight.
                    if (TimeSpan.TryParseExact(location.TimeStamp, "hh\\:mm\\:ss",
                            System.Globalization.CultureInfo.InvariantCulture, out var tNow)
                        && TimeSpan.TryParseExact(startLoc.TimeStamp, "hh\\:mm\\:ss",
                            System.Globalization.CultureInfo.InvariantCulture, out var tStart))
                    {
                        var delta = tNow - tStart;
                        // Example: start 23:59:50 and now 00:00:10 give -23:59:40; adding one day
                        // leaves 20 seconds.
                        if (delta < TimeSpan.Zero) delta += TimeSpan.FromDays(1);
                        position = delta.TotalSeconds;
                    }
                }

                // NaN, Infinity or a negative position is no valid reading;
                // no anchor is highlighted then.
                if (!double.IsNaN(position) && !double.IsInfinity(position) && position >= 0.0)
                {
                    // Takes the anchor with the largest trigger value not above the position.
                    // Example: triggers 0, 300 and 900 with position 450 select the 300 anchor's
                    // Sequence. If every trigger lies above the position, the result is null.
                    anchor = story.Anchors
                        .Where(a => a != null && a.TriggerValue <= position)
                        .OrderBy(a => a.TriggerValue)
                        .LastOrDefault()?.Sequence;
                }
            }

            // null is passed as well whenever no anchor applies.
            weatherStoryStripControl.SetOverviewActiveAnchor(anchor);
        }

        /// <summary>
        /// Replay and chart annotations from the previous row are cleared first, whether or not the
        /// new row has an activity.
        /// </summary>
        private void gvActivities_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            StopReplayTimer();

            // clear the graphs
            _rideChartControlPlay.ClearAnnotations();
            _rideChartControlStatic.ClearAnnotations();

            var activity = GetFocusedActivity();

            ShowActivityWeather(activity);

            // The rating is reset before the null check, so a row without an activity shows zero.
            ratingControl.EditValue = 0;

            if (activity != null)
            {
                // Emptied here but not refilled in this handler.
                _speedChartLocations.Clear();

                _currentActivity = activity;

                lblGPSPositions.Text = activity.Locations.Count.ToString();
                lblTimetableStops.Text = activity.TimeTable.Count.ToString();
                DrawRoute(activity.Locations);

                ShowTimeTable(activity.TimeTable);

                _rideChartControlStatic.SetupCharts(new ObservableCollection<Location>(activity.Locations));

                // CalculateRating returns the star value and, through out parameters, the score
                // parts and stop count used in the label.
                int jsRating, overAllRating, totalStops;
                ratingControl.EditValue = RatingHelper.CalculateRating(activity.TimeTable, out jsRating, out overAllRating, out totalStops);

                if (activity.TimeTable != null && activity.TimeTable.Count > 0)
                {
                    // The station count shown is totalStops minus one; for example, totalStops 8
                    // prints "Called at 7 stations".
                    lblScore.Text = $"Score: {jsRating}/{overAllRating} (Called at {totalStops - 1} stations)";
                }
                else
                {
                    lblScore.Text = "Score: N.A.";
                }

                // Sharing is enabled only for activities marked Republish. The button keeps its
                // last state when no activity is focused.
                btnShare.Enabled = activity.Republish;
            }
            else
            {
                // Only the current activity, the route and the timetable are cleared here; labels,
                // score text and the share button keep their previous values.
                _currentActivity = null;
                ClearRoute();
            }

            // Runs on both branches, after _currentActivity has been set or cleared.
            UpdateHeaderOverlay();
        }




        /// <summary>
        /// Removes the previous pushpin if there is one, then adds a fresh pushpin at the point.
        /// Expects routeLayer.Data to be a MapItemStorage, which DrawRoute creates before calling
        /// this.
        /// </summary>
        private void CreateOrRelocatePushpin(GeoPoint newGeoPoint)
        {
            if (_mapPushPin != null)
            {
                (routeLayer.Data as MapItemStorage).Items.Remove(_mapPushPin);
            }

            _mapPushPin = new MapPushpin();

            _mapPushPin.Location = newGeoPoint;
            (routeLayer.Data as MapItemStorage).Items.Add(_mapPushPin);
        }


    }
}
