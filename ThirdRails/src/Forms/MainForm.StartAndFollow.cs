/*
 * Starts the RailDriver library from a folder it locates, runs the form's startup sequence,
 * switches between the Classic and RadarFirst UI modes, turns train following on and off, and
 * manages points of interest (POIs) on the map and in a grid, including saving and loading them as
 * projects. MainForm_Load creates _settings through LoadSettings before it reads the saved UI
 * mode, because assigning UIMode runs SwitchUIMode, which reads and writes _settings. The _POIS
 * list is shared by the POI grid, the map callouts (linked back to POIs through an "Id" attribute)
 * and the project save and load paths. Following drives timer1, a fresh _locations collection
 * bound to both the ride chart and the route grid, and optional broadcasting.
 */
using DevExpress.Dashboard;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Map;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraExport;
using DevExpress.XtraExport.Helpers;
using DevExpress.XtraGauges.Win.Indicators;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraMap;
using DevExpress.XtraMap.Drawing;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Sections;
using HtmlAgilityPack;
using Newtonsoft.Json;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Channels;
using System.Speech.Synthesis;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;


namespace ThirdRails.Forms
{
    public partial class MainForm : ToolbarForm
    {

        #region RailDriver

        /// <summary>
        /// Returns true at once once a previous call has succeeded. Otherwise it picks the first
        /// usable folder from three sources: the saved setting, then the folder of the file named
        /// in the config, then the folder of the path read from the INI file. Any exception,
        /// whether from the lookups, SetDllDirectory or Init, makes it return false and leaves the
        /// started flag unset, so a later call tries again.
        /// </summary>
        private bool StartRailDriver()
        {
            if (_railDriverIsStarted)
            {
                return true;
            }
            try
            {
                string PathToRD;
                
                if (!string.IsNullOrEmpty(Properties.Settings.Default.RailDriverPath))
                {
                    PathToRD = Properties.Settings.Default.RailDriverPath;
                }
                else if (!string.IsNullOrEmpty(GetRailDriverPathFromConfig()))
                {
                    PathToRD = GetRailDriverPathFromConfig();
                }
                else
                {
                    // Path.GetDirectoryName gives null for a null path, which the empty check
                    // below turns into a false result.
                    PathToRD = System.IO.Path.GetDirectoryName(ReadRDFilePathFromIni());
                }
                if (string.IsNullOrEmpty(PathToRD))
                {
                    return false;
                }
                // The folder is given to SetDllDirectory before RailDriver.Init runs, so it is in
                // place while Init works.
                SetDllDirectory(PathToRD);
                RailDriver.Init();
                // The flag is set only after Init returns without throwing, so a failed start is
                // retried on the next call.
                _railDriverIsStarted = true;
                // A newly found folder is saved so the next start takes the first branch. Settings
                // are written only when the folder actually changed.
                if (Properties.Settings.Default.RailDriverPath != PathToRD)
                {
                    Properties.Settings.Default.RailDriverPath = PathToRD;
                    Properties.Settings.Default.Save();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gives the folder holding the file named by the config, or null when that file does not
        /// exist, which makes StartRailDriver fall through to the INI lookup.
        /// </summary>
        private string GetRailDriverPathFromConfig()
        {
            var fileNameConfig = GetRailDriverFilePathFromConfig();
            if (!File.Exists(fileNameConfig))
            {
                return null;
            }
            return System.IO.Path.GetDirectoryName(fileNameConfig);
        }

        #endregion

        #region Forms

        private void MainForm_Load(object sender, EventArgs e)
        {
            btnShareUrl.Enabled = false;
            // Databases are moved before any of the later startup steps can open them.
            MigrationHelper.EnsureDatabasesInAppData(); //move DBs if needed
            CheckNewVersionAtStartUp();
            CheckFriendLicense();
            // Sets the process-wide protocol for ServicePointManager-based connections made from
            // here on to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Six global hot keys are registered: Alt+T, Alt+period, Alt+comma, Ctrl+Alt+period,
            // and Ctrl+Shift with either square bracket. All of them are routed to the single
            // handler attached below.
            HotKeyManager.RegisterHotKey(Keys.T, KeyModifiers.Alt);
            HotKeyManager.RegisterHotKey(Keys.OemPeriod, KeyModifiers.Alt);
            HotKeyManager.RegisterHotKey(Keys.Oemcomma, KeyModifiers.Alt);
            HotKeyManager.RegisterHotKey(Keys.OemPeriod, KeyModifiers.Alt | KeyModifiers.Control);
            HotKeyManager.RegisterHotKey(Keys.OemOpenBrackets, KeyModifiers.Control | KeyModifiers.Shift);
            HotKeyManager.RegisterHotKey(Keys.OemCloseBrackets, KeyModifiers.Control | KeyModifiers.Shift);
            HotKeyManager.HotKeyPressed += HotKeyManager_HotKeyPressed;
            // ReadFormSettings restores checkbox states and the bar and dock layouts. LoadSettings
            // must run before _settings is read a few lines down.
            ReadFormSettings();
            FillMapKindsMenu();
            LoadSettings();
            gridControlPOIS.DataSource = _POIS;
            // An X of -1 or less counts as "no saved position", so the designer location is kept.
            if (Properties.Settings.Default.WindowLocation.X > -1)
            {
                if (Properties.Settings.Default.WindowLocation.X > -1)
                {
                    Location = Properties.Settings.Default.WindowLocation;
                }
            }
            // The skin in use before onboarding is captured so the onboarding form can be given
            // it.
            var lastUsedSkin = Properties.Settings.Default.Skin;

            // Read saved UIMode from settings
            UIMode savedUIMode = _settings.UIMode;

            // Detect startup state for onboarding form
            bool isFirstRun = !File.Exists(UserHelper.GetUserFilePath());
            UserHelper.GetUser();
            // A saved mode of None means the mode was never set, so onboarding runs. A real saved
            // mode is applied at once through the UIMode setter.
            bool isUninitialised = savedUIMode == ThirdRails.Classes.UIMode.None; //we are either first time, or need to migrate (v10.0.3 and below to v10.1.0)
            if (savedUIMode != ThirdRails.Classes.UIMode.None)
            {
                UIMode = savedUIMode;
            }
            if (isFirstRun || isUninitialised)
            {
                // The onboarding dialog shows for a first run or an unset mode. Its chosen mode is
                // applied only when it closes with OK.
                using (var onboardingForm = new OnboardingForm(isFirstRun, isUninitialised, lastUsedSkin))
                {
                    onboardingForm.TopMost = this.TopMost;
                    if (onboardingForm.ShowDialog() == DialogResult.OK)
                    {
                        // Apply the WXI skin if it was chosen during onboarding
                        if (onboardingForm.SetWXISkin)
                        {
                            // The WXI skin is set first and then its compact Calmness palette,
                            // which belongs to that skin.
                            UserLookAndFeel.Default.SetSkinStyle("WXI");
                            UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinSvgPalette.WXICompact.Calmness);
                        }
                        // Apply the selected mode
                        UIMode = onboardingForm.SelectedUIMode;
                    }
                    // The three bars are reset whatever the dialog result, whenever onboarding was
                    // shown.
                    bar2.Reset();
                    bar3.Reset();
                    barFollow.Reset();
                }
            }
            LoadRadar();
        }

        #endregion

        #region UI mode

        /// <summary>
        /// The setter does nothing when the value equals the current mode. Reassigning the same
        /// mode therefore neither refreshes the UI nor rewrites settings.
        /// </summary>
        private UIMode UIMode
        {
            get => _uiMode;
            set
            {
                if (value != _uiMode)
                {
                    _uiMode = value;
                    SwitchUIMode();
                }
            }
        }

        /// <summary>
        /// Displays a temporary UI mode switch notification in the status bar.
        /// The text auto-restores to DefaultStatusText after <paramref name="durationMs"/> ms.
        /// Rapid successive calls cancel the previous timer so only the latest is visible.
        /// </summary>
        private void ShowTemporaryModeStatus(UIMode mode, int durationMs = 3000)
        {
            // Cancelling the previous token makes any pending restore end as cancelled. For
            // example, with switches 1 s apart and the default 3000 ms, the text reverts 3 s after
            // the second switch, not 2 s.
            _uiModeStatusCts?.Cancel();
            _uiModeStatusCts = new System.Threading.CancellationTokenSource();
            var token = _uiModeStatusCts.Token;

            txtStatusBar.Caption = mode == UIMode.RadarFirst ? "Switched to Radar First" : "Switched to Classic";

            // The continuation runs on a thread-pool scheduler, so the caption is restored through
            // BeginInvoke on the UI thread. It is skipped when the form is disposed or has no
            // handle.
            System.Threading.Tasks.Task.Delay(durationMs, token)
                .ContinueWith(t =>
                {
                    if (t.IsCanceled) return; // superseded by a new notification

                    if (!IsDisposed && IsHandleCreated)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            txtStatusBar.Caption = DefaultStatusText;
                        }));
                    }
                }, System.Threading.Tasks.TaskScheduler.Default);
        }

        /// <summary>
        /// Applies check-state, bar-item visibility, and PaintStyle to the UI based on the current <see cref="UIMode"/>.
        /// Called at the start of <see cref="SwitchUIMode"/>.
        /// </summary>
        private void HandleUIModeVisuals()
        {
            // Sync the Map|Classic radio items.
            chkClassicMode.Checked = UIMode == UIMode.Classic;
            // Both checks are derived from the mode, so one is checked for Classic or RadarFirst.
            // Neither is checked for any other value.
            chkHudMode.Checked = UIMode == UIMode.RadarFirst;

            // Toggle visibility of Classic-only bar items.
            bool isClassic = UIMode == UIMode.Classic;
            // These Classic-only items are shown with Always in Classic mode and hidden with Never
            // in every other mode.
            btnTabPages.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnViewMap.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnViewMultiplayer.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnViewWB.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnProjectMenu.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnClearMap.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnTracking.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnTotalDistanceIndicator.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnMapControls.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnKeepCentre.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            chkQuickPOI.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnLayers.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnViews.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnOverlays.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Apply broadcast button PaintStyle.
            btnBroadCastEx.PaintStyle = UIMode == UIMode.Classic ? BarItemPaintStyle.Standard : BarItemPaintStyle.CaptionGlyph;

            // Classic item only visible in Classic mode, Radar item only visible in RadarFirst mode.
            btnUIModeClassic.Visibility = isClassic ? BarItemVisibility.Always : BarItemVisibility.Never;
            // This tests for RadarFirst rather than "not Classic", so for any other mode both mode
            // items are hidden.
            btnUIModeRadar.Visibility = UIMode == UIMode.RadarFirst ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void SwitchUIMode()
        {
            // The persisted mode is read before it is overwritten below, so the status toast shows
            // only when the persisted mode differs. At startup the saved mode assigned in
            // MainForm_Load equals the persisted one, so no toast appears.
            var modeBeforeSwitch = _settings.UIMode;
            HandleUIModeVisuals();

            if (UIMode == UIMode.Classic)
            {
                // Images 0 and 1 of imageCollectionPlay are the Classic follow icons (normal and
                // checked), and 2 and 3 are the HUD ones.
                btnFollow.ImageOptions.SvgImage = imageCollectionPlay[0];
                btnFollow.ImageOptions.CheckedSvgImage = imageCollectionPlay[1];
                btnFollow.Hint = "Start or stop tracking your train";
                tabMap.PageVisible = true;
                tabWhistleBoard.PageVisible = true;
                tabChart.PageVisible = true;
                pageControl.SelectedTabPage = tabMap;
                // In Classic mode the tab header follows the btnTabPages check.
                pageControl.ShowTabHeader = btnTabPages.Checked ? DefaultBoolean.True : DefaultBoolean.False;
            }
            else
            {
                btnFollow.ImageOptions.SvgImage = imageCollectionPlay[2];
                btnFollow.ImageOptions.CheckedSvgImage = imageCollectionPlay[3];
                btnFollow.Hint = "Start or stop tracking your train using the HUD";
                // Leaving Classic clears the map and forces the radar page. The map, whistle board
                // and chart tabs are hidden while the header stays shown.
                ClearMap();
                AnnouncementsActive = false; //announcements can only work when in classic mode as it requires a follow operation
                //switch to radar tab page and hide all tabs
                pageControl.SelectedTabPage = tabRadar;
                tabMap.PageVisible = false;
                tabWhistleBoard.PageVisible = false;
                tabChart.PageVisible = false;
                pageControl.ShowTabHeader = DefaultBoolean.True;
            }

            if (modeBeforeSwitch != UIMode) ShowTemporaryModeStatus(UIMode);
            // The mode is saved on every switch, so the next start restores it.
            _settings.UIMode = UIMode;
            _settings.WriteSettings();
        }

        /// <summary>
        /// Builds the ride chart that fills tabChart. ToggleFollowing calls SetupCharts on
        /// _rideChartControl, so this must run before following is switched on.
        /// </summary>
        private void CreateRideChart()
        {
            _rideChartControl = new RideChartControl(this, false, false);
            _rideChartControl.BorderStyle = BorderStyle.None;
            tabChart.Controls.Add(_rideChartControl);
            _rideChartControl.Dock = DockStyle.Fill;
        }


        private void CheckFriendLicense()
        {
            // The supporter button is hidden when the license file validates and shown otherwise.
            if (DonationHelper.ValidateLicFile(FileHelper.GetDonationPoweredLicFilePath()))
            {
                btnThirdRailsFriend.Visibility = BarItemVisibility.Never;
            }
            else
            {
                btnThirdRailsFriend.Visibility = BarItemVisibility.Always;
            }
        }

        #endregion

        #region Settings

        private void LoadSettings()
        {
            // A fresh TRMSettings replaces any earlier instance, so this runs before every reader
            // of _settings.
            _settings = new TRMSettings();
        }

        private void btnFollow_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // A non-null link is treated as a click by the user, which allows the broadcast info
            // dialog to open in ToggleFollowing.
            ToggleFollowing(e.Link != null);
            if (UIMode == UIMode.RadarFirst && btnFollow.Checked)
            {
                // In RadarFirst mode, turning following on also opens the HUD.
                OpenHUD();//let's immediately open the hud if we press it and not already open
            }
        }

        /// <summary>
        /// Clears the follow/tracking button active flag without firing ItemClick
        /// (use when togging following from the radar since Radar tab will call into the flag where as in classic non-hud mode you can be on map whilst following)
        /// </summary>
        private void StopFollowing()
        {
            // Returns early when already unchecked, so nothing changes.
            if (!btnFollow.Checked) return;
            btnFollow.Checked = false;
        }

        private void FollowPlayer()
        {
            // Acts only in Classic mode with the radar tab selected. Otherwise it returns without
            // running any script.
            if (UIMode != UIMode.Classic || pageControl.SelectedTabPage != tabRadar) return;

            bool freeroamMode = false;
            var uniqueName = CommonUtils.GetUniqueName(_settings.ThirdRailsId);
            // JavaScriptStringEncode escapes the name so it stays inside the quoted literal, for
            // example a'b becomes a\'b. ToLower gives the JavaScript literal false, so the script
            // reads followFeature('<name>',false).
            string script = "followFeature('" + HttpUtility.JavaScriptStringEncode(uniqueName) + "'," + freeroamMode.ToString().ToLower() + ")";
            webradar.ExecuteScriptAsync(script);
        }

        private void ToggleFollowing(bool userActivatedFollow = false)
        {
            // Clearing the last tick error lets the first error of a new session be reported
            // again.
            _lastTickErrorMessage = null;
            // Broadcast stop and GPSR are enabled only while both broadcasting and following. The
            // timer runs only while following.
            btnStopBroadcast.Enabled = _isBroadCasting && btnFollow.Checked;
            btnGPSR.Enabled = _isBroadCasting && btnFollow.Checked;
            btnSpeedometer.Enabled = btnFollow.Checked;
            timer1.Enabled = btnFollow.Checked;
            if (btnFollow.Checked)
            {
                btnShareUrl.Enabled = true;
                // The "already shown" warning flags are reset so each warning can show once per
                // follow session.
                _shownRailDriverNotStarted = false;
                _shownTSWMissingApi = false;
                _shownTSWMissingDriveableActor = false;
                _totalDistanceTravelled = 0;
                timer1.Interval = _settings.RefreshRate;
                timer1.Enabled = true;
                btnFollow.Hint = "Stop following the player train";
                // A new collection is created per session and shared by the chart and the route
                // grid, so both start empty.
                _locations = new ObservableCollection<Location>();
                _rideChartControl.SetupCharts(_locations);
                _initialZoomed = false;
                gridControl1.DataSource = _locations;
                DialogResult broadCastResult = DialogResult.None;
                // The dialog opens only for a user click, when the setting is anything other than
                // false and no broadcast is running.
                if (userActivatedFollow && _settings.OpenServiceContextAfterFollow != false && !IsBroadCasting)
                {
                    // The timer is paused while the modal dialog is open. The finally block
                    // restores it to the follow state even if the dialog throws.
                    timer1.Enabled = false;
                    try
                    {
                        OpenBroadcastInfoForm(RealDriveRegion.None, true, out broadCastResult, false);
                    }
                    finally
                    {
                        timer1.Enabled = btnFollow.Checked;
                    }
                }

                // RadarFirst always auto-broadcasts. Classic mode follows the AutoBroadCast
                // setting.
                bool shouldAutoBroadcast = UIMode == UIMode.Classic ? _settings.AutoBroadCast : true;
                if (shouldAutoBroadcast)
                {
                    if (BroadCastInfo == null)
                    {
                        BroadCastInfo = GetDefaultBroadCastInfo();
                    }
                    // OK and Abort from the dialog skip StartBroadCast here. Any other result
                    // starts it, including None when the dialog was not shown.
                    switch (broadCastResult)
                    {
                        case DialogResult.OK:
                            break;
                        case DialogResult.Abort:
                            break;
                        default:
                            StartBroadCast();
                            break;
                    }

                    //just in case we needed this to trigger a follow automatically (Radar first we just follow it)
                    FollowPlayer();
                }
            }
            else
            {
                // Stopping ends broadcasting, resets the simulator to Unknown and reloads the
                // radar to clear its trains.
                btnShareUrl.Enabled = false;
                timer1.Enabled = false;
                btnFollow.Hint = "Start following the player train";
                chkQuickPOI.Checked = false;
                txtStatusBar.Caption = DefaultStatusText;
                chkQuickPOI.Checked = false;
                StopBroadCast(true);
                SetActiveSimulatorOptions(SimulatorType.Unknown);
                LoadRadar();//clear the trains
            }
            // POI and route-offset controls are usable only while following, in both branches.
            btnAddPOI.Enabled = btnFollow.Checked;
            chkQuickPOI.Enabled = btnFollow.Checked;
            btnSetRouteOffset.Enabled = btnFollow.Checked;
            btnClearRouteOffset.Enabled = btnFollow.Checked;
            btnSaveRouteOffset.Enabled = btnFollow.Checked;
            btnLoadRouteOffset.Enabled = btnFollow.Checked;
            chkAccuracyCircle.Enabled = btnFollow.Checked;
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The About dialog is modal and copies this form's TopMost so it does not open behind
            // the form.
            using (var f = new AboutForm())
            {
                f.TopMost = this.TopMost;
                f.ShowDialog();
            }
        }

        private void dpnlLocations_Click(object sender, EventArgs e)
        {

        }

        #endregion

        private void btnAddPOI_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddPOIWithDialog();
        }

        private VectorItemsLayer GetPOILayer()
        {
            // The POI layer is found by the numeric value of MapType.POIMap used as a layer index.
            // Its storage is created on first use, so callers can cast Data to MapItemStorage.
            var layer = mapControl1.Layers[Convert.ToInt32(MapType.POIMap)] as VectorItemsLayer;
            if (layer.Data == null)
            {
                layer.Data = new MapItemStorage();
            }
            return layer;
        }

        private string GetTimeStampStart()
        {
            //the time stamp of the first poi, used to calculate the timefromstart when adding pois alone or with quick option
            string startTime = "00:00:00";
            // Falls back to "00:00:00" when there are no POIs or the first POI has no timestamp.
            if (_POIS.Count > 0 && !string.IsNullOrEmpty(_POIS.First().TimeStamp))
            {
                startTime = _POIS.First().TimeStamp;
            }
            return startTime;
        }

        /// <summary>
        /// Stores the POI in _POIS, refreshes the grid, then adds its callout to the POI layer.
        /// When a route offset is set, only the map point is shifted, by its two components passed
        /// in the order Item2 then Item1. The POI keeps the unshifted coordinates.
        /// </summary>
        private void AddPOI(Location location, POI poi)
        {
            //add the poi to the map, list etc
            var poiLayer = GetPOILayer();
            var geoPoint = new GeoPoint(latitude: location.Lat, longitude: location.Long);
            if (_routeOffsetXY != null)
            {
                geoPoint = geoPoint.Offset(_routeOffsetXY.Item2, _routeOffsetXY.Item1) as GeoPoint;
            }
            _POIS.Add(poi);
            gridControlPOIS.RefreshDataSource();
            var callOut = CreateCallOut(geoPoint, poi);
            ((poiLayer.Data as MapItemStorage).Items).Add(callOut);
        }

        /// <summary>
        /// Takes the current location and asks the user for POI details. It adds nothing unless the
        /// dialog returns OK, because poi stays null otherwise.
        /// </summary>
        private void AddPOIWithDialog()
        {
            VectorItemsLayer poiLayer = GetPOILayer();
            Location location = GetCurrentLocation();
            var geoPoint = new GeoPoint(location.Lat, location.Long);
            POI poi = null;
            using (var form = new AddPOIDialog())
            {
                form.TopMost = this.TopMost;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    poi = form.GetPOI();
                    poi.Lat = location.Lat;
                    poi.Long = location.Long;
                    poi.TimeStamp = location.TimeStamp;
                    // Elapsed time is measured from the first POI's timestamp. For the very first
                    // POI the base is "00:00:00".
                    poi.TimeFromStart = CommonUtils.GetTimeFromStart(location.TimeStamp, GetTimeStampStart());
                    poi.Id = NextPOIId();
                }
            }

            if (poi != null)
            {
                AddPOI(location, poi);
            }
        }

        private string GetCalloutText(POI poi)
        {
            string description = poi.Description;
            if (poi.POIType == POIType.Announcement && string.IsNullOrEmpty(description))
            {
                // An Announcement POI with no description uses its extra info as the label. Text
                // longer than 21 characters is cut to 20 plus "...", so 25 characters become 23.
                description = poi.ExtraInfo.Length > 21 ? (poi.ExtraInfo.Substring(0, 20) + "...") : poi.ExtraInfo;
            }
            // The timestamp is appended in smaller text, for example
            // "Signal<size=-2>@12:00:05</size>". This relies on the callout's HTML text being
            // enabled.
            return description + "<size=-2>@" + poi.TimeStamp + "</size>";
        }

        private MapCallout CreateCallOut(GeoPoint geoPoint, POI poi)
        {
            var callOut = new MapCallout();
            callOut.AllowHtmlText = true;
            callOut.Location = geoPoint;
            // In the default style the callout carries a text label. In any other style it shows
            // only its image, and details appear in the tooltip.
            if (btnPOIStyleDefault.Checked)
            {
                callOut.Text = GetCalloutText(poi);
            }
            else
            {
                callOut.Text = string.Empty;
            }
            // The image index is the numeric value of the POI type.
            callOut.Image = imageListPOI.Images[Convert.ToInt32(poi.POIType)];
            // These attributes fill the {Id}, {Description}, {Timestamp} and {Elapsed}
            // placeholders of the tooltip pattern. RestylePOIS reads the Id to find the matching
            // POI.
            callOut.Attributes.Add(new MapItemAttribute() { Name = "Id", Type = typeof(int), Value = poi.Id });
            callOut.Attributes.Add(new MapItemAttribute() { Name = "Description", Type = typeof(int), Value = poi.Description });
            callOut.Attributes.Add(new MapItemAttribute() { Name = "Timestamp", Type = typeof(int), Value = poi.TimeStamp });
            callOut.Attributes.Add(new MapItemAttribute() { Name = "Elapsed", Type = typeof(int), Value = poi.TimeFromStart });
            callOut.ToolTipPattern = "{Id}. <b>{Description}</b>\r\n@{Timestamp} elapsed {Elapsed}";
            // Adding any Announcement POI turns announcements on.
            if (poi.POIType == POIType.Announcement)
            {
                AnnouncementsActive = true;
            }
            return callOut;
        }



        /// <summary>
        /// Saves the current POIs as a project named after the chosen file without its extension.
        /// The project holds the same _POIS list, and a failed save shows the error text returned
        /// by the helper.
        /// </summary>
        private void btnSaveProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            FocusMap();
            DecorateFileDialog(saveFileDialog, FileDialogType.Project);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string lastErrorMessage = string.Empty;
                Project project = new Project();
                project.Name = System.IO.Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                project.POIS = _POIS;
                if (!PersistentHelper.SaveObject(saveFileDialog.FileName, project, ref lastErrorMessage))
                {
                    XtraMessageBox.Show("Oops something went wrong\r\n\r\nError:" + lastErrorMessage);
                }
            }
        }

        /// <summary>
        /// Adds a callout to the given layer, or to the POI layer when none is passed.
        /// </summary>
        private void AddCallOut(MapCallout callOut, GeoPoint geoPoint, VectorItemsLayer layer = null)
        {
            if (layer == null)
            {
                layer = GetPOILayer();
            }

            (layer.Data as MapItemStorage).Items.Add(callOut);
        }

        /// <summary>
        /// Rewrites every callout's text after the label style changes. In default style each
        /// callout is matched to its POI through the Id attribute. Callouts with no match, and
        /// every callout in any other style, get empty text. Nothing happens when there are no
        /// POIs.
        /// </summary>
        private void RestylePOIS()
        {
            if (_POIS != null && _POIS.Count > 0)
            {
                bool describeWithLabels = btnPOIStyleDefault.Checked;
                VectorItemsLayer poiLayer = GetPOILayer();
                var callOuts = (poiLayer.Data as MapItemStorage).Items;
                // Each item in the layer is cast to MapCallout, so the POI layer must hold only
                // callouts.
                foreach (MapCallout callOut in callOuts)
                {
                    string description = string.Empty;
                    if (describeWithLabels)
                    {
                        var poiFound = _POIS.Where(n => n.Id == Convert.ToInt32(callOut.Attributes["Id"].Value)).FirstOrDefault();
                        if (poiFound != null)
                        {
                            description = GetCalloutText(poiFound);
                        }
                    }
                    callOut.Text = description;
                }
            }
        }

        /// <summary>
        /// Appends one callout per POI at its stored coordinates and does not clear the layer, so
        /// callers clear it first. CreateCallOut turns announcements on when any loaded POI is an
        /// Announcement.
        /// </summary>
        private void LoadPOIS()
        {
            var layer = GetPOILayer();
            foreach (POI poi in _POIS)
            {
                var geoPoint = new GeoPoint(latitude: poi.Lat, longitude: poi.Long);
                var callOut = CreateCallOut(geoPoint, poi);
                AddCallOut(callOut, geoPoint, layer);
            }
        }

        private void ReadProject(Project project)
        {
            Text = "ThirdRails - " + project.Name;
            // The project's list replaces _POIS, and the old callouts are cleared before
            // rebuilding to avoid duplicates.
            _POIS = project.POIS;
            (GetPOILayer().Data as MapItemStorage).Items.Clear();
            LoadPOIS();
            // With at least one POI, the map centres on the first one at zoom level 8.
            if (_POIS.Count > 0)
            {
                var geoPoint = new GeoPoint(_POIS[0].Lat, _POIS[0].Long);
                mapControl1.SetCenterPoint(geoPoint, true);
                mapControl1.Zoom(8);
            }
            // The grid is rebound because _POIS now refers to a different list object.
            gridControlPOIS.DataSource = _POIS;
        }

        private void DecorateFileDialog(System.Windows.Forms.FileDialog fileDialog, FileDialogType fileDialogType)
        {
            FileHelper.DecorateFileDialog(fileDialog, fileDialogType);
        }

        private void btnOpenProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            DecorateFileDialog(openFileDialog, FileDialogType.Project);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string lastErrorMessage = string.Empty;
                Project project = PersistentHelper.OpenObject(openFileDialog.FileName, ref lastErrorMessage) as Project;
                // A null result, from a failed read or an object that is not a Project, shows the
                // error and keeps the current POIs.
                if (project == null)
                {
                    XtraMessageBox.Show("Oops something went wrong\r\n\r\nError:" + lastErrorMessage);
                    return;
                }
                ReadProject(project);
                FocusMap();

                // The automatic announcement state is checked again after loading, since the
                // loaded POIs may include Announcement types.
                CheckAutomaticAnnouncementState();// make sure we change the state as necessary
            }
        }

        private void btnSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenSettingsForm(SettingsTab.General);
        }

        private void OpenSettingsForm(SettingsTab openTab = SettingsTab.General)
        {
            // Reloading first picks up values written since startup, and the form edits this same
            // _settings instance.
            _settings.Reload(); //reload as we may want to edit whilst the radar is operating
            
            using (var f = new SettingsForm(_settings, openTab))
            {
                f.TopMost = this.TopMost;
                f.ShowDialog();
            }
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }


        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            FocusMap();
            // Previews the route grid when it or its panel has focus, the POI grid when it or its
            // panel has focus, and the map otherwise.
            if (gridControl1.Focused || dpnlRoutePath.Focused)
            {
                gridControl1.ShowPrintPreview();
            }
            else if (gridControlPOIS.Focused || dpnlPOI.Focused)
            {
                gridControlPOIS.ShowPrintPreview();
            }
            else
            {
                mapControl1.ShowPrintPreview();
            }
            // Copies this form's TopMost onto whichever form is active after the preview is shown.
            Form.ActiveForm.TopMost = this.TopMost;
        }

        private void barCheckItem1_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The map navigation panel is shown only while the map controls item is checked.
            mapControl1.NavigationPanelOptions.Visible = btnMapControls.Checked;
        }

        private void ReadFormSettings()
        {
            string iniPath = FileHelper.GetTRMIniFilePath();
            if (File.Exists(iniPath))
            {
                // INI flags are stored as "1" or "0". Tabs also count as shown when the value is
                // empty, while top-most and map controls need "1".
                IniFile configFile = new IniFile(iniPath);
                string topMost = configFile.IniReadValue(Constants.FORMSECTION, Constants.FORMKEYTOPMOST);
                btnTopMost.Checked = topMost == "1" ? true : false;
                string showMapControls = configFile.IniReadValue(Constants.FORMSECTION, Constants.FORMKEYMAPCONTROL);
                btnMapControls.Checked = showMapControls == "1" ? true : false;
                string showTabs = configFile.IniReadValue(Constants.FORMSECTION, Constants.FORMSHOWTABS);
                btnTabPages.Checked = showTabs == "1" || showTabs == "" ? true : false;
                var lastUsedMap = configFile.IniReadValue(Constants.FORMSECTION, Constants.FORMLASTUSEDMAP);
                // The last used map is replaced only by a non-empty saved value, so the existing
                // default survives a missing key.
                if (!string.IsNullOrEmpty(lastUsedMap))
                {
                    _currentMapTypeSetting = lastUsedMap;
                }
            }
            // Bar and dock layouts are restored only when their XML files exist.
            string barManagerPath = FileHelper.GetBarManagerSettingFilePath();
            if (File.Exists(barManagerPath))
            {
                barManager.RestoreLayoutFromXml(barManagerPath);
            }
            string dockManagerPath = FileHelper.GetDockManagerSettingFilePath();
            if (File.Exists(dockManagerPath))
            {
                dockManager1.RestoreLayoutFromXml(dockManagerPath);
            }
        }

        private void WriteFormSettings()
        {
            IniFile configFile = new IniFile(FileHelper.GetTRMIniFilePath());
            // In full screen the checks and layouts are not saved, so the stored values keep the
            // normal window's state.
            if (!_inFullScreen)
            {
                configFile.IniWriteValue(Constants.FORMSECTION, Constants.FORMKEYMAPCONTROL, btnMapControls.Checked ? "1" : "0");
                configFile.IniWriteValue(Constants.FORMSECTION, Constants.FORMKEYTOPMOST, btnTopMost.Checked ? "1" : "0");
                configFile.IniWriteValue(Constants.FORMSECTION, Constants.FORMSHOWTABS, btnTabPages.Checked ? "1" : "0");
                barManager.SaveLayoutToXml(FileHelper.GetBarManagerSettingFilePath());
                dockManager1.SaveLayoutToXml(FileHelper.GetDockManagerSettingFilePath());
            }
            // The last used map is written in every case, full screen included.
            configFile.IniWriteValue(Constants.FORMSECTION, Constants.FORMLASTUSEDMAP, _currentMapTypeSetting);
        }
    }
}
