/*
 * Keeps the main window's tracking state and runs three flows through it. Each reported position
 * goes to AddLocation, which filters jumps, adds to a running mileage and calls UpdateOverlay.
 * UpdateOverlay shows that total on the map and passes it to the speedometer, live and HUD forms
 * when they are open. For Train Sim World, HandleZeus gets the data service from GetTSWDataService
 * and hands the position to the weather runtime bridge. When the bridge changes weather anchor,
 * its event can open a short overlay notification. The bridge is built once per form by a static
 * factory.
 */
using CefSharp;
using CefSharp.WinForms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraMap;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PellaNix.Classes;
using System.Diagnostics.Contracts;
using System.Runtime;
using System.Xml.XPath;
using TSWData.Models;
using TSWData.Services;
using ThirdRails.Classes;
using ThirdRails.Forms;
using static System.Net.Mime.MediaTypeNames;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Rebar;
using ThirdRails.Properties;
using static ThirdRails.Properties.Settings;
using CMS = System.Configuration.ConfigurationManager;
using Image = System.Drawing.Image;
using File = System.IO.File;
using ThirdRailsCore.Helpers;
using HtmlAgilityPack;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Enums;
using System.Web.ModelBinding;
using System.Configuration;
using ThirdRailsCore.Classes;
using DevExpress.XtraBars.Alerter;
using System.Net.Http;
using ThirdRailsCore.data.Services;
using BraneBex.Model;
using System.Configuration;
using BraneBex.Catalog;
using BraneBex.Lifecycle;
using BraneBex.Profiles;
using BraneBex.Runtime;

namespace ThirdRails.Forms
{
    public partial class MainForm : DevExpress.XtraBars.ToolbarForm.ToolbarForm
    {
        /// <summary>
        /// Calls the Win32 SetDllDirectory export, which changes the directory searched when native
        /// libraries load. It returns false on failure, and SetLastError lets the Win32 error code
        /// be read afterwards. CharSet.Auto resolves to the Unicode entry point on current Windows.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetDllDirectory", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetDllDirectory(string lpPathName);

        /// <summary>
        /// The field initializer runs before the constructor body, so the bridge already exists
        /// when the constructor subscribes to WeatherAnchorChanged.
        /// </summary>
        readonly ThirdRailsCore.Classes.Zeus.ZeusRuntimeBridge _zeusRuntimeBridge = CreateZeusRuntimeBridge();

        /// <summary>
        /// Guards HandleZeus against overlapping runs while an earlier update is still awaiting. It
        /// is set only after the early checks pass and is cleared in a finally block.
        /// </summary>
        bool _handlingZeus;

        /// <summary>
        /// Created on first use and created again once it has been disposed. Dispose closes it and
        /// sets it back to null.
        /// </summary>
        WeatherNotificationOverlayForm? _notificationForm;

        TRMSettings _settings;
        /// <summary>
        /// One-shot flags, set only inside GetTSWDataService, so each of these TSW errors is shown
        /// at most once for the life of the form.
        /// </summary>
        bool _shownTSWMissingApi = false;
        bool _shownTSWMissingDriveableActor = false;
        /// <summary>
        /// Lazily created cache. It stays null while creation returns no service, so the next call
        /// to GetTSWDataService tries again.
        /// </summary>
        TSWDataService _tswDataService;
        string _lastUsedTSWLocoName;
        bool _shownRailDriverNotStarted;
        MapEllipse? _accuracyCircle;
        /// <summary>
        /// The recorded track in order of arrival. AddLocation appends to it and reads its last
        /// element as the previous point.
        /// </summary>
        ObservableCollection<Location> _locations;
        bool _initialZoomed = false;
        bool _focusedShiftedToTS;
        int _noGPSAvailableCount;
        MapPolyline _mapPolyline;
        MapPushpin _mapPushPin;
        string _lastTickErrorMessage;
        bool _routeBreakHandled;
        List<ThirdRailsCore.Classes.POI> _POIS = new List<ThirdRailsCore.Classes.POI>();
        bool _railDriverIsStarted = false;
        UIMode _uiMode;
        string _currentMapTypeSetting = "OpenStreetMap|Transport";
        private const string DefaultStatusText = "Ready";
        private CancellationTokenSource _uiModeStatusCts;
        RideChartControl _rideChartControl;
        /// <summary>
        /// Running total in miles, because distances come from TRGeoUtils.Distance with 'M' and are
        /// converted to kilometres only for display. It is reset when the first location of an
        /// empty track is added.
        /// </summary>
        double _totalDistanceTravelled;
        bool _mapItemPopupActive;
        private List<string> _currentLocoControllerKeys = new List<string>();
        string _currentLoco = string.Empty;
        CookieContainer _cookieContainer = new CookieContainer();
        List<Bar> _visibleBars = new List<Bar>();
        Dictionary<DockPanel, DockVisibility> _visiblePanels = new Dictionary<DockPanel, DockVisibility>();
        bool _isBroadCasting = false;
        bool _didClearServerPositions = false;
        private RadarDataService _radarDataService;
        string _broadCastUrl;
        public DateTime StartTimeBroadCast;
        bool _logFormActive;
        ThirdRailsLiveForm liveForm;
        ThirdRails.Helpers.RouteXBriefingBuilder _routeXBuilder = new ThirdRails.Helpers.RouteXBriefingBuilder();
        TTSSpeech _ttsSpeech;
        AISpeech _aiSpeech;
        private bool _announcementsActive;
        private System.Drawing.Size _normalSize;
        private System.Drawing.Point _normalLocation;
        private bool _inFullScreen;
        bool _routeJustOffsetted;
        bool _routeOffsetInProgress;
        bool _centerWasCheckedAtOffset;
        Tuple<double, double> _routeOffsetXY;
        bool _radarLoaded;
        bool _whistleBoardLoaded;
        ChromiumWebBrowser webradar;
        ChromiumWebBrowser webwhistleboard;
        ThirdRailsCore.Models.RouteXBriefingModel? _pendingRouteXBriefing;

        SpeedoMeterForm _speedMeterForm;
        HUDForm _hudForm = null;
        BrowserForm _liveBrowserForm;
        /// <summary>
        /// InitializeComponent must run first, because CreateRideChart and the size restore work on
        /// controls it creates.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            _zeusRuntimeBridge.WeatherAnchorChanged += _zeusRuntimeBridge_WeatherAnchorChanged;

            CreateRideChart();

            // The saved size is used only when both its dimensions are above -1. For example, a
            // stored (-1, -1) keeps the size set at design time, while (1280, 800) is applied.
            if (ThirdRails.Properties.Settings.Default.WindowSize.Height > -1
                && ThirdRails.Properties.Settings.Default.WindowSize.Width > -1) {

                Size = ThirdRails.Properties.Settings.Default.WindowSize;
            }
        }

        /// <summary>
        /// CleanLiveBrowserForm runs on every call, whether disposing is true or false. The
        /// notification form and the component container are released only on an explicit dispose
        /// with a container present.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CleanLiveBrowserForm();
            if (disposing && (components != null))
            {
                if (_notificationForm != null)
                {
                    _notificationForm.Close();
                    _notificationForm.Dispose();
                    _notificationForm = null;
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Does nothing unless the broadcast info exists and ShowWeatherProgress is true, since a
        /// null comparison with true is false.
        /// </summary>
        private void _zeusRuntimeBridge_WeatherAnchorChanged(object? sender, ThirdRailsCore.Classes.Zeus.WeatherAnchorChangedEventArgs e)
        {
            if (_broadCastInfo?.ShowWeatherProgress != true)
            {
                return;
            }

            // From the second anchor on, a move that keeps the same weather profile is ignored.
            // Anchor 0 always notifies. Example: with profiles A, A, B, index 1 is skipped and
            // index 2 shows a notification.
            if (e.CurrentAnchorIndex > 0)
            {
                var current = e.Story.Anchors[e.CurrentAnchorIndex];
                var previous = e.Story.Anchors[e.CurrentAnchorIndex - 1];

                if (current.WeatherProfile == previous.WeatherProfile)
                {
                    return;
                }
            }

            ShowWeatherNotification(e.Story, e.CurrentAnchorIndex);
        }
        /// <summary>
        /// Reuses one overlay form across notifications and replaces it only when it is missing or
        /// has been disposed.
        /// </summary>
        private void ShowWeatherNotification(WeatherStory story, int currentAnchorIndex)
        {
            if (_notificationForm is null || _notificationForm.IsDisposed)
            {
                _notificationForm = new WeatherNotificationOverlayForm();
            }

            // With no current state the null-conditional chain yields null, so the overlay gets no
            // temperature instead of throwing.
            var zeusState = _zeusRuntimeBridge.GetCurrentState();
            _notificationForm.ShowNotification(story, currentAnchorIndex, 3000, zeusState?.WeatherState.Temperature);
        }

        /// <summary>
        /// Appends a location and returns true, or rejects it and returns false. Rejected points
        /// are not stored, so the next point is still measured from the last accepted one.
        /// </summary>
        bool AddLocation(Location location)
        {

            Location prevLocation = _locations.Count > 0 ? _locations.Last() : null;
            double distance = 0;

            if (prevLocation != null)
            {
                // Distance is in miles ('M'). A NaN or infinite result, for example from invalid
                // coordinates, counts as zero movement.
                distance = TRGeoUtils.Distance(prevLocation.Lat, prevLocation.Long, location.Lat, location.Long, 'M');

                if (Double.IsNaN(distance) || Double.IsInfinity(distance))
                    distance = 0;
               
                // Height change is distance × elevation × 200, added to the previous point's
                // DeltaHeight, so the value builds up along the track. Example: 0.01 mi at
                // elevation 5 gives 10; on top of 100 it becomes 110.
                double deltaHeight = distance * location.Elevation * 200;

                if (_locations.Count > 0)
                    deltaHeight = _locations.Last().DeltaHeight + deltaHeight;

                location.DeltaHeight = deltaHeight;
            }
            else
            {
                // The first point of an empty track starts a new run: the total is reset and the
                // height baseline is zero. Its distance stays 0, so it is always accepted.
                _totalDistanceTravelled = 0;
                location.DeltaHeight = 0;
            }


            // Jumps of 5 miles or more are dropped as outliers. Example: a 7 mi jump returns false
            // and leaves the track unchanged.
            if (distance < 5)
            {
                // A pending "arriving" announcement is attached to this point as its destination,
                // and its type is reset so it attaches to only one point.
                if (AnnouncementHolder != null
                 && AnnouncementHolder.AnnouncementType == AnnouncementType.Arriving
                 && !String.IsNullOrEmpty(AnnouncementHolder.Announcement))
                { 
                    location.Announcement = AnnouncementHolder.Destination;
                    AnnouncementHolder.AnnouncementType = AnnouncementType.None;
                }

                // Only moves under 1 mile add to the total and stamp Distance. A 3 mi move is
                // appended but adds nothing, and its Distance is left as it was. Example: 0.02 mi
                // on top of 1.48 gives 1.50.
                if (distance < 1)
                {
                    _totalDistanceTravelled = _totalDistanceTravelled + distance;
                    location.Distance = _totalDistanceTravelled;
                }
                _locations.Add(location);
                UpdateOverlay();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works on the first item of the first overlay, which is the distance text item that
        /// UpdateOverlay creates.
        /// </summary>
        private void SetOverlayVisibilty(bool visible)
        {
            if (mapControl1.Overlays.Count > 0)
            {
                var item = mapControl1.Overlays.First().Items.First();
                if (item != null)
                {
                    item.Visible = visible;
                }
            }
        }

        private void HideOverlay()
        {
            SetOverlayVisibilty(false);
        }

        private void ShowOverlay()
        {
            SetOverlayVisibilty(true);
        }

        /// <summary>
        /// When the distance indicator is checked, refreshes the map text and pushes the same miles
        /// and km to any open side forms. When unchecked, it only hides the text.
        /// </summary>
        private void UpdateOverlay()
        {
            if (btnTotalDistanceIndicator.Checked)
            {

                // The overlay is built once, on the first refresh with no overlays, and then found
                // again by position (first overlay, first item).
                if (mapControl1.Overlays.Count == 0) //Create dynamic overlay at first execution if there are no overlays available
                {
                    var overLay1 = new MapOverlay();
                    overLay1.Alignment = System.Drawing.ContentAlignment.BottomRight;
                    overLay1.JoiningOrientation = Orientation.Vertical;
                    overLay1.Margin = new Padding(0, 4, 8, 8);
                    overLay1.Padding = new Padding(7);

                    MapOverlayTextItem overLay1Item = new MapOverlayTextItem();
                    overLay1Item.Text = "";

                    overLay1.Items.Add(overLay1Item);

                    mapControl1.Overlays.Add(overLay1);
                }

                // Both values are rounded to two decimals for display. Example: 1.5 mi becomes 1.5
                // mi and about 2.41 km, shown as "Total distance: 1.5 mi / 2.41 km".
                var miles = CommonUtils.GetRoundedTwoDigitsDouble(_totalDistanceTravelled);
                var km = CommonUtils.GetRoundedTwoDigitsDouble(TRGeoUtils.MilesToKilometer(_totalDistanceTravelled));
                var overlay2 = mapControl1.Overlays.First().Items.First() as MapOverlayTextItem;
                if (overlay2 != null)
                {
                    overlay2.Visible = true;
                    overlay2.Text = $"Total distance: {miles} mi / {km} km";
                }

                // AddLocation appends before it calls this, so on that path the track has at least
                // one point whose elevation can be read.
                var elevation = _locations.Last() != null ? _locations.Last().Elevation : 0;

                if (_speedMeterForm != null)
                {
                    _speedMeterForm.SetDistance(miles, km);
                }
                if (liveForm != null)
                {
                    liveForm.SetDistance(miles, km, elevation);
                }
                if(_hudForm != null)
                {
                    _hudForm.SetDistance(miles, km, elevation);
                }


            }
            else
            {
                HideOverlay();
            }
        }

        /// <summary>
        /// Returns "k" for metric regional settings and "m" otherwise.
        /// </summary>
        private string GetDefaultSpeedUnit()
        {
            var unit = "k";

            if (RegionalSettings.IsMetric)
            {
                unit = "k";
            }
            else
            {
                unit = "m";
            }

            return unit;
        }

        void OpenTSWAPIInstructionForm()
        {
            // The dialog copies the main form's TopMost setting so it is not hidden behind a
            // topmost main window. The using block disposes it after the modal call returns.
            using (var frm = new TSWAPIInstructionForm())
            {
                frm.TopMost = TopMost;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the cached service, or creates it once through TSWDataHelper. When creation
        /// fails it returns null and the caller must handle that.
        /// </summary>
        async Task<TSWDataService> GetTSWDataService()
        {
            if (_tswDataService == null)
            {
                var result = await TSWDataHelper.CreateTSWDataService(Constants.TSWAPIBaseUrl);
                _tswDataService = result.DataService;

                // Errors are only surfaced while the TSW process is running. When the game is
                // closed, a failed connection is expected and stays silent. The location read
                // calls this on a pool thread, so what it shows is posted to the form's thread.
                if (!result.IsSuccess && ProcessHelper.TSWIsrunning())
                {
                    switch (result.Error)
                    {
                        // A missing API key stops following on the form's thread and shows the
                        // instruction dialog, which opens only the first time.
                        case ServiceError.MissingApiKey:
                            BeginInvoke((Action)StopFollowing);
                            if (!_shownTSWMissingApi && !_shownTSWMissingApi)
                            {
                                _shownTSWMissingApi = true;
                                BeginInvoke((Action)OpenTSWAPIInstructionForm);
                            }
                            break;
                        case ServiceError.DriveableActorUnavailable:
                            if (!_shownTSWMissingDriveableActor)
                            {
                                BeginInvoke((Action)(() => ShowSilentMessage("TSW: No Drivable Actor found", "No active driver, start driving", 2000)));
                                _shownTSWMissingDriveableActor = true;
                            }
                            break;
                        // Unlike the other cases, this message has no one-shot flag, so it repeats
                        // on each failed attempt while the game is running.
                        case ServiceError.UnknownError:
                            BeginInvoke((Action)(() => ShowSilentMessage("TSW: Unknown error", "Unknown error", 2000)));
                            break;
                    }
                }
            }

            return _tswDataService;
        }

        /// <summary>
        /// Sends the current position to the weather runtime, but only for Train Sim World and only
        /// while the bridge is prepared or waiting for a season.
        /// </summary>
        async Task HandleZeus(Location currentLocation)
        {
            if (ActiveSimulatorType != SimulatorType.TSW)
            {
                return;
            }

            if (!_zeusRuntimeBridge.IsPrepared
             && !_zeusRuntimeBridge.IsWaitingForSeason)
            {
                return;
            }

            // Timer ticks can arrive while an earlier update is still awaiting, so a call that
            // finds the flag set returns at once instead of running alongside it.
            if (_handlingZeus)
            {
                return;
            }

            _handlingZeus = true;

            try
            {
                var tswDataService = await GetTSWDataService();

                // The checks are repeated after the await, because the simulator type or the
                // bridge state may have changed while the service was being fetched.
                if (tswDataService is null
                    || ActiveSimulatorType != SimulatorType.TSW
                    || (!_zeusRuntimeBridge.IsPrepared
                        && !_zeusRuntimeBridge.IsWaitingForSeason))
                {
                    return;
                }

                // The service is passed in before every update, so the bridge always uses the
                // current cached instance.
                _zeusRuntimeBridge.SetTSWDataService(tswDataService);
                await _zeusRuntimeBridge.UpdateAsync(currentLocation);
            }
            catch (Exception ex)
            {
                LogTickException("Error during Zeus weather update [Timertick]", ex);
            }
            finally
            {
                _handlingZeus = false;
            }
        }

        /// <summary>
        /// Static so that a field initializer can call it. One Random and one WeatherProfileCatalog
        /// are shared between the profile resolver, the transition generator and the initial-state
        /// resolver.
        /// </summary>
        static ThirdRailsCore.Classes.Zeus.ZeusRuntimeBridge CreateZeusRuntimeBridge()
        {
            var profileCatalog = new WeatherProfileCatalog();
            var random = new Random();

            var interpolator = new BraneBex.Interpolation.WeatherStateInterpolator();

            var wetnessLifecycle = new WetnessLifecycle();
            var snowLifecycle = new GroundSnowLifecycle();

            var weatherPlayer = new BraneBex.Playback.WeatherTransitionPlayer(
                new WeatherProfileResolver(
                    profileCatalog,
                    random),
                interpolator,
                wetnessLifecycle,
                snowLifecycle);

            // The controller gets a story player, a transition generator, the transition player
            // and an initial-state resolver. It gets null for both fog arguments.
            var controller = new ZeusController(
                new BraneBex.Playback.WeatherStoryPlayer(),
                new BraneBex.Transitions.WeatherTransitionGenerator(
                    new BraneBex.Catalog.WeatherTransitionCatalog(),
                    random),
                weatherPlayer,
                new BraneBex.Profiles.WeatherInitialStateResolver(profileCatalog, random),
                fogLifecycle: null,
                fogCatalog: null);

            return new ThirdRailsCore.Classes.Zeus.ZeusRuntimeBridge(controller);
        }

        /// <summary>
        /// Holds the form's designer components and is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barFollow;
        private DevExpress.XtraBars.BarCheckItem btnFollow;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Its first overlay holds the distance text item that UpdateOverlay creates and
        /// SetOverlayVisibilty shows or hides.
        /// </summary>
        private DevExpress.XtraMap.MapControl mapControl1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dpnlRoutePath;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLoactions;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraBars.BarButtonItem btnAddPOI;
        private DevExpress.XtraBars.BarSubItem btnFile;
        private DevExpress.XtraBars.BarSubItem btnHelp;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraBars.Docking.DockPanel dpnlPOI;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private System.Windows.Forms.ImageList imageListPOI;
        private DevExpress.XtraBars.BarButtonItem btnSaveProject;
        private DevExpress.XtraBars.BarButtonItem btnOpenProject;
        private DevExpress.XtraGrid.GridControl gridControlPOIS;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPOIS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraBars.BarButtonItem btnSettings;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarSubItem btnView;
        private DevExpress.XtraBars.BarButtonItem btnShowPOIPanel;
        private DevExpress.XtraBars.BarButtonItem btnViewLocations;
        private DevExpress.XtraBars.BarCheckItem btnMapControls;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraMap.ImageLayer imageTilesLayer2;
        private DevExpress.XtraMap.OpenStreetMapDataProvider openStreetMapDataProvider2;
        private DevExpress.XtraMap.VectorItemsLayer vectorItemsLayer3;
        private DevExpress.XtraMap.VectorItemsLayer vectorItemsLayer4;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
        private DevExpress.Utils.FlyoutPanel flyoutPanelPOI;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.RadioGroup rgType;
        private DevExpress.XtraEditors.SimpleButton btnPlacePOI;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblTimeStamp;
        private DevExpress.XtraBars.BarCheckItem chkQuickPOI;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraMap.ImageLayer imageLayer1;
        private DevExpress.XtraMap.BingMapDataProvider bingMapDataProvider1;
        private DevExpress.XtraBars.BarStaticItem lblMao;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraMap.ImageLayer imageLayer2;
        private DevExpress.XtraMap.OpenStreetMapDataProvider openStreetMapDataProvider1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnWindowLeft;
        private DevExpress.XtraBars.BarButtonItem btnWindowRight;
        private DevExpress.XtraBars.BarButtonItem btnMinimizeWindow;
        private DevExpress.XtraBars.BarStaticItem txtStatusBar;
        private DevExpress.XtraBars.BarButtonItem btnHelpOnline;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem btnClearMap;
        private DevExpress.XtraBars.BarButtonItem btnDeletePOI;
        private DevExpress.XtraBars.PopupMenu popupMenuPOI;
        private DevExpress.XtraBars.BarButtonItem btnNormalWindow;
        private DevExpress.XtraBars.BarCheckItem btnTopMost;
        private DevExpress.XtraBars.BarButtonItem btnThirdRailsInfo;
        private DevExpress.XtraBars.BarButtonItem btnCheckNewVersion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnBroadCastEx;
        private DevExpress.XtraBars.BarButtonItem btnStopBroadcast;
        private DevExpress.XtraBars.BarButtonItem btnGPSR;
        private System.Windows.Forms.Timer announcementTimer;
        private DevExpress.XtraBars.BarCheckItem btnKeepCentre;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarCheckItem btnPOIStyleDefault;
        private DevExpress.XtraBars.BarCheckItem btnPOIStyleOnlyIcon;
        private DevExpress.XtraBars.BarButtonItem btnFullScreen;
        private DevExpress.XtraBars.PopupMenu popupMenuMain;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarSubItem btnExtra;
        private DevExpress.XtraBars.BarButtonItem btnTimetableEditor;
        private DevExpress.XtraBars.BarButtonItem btnToggleRender;
        private DevExpress.XtraBars.BarCheckItem chkSuspendLineRender;
        private DevExpress.XtraBars.BarStaticItem txtBroadCastInfo;
        private DevExpress.Utils.ToolTipController toolTipControllerDistance;
        /// <summary>
        /// Its checked state decides whether UpdateOverlay refreshes the distance text and side
        /// forms or only hides the overlay.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem btnTotalDistanceIndicator;
        private DevExpress.XtraBars.BarSubItem btnRouteOffsetMenu;
        private DevExpress.XtraBars.BarButtonItem btnSaveRouteOffset;
        private DevExpress.XtraBars.BarButtonItem btnLoadRouteOffset;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarEditItem btnTrainLength;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit seTrainLength;
        private DevExpress.XtraBars.BarCheckItem chkAccuracyCircle;
        private DevExpress.XtraBars.BarButtonItem btnSetRouteOffset;
        private DevExpress.XtraBars.BarButtonItem btnClearRouteOffset;
        private DevExpress.XtraBars.BarStaticItem txtOffsetInfo;
        private DevExpress.XtraBars.BarButtonItem btnDonate;
        private DevExpress.XtraBars.BarButtonItem btnLogbook;
        private DevExpress.XtraBars.BarSubItem btnTracking;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;
        private DevExpress.XtraTab.XtraTabControl pageControl;
        private DevExpress.XtraTab.XtraTabPage tabMap;
        private DevExpress.XtraTab.XtraTabPage tabRadar;
        private DevExpress.XtraTab.XtraTabPage tabWhistleBoard;
        private DevExpress.XtraBars.BarCheckItem btnTabPages;
        private DevExpress.Utils.ToolTipController toolTipControllerPageControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarButtonItem btnYourWBAccount;
        private DevExpress.XtraBars.BarButtonItem btnThirdRailsFriend;
        private DevExpress.XtraBars.BarButtonItem btnSpeedometer;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem btnRealDriveUK;
        private DevExpress.XtraBars.BarButtonItem btnRealDriveEurope;
        private DevExpress.XtraBars.BarButtonItem btnAnnouncementBuilder;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraEditors.ComboBoxEdit txtExtraInfo;
        private DevExpress.XtraBars.BarStaticItem txtActiveAnnouncements;
        private DevExpress.XtraEditors.LabelControl lblGuardLanguage;
        private DevExpress.XtraBars.BarButtonItem btnTSScenarioCatalog;
        private DevExpress.XtraBars.ToolbarForm.ToolbarFormControl toolbarFormControl1;
        private DevExpress.XtraBars.ToolbarForm.ToolbarFormManager toolbarFormManager1;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraBars.BarButtonItem btnFormUK;
        private DevExpress.XtraBars.BarButtonItem btnFormEU;
        private DevExpress.XtraBars.BarButtonItem btnFormTS;
        private DevExpress.XtraBars.BarStaticItem barStaticItem7;
        private DevExpress.XtraTab.XtraTabPage tabChart;
        private DevExpress.XtraBars.BarButtonItem btnYourActivities;
        private DevExpress.XtraBars.SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnFormServiceFile;
        private DevExpress.XtraBars.BarStaticItem barStaticItem8;
        private DevExpress.XtraBars.BarButtonItem btnFormTimetableFile;
        private DevExpress.XtraBars.BarButtonItem btnFormNewService;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem9;
        private DevExpress.XtraBars.BarButtonItem btnLiveBrowser;
        private DevExpress.XtraBars.BarButtonItem btnMenuLiveBrowser;
        private DevExpress.XtraBars.BarButtonItem btnViewMap;
        private DevExpress.XtraBars.BarButtonItem btnViewMultiplayer;
        private DevExpress.XtraBars.BarButtonItem btnViewWB;
        private DevExpress.XtraBars.BarButtonItem btnViewChart;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem btnFormLogbook;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.BarStaticItem imgSimulatorTSC;
        private DevExpress.XtraBars.BarStaticItem imgSimulatorTSW;
        private DevExpress.XtraBars.BarSubItem btnLayers;
        private DevExpress.XtraBars.BarSubItem btnOSMLayers;
        private DevExpress.XtraBars.BarSubItem btnBingLayers;
        private DevExpress.XtraBars.BarSubItem btnORMLayers;
        private DevExpress.XtraBars.BarCheckItem chkORMNone;
        private DevExpress.XtraBars.BarCheckItem chkORMStandard;
        private DevExpress.XtraBars.BarCheckItem chkORMSignals;
        private DevExpress.XtraBars.BarCheckItem chkORMSpeed;
        private DevExpress.Utils.SvgImageCollection imageCollectionCommon;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarCheckItem chkORMElectrification;
        private DevExpress.XtraBars.BarCheckItem chkORMTrackGauge;
        private DevExpress.XtraBars.BarButtonItem btnFormOnlyAnnouncements;
        private DevExpress.XtraBars.BarSubItem btnProjectMenu;
        private DevExpress.XtraBars.BarButtonItem btnShareUrl;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarCheckItem chkHudMode;
        private DevExpress.XtraBars.BarCheckItem chkClassicMode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem btnUIModeRadar;
        private DevExpress.XtraBars.BarButtonItem btnUIModeClassic;
        private DevExpress.XtraBars.BarStaticItem btnViews;
        private DevExpress.XtraBars.BarStaticItem btnOverlays;
        private DevExpress.XtraBars.BarStaticItem btnAppearance;
        private DevExpress.Utils.VisualEffects.AdornerUIManager adornerUIManager1;
        private DevExpress.Utils.SvgImageCollection imageCollectionPlay;
        private DevExpress.XtraBars.BarButtonItem btnExploreSize;
        private DevExpress.XtraBars.BarButtonItem btnExpandForExploration;
        private DevExpress.XtraBars.BarButtonItem btnSelectFromRouteX;
        private DevExpress.XtraBars.BarButtonItem btnWeatherPresetWorkshop;
    }
}
