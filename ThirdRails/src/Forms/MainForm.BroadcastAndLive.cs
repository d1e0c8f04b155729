/*
 * Drives the broadcast lifecycle of the main window, along with menu layout upgrades and the
 * new-version check. OpenBroadcastInfoForm collects the ride details in a dialog and, depending on
 * the dialog result, calls StartBroadCast, StopBroadCast or only refreshes the caption.
 * StopBroadCast closes the live and HUD windows, offers Log to save the ride to the local logbook
 * and optionally publish it, then wipes the ride fields with ResetBroadcastInfo. Several members
 * share state: BroadCastInfo, IsBroadCasting, StartTimeBroadCast, the liveForm and _hudForm
 * windows, and the weather story held by _zeusRuntimeBridge. The live window raises announcement
 * events, which are kept briefly in AnnouncementHolder and spoken through either a TTS engine or
 * an Azure-backed voice.
 */
using CefSharp;
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Drawing;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRailsLogbook.Classes;
using ThirdRailsLogbook.Helpers;
using WindowScrape.Types;
using ThirdRails;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using ThirdRailsCore.Models;
using BraneBex.Model;
using PellaNix.Classes;

namespace ThirdRails.Forms
{
    public partial class MainForm : DevExpress.XtraBars.ToolbarForm.ToolbarForm
    {
        #region Menu handlers

        /// <summary>
        /// LayoutUpgrade: used when new menus are added to the new version. Here the menus will take their position as they were default positioned in their update.
        /// The versionNumber is the current layout version; it is compared with the version stored in the settings file.
        /// </summary>
        void barManager_LayoutUpgrade(object sender, DevExpress.Utils.LayoutUpgradeEventArgs e)
        {
            // The current layout version is compared with the version stored with the saved
            // layout. Only the branch matching the current version runs. The previous version
            // serves only to detect that the two differ. For example, with a stored "12" and a
            // current "13", only btnExtra and btnTracking go back to their default positions.
            string versionNumber = barManager.OptionsLayout.LayoutVersion;
            if (e.PreviousVersion != versionNumber)
            {
                // Versions without a branch here, such as "16", reset nothing. Each Reset restores
                // one bar or item to its designer default, so a user's customization of that
                // element is lost.
                if (versionNumber == "1")
                {
                    barFollow.Reset();
                    btnHelp.Reset();
                }
                else if (versionNumber == "2")
                {
                    barFollow.Reset();
                }
                else if (versionNumber == "3")
                {
                    barFollow.Reset();
                    btnView.Reset();
                    barSubItem1.Reset();
                }
                else if (versionNumber == "4")
                {
                    bar2.Reset();
                }
                else if (versionNumber == "5")
                {
                    bar3.Reset();
                }
                else if (versionNumber == "6" || versionNumber == "7")
                {
                    btnView.Reset();
                    btnExtra.Reset();
                    bar2.Reset();
                }
                else if (versionNumber == "8")
                {
                    bar2.Reset();
                    btnExtra.Reset();
                }
                else if (versionNumber == "9")
                {
                    btnFile.Reset();
                }
                else if (versionNumber == "10")
                {
                    btnFile.Reset();
                    btnHelp.Reset();
                }
                else if (versionNumber == "11" || versionNumber == "12")
                {
                    barFollow.Reset();
                    bar2.Reset();
                }
                else if (versionNumber == "13")
                {
                    btnExtra.Reset();
                    btnTracking.Reset();
                }
                else if (versionNumber == "14" || versionNumber == "15" || versionNumber == "17")
                {
                    barFollow.Reset();
                    barSubItem6.Reset();
                    bar2.Reset();
                }
                else if (versionNumber == "18")
                {
                    barFollow.Reset();
                }
                else if (versionNumber == "19")
                {
                    barFollow.Reset();
                    btnExtra.Reset();
                    btnView.Reset();
                }
                else if (versionNumber == "20")
                {
                    btnExtra.Reset();
                }
                else if (versionNumber == "21")
                {
                    btnHelp.Reset();
                }
                else if (versionNumber == "22")
                {
                    btnHelp.Reset();
                }
                else if (versionNumber == "23")
                {
                    bar3.Reset();
                }
                else if (versionNumber == "24")
                {
                    barFollow.Reset();
                }
                else if (versionNumber == "X")
                {
                    bar2.Reset();
                    bar3.Reset();
                    barFollow.Reset();
                }
                else if (versionNumber == "X.7")
                {
                    btnExtra.Reset();
                }
            }
        }

        #endregion

        #region New version check
        /// <summary>
        /// Returns the body of the service status endpoint. If the download throws, the initial
        /// "OK" is returned, so an unreachable status endpoint does not block opening the broadcast
        /// dialog.
        /// </summary>
        string GetServiceStatus()
        {
            string result = "OK";
            using (WebClient client = new WebClient ())
            {
                try
                {
                    result = client.DownloadString(Constants.ServiceStatusUrl);

                }
                catch (Exception)
                {
                }
            }
            return result;
        }
        /// <summary>
        /// Wraps AppHelper.CheckNewVersion and copies the version it found into the caller's ref
        /// variable, even when no newer version exists. An error text is shown only when
        /// showErrorMessage is true. The returned flag comes straight from the helper.
        /// </summary>
        bool CheckNewVersion(ref string availableWebVersion, bool showErrorMessage = true)
        {
            string availableVersion = string.Empty;
            string error = string.Empty;
            bool isAvailable = AppHelper.CheckNewVersion(ref availableVersion, ref error);
            availableWebVersion = availableVersion;

            if (!string.IsNullOrEmpty(error) && showErrorMessage)
            {
                XtraMessageBox.Show(error, "TRM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return isAvailable;
        }
        void NotifyNewVersionAvailable(string newVersion)
        {
            // Answering Yes hands the product URL to Process.Start, which opens it with the
            // system's default handler. Answering No does nothing.
            if (XtraMessageBox.Show("There is a new version of TRM available! (Version " + newVersion + ")\n\r\n\rWould you like to download the new version now?", "TRM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // download TR
                System.Diagnostics.Process.Start(Constants.TRMProductUrl);
            }
        }
        #endregion

        private void btnCheckNewVersion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string version = string.Empty;
            // When no newer version is reported, the up-to-date message is shown. This includes
            // the case where the check failed and its error was already displayed.
            if (CheckNewVersion(ref version))
            {
                NotifyNewVersionAvailable(version);
            }
            else
            {
                XtraMessageBox.Show("Your version of TRM (" + CommonUtils.ProductVersion + ") is up to date!", "TRM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// This is async void, so StartBroadCast does not wait for the upload to finish. Nothing is
        /// sent when the POI list is null or empty. Otherwise the whole list is serialized to one
        /// JSON string and posted under the broadcast view id.
        /// </summary>
        private async void UploadPOIs()
        {
            if (_POIS != null && _POIS.Count > 0)
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                string poisJson = js.Serialize(_POIS);

                string viewId = GetBroadCastViewId();
                await PostPOISToApi(viewId, poisJson);
            }
        }

        private async Task PostPOISToApi(string viewId, string pois)
        {
            // The POIs travel as an already-serialized JSON string inside the model, next to the
            // view id.
            PoisModel poisModel = new PoisModel()
            {
                ID = viewId,
                Pois = pois
            };

            await RadarDataService.PostPOISAsync(poisModel);
        }

        #region Broadcast

        private void barButtonItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenBroadcastInfoForm();
        }

        private void txtGroupTag_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        ThirdRailsCore.Classes.BroadCastInfo _broadCastInfo = null;
        /// <summary>
        /// Assigning a non-null value runs BroadCastExtraInfo. Assigning null only clears the
        /// field. The dialog write-back in OpenBroadcastInfoForm goes through this setter, so
        /// BroadCastExtraInfo runs after every dialog close that leaves an info object.
        /// </summary>
        public ThirdRailsCore.Classes.BroadCastInfo BroadCastInfo 
        { 
            get { return _broadCastInfo; } 
            set 
            { 
                _broadCastInfo = value;
                if (_broadCastInfo != null)
                {
                    BroadCastExtraInfo();
                }
            } 
        }
        private void btnBroadCastEx_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenBroadcastInfoForm();
        }

        /// <summary>
        /// Used the first time the dialog opens, while no BroadCastInfo exists yet. Names and Steam
        /// id come from settings, and the speed unit and locomotive come from the current defaults.
        /// </summary>
        ThirdRailsCore.Classes.BroadCastInfo GetDefaultBroadCastInfo()
        {
            return new ThirdRailsCore.Classes.BroadCastInfo()
            {
                TagName = _settings.ThirdRailsName,
                PersonalName = _settings.PersonalName,
                SteamId = _settings.SteamId,
                SpeedIn = GetDefaultSpeedUnit(),
                RollingStock = GetLocoName()
            };
        }

        private void RefreshWeatherEntryAvailability()
        {
            // The weather entry is available when there is no broadcast info at all or the info
            // carries no weather story. The result is pushed to whichever of the live and HUD
            // windows currently exist.
            bool weatherAvailable = BroadCastInfo?.WeatherStory == null;
            liveForm?.SetWeatherEntryAvailability(weatherAvailable);
            _hudForm?.SetWeatherEntryAvailability(weatherAvailable);
        }

        /// <summary>
        /// Convenience overload for menu and live-window callers. It never marks the call as opened
        /// from Follow and discards the dialog result.
        /// </summary>
        bool OpenBroadcastInfoForm(RealDriveRegion realDriveRegion = RealDriveRegion.None, bool showWeather = false)
        {
            return OpenBroadcastInfoForm(realDriveRegion, false, out _, showWeather);
        }

        /// <summary>
        /// Returns true only when the dialog ended with OK and a broadcast was started.
        /// contextResult reports the raw dialog result, or None when the service check failed
        /// before any dialog was shown.
        /// </summary>
        bool OpenBroadcastInfoForm(RealDriveRegion realDriveRegion, bool openedFromFollow, out DialogResult contextResult, bool showWeather = false)
        {
            contextResult = DialogResult.None;

            Cursor = Cursors.WaitCursor;
            bool startedBroadcast = false;
            try
            {
                string serviceStatus = "OK";
                // RouteX sessions skip the remote status call and keep the initial "OK".
                if (realDriveRegion != RealDriveRegion.RouteX)
                    serviceStatus = GetServiceStatus();

                // The comparison ignores case. An attached debugger bypasses the check, so the
                // dialog opens regardless of the reported status.
                if (serviceStatus.ToUpper() == "OK" || Debugger.IsAttached == true)
                {
                    // The dialog is told whether a broadcast is running, whether Follow is on
                    // (unless this call came from Follow itself), the region, and whether a
                    // weather story is already prepared or waiting for its season.
                    using (BroadcastInfoForm frmInfo = new BroadcastInfoForm(IsBroadCasting, this.btnFollow.Checked && !openedFromFollow, realDriveRegion, _zeusRuntimeBridge.IsPrepared || _zeusRuntimeBridge.IsWaitingForSeason))
                    {
                        frmInfo.OpenServiceContextAfterFollow = _settings.OpenServiceContextAfterFollow;
                        frmInfo.OpenedAutomaticallyFromFollow = openedFromFollow;
                        frmInfo.TopMost = this.TopMost;
                        if (realDriveRegion == RealDriveRegion.RouteX)
                            frmInfo.RouteXModel = _pendingRouteXBriefing;
                        if (BroadCastInfo == null)
                        {
                            // Default
                            ThirdRailsCore.Classes.BroadCastInfo broadCastInfo = GetDefaultBroadCastInfo();

                            frmInfo.BroadCastInfo = broadCastInfo;
                        }
                        else
                        {
                            // An existing info object is reused, and only its rolling stock is
                            // refreshed from the current locomotive before editing.
                            BroadCastInfo.RollingStock = GetLocoName();
                            frmInfo.BroadCastInfo = BroadCastInfo;
                        }
                        frmInfo.BroadCastUrl(BroadCastUrl);
                        if (showWeather)
                        {
                            frmInfo.ShowWeatherTab();
                        }
                        DialogResult dialogResult = frmInfo.ShowDialog();
                        contextResult = dialogResult;
                        // The Follow preference is written to the settings file only the first
                        // time, while settings have no value and the dialog produced one. Later
                        // dialog changes are not persisted here.
                        if (!_settings.OpenServiceContextAfterFollow.HasValue && frmInfo.OpenServiceContextAfterFollow.HasValue)
                        {
                            _settings.OpenServiceContextAfterFollow = frmInfo.OpenServiceContextAfterFollow;
                            _settings.WriteSettings();
                        }
                        // Written back whatever the dialog result was, including Cancel and Abort,
                        // so edits survive a cancelled dialog.
                        BroadCastInfo = frmInfo.BroadCastInfo;
                        if (dialogResult == DialogResult.OK)
                        {
                            WeatherStory selectedWeatherStory = null;
                            // If the user asked for forecasted weather but no story could be
                            // built, the error is shown and the broadcast still starts without
                            // weather.
                            if (frmInfo.UseWeatherStory && !frmInfo.TryCreateWeatherStory(out selectedWeatherStory, out string weatherStoryError))
                            {
                                XtraMessageBox.Show(weatherStoryError + Environment.NewLine + Environment.NewLine + "The service will start without Forecasted Weather.", "Forecasted Weather");
                                selectedWeatherStory = null;
                            }

                            StartBroadCast();
                            if (selectedWeatherStory != null)
                            {
                                // The weather story is prepared only after StartBroadCast has
                                // marked the broadcast as running.
                                _zeusRuntimeBridge.Prepare(selectedWeatherStory);
                            }
                            startedBroadcast = true;
                        }
                        else if (dialogResult == DialogResult.Abort)
                        {
                            // Abort stops a running broadcast and offers to log the ride.
                            StopBroadCast(true);
                        }
                        else if (dialogResult == DialogResult.Cancel)
                        {
                            // Cancel starts nothing. It refreshes the caption and, while Follow is
                            // on and no weather story is prepared or waiting, prepares a draft
                            // story from the dialog's weather choices.
                            UpdateBroadcastInfo();

                            if (btnFollow.Checked && !_zeusRuntimeBridge.IsPrepared && !_zeusRuntimeBridge.IsWaitingForSeason && frmInfo.UseWeatherStory)
                            {
                                if (frmInfo.TryCreateWeatherStory(out WeatherStory draftWeatherStory, out string weatherStoryError))
                                {
                                    _zeusRuntimeBridge.Prepare(draftWeatherStory);
                                }
                                else
                                {
                                    XtraMessageBox.Show(weatherStoryError, "Forecasted Weather");
                                }
                            }
                        }
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Service at this moment not available, please try again later.  \r\\r\nStatus: " + serviceStatus, "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                // Runs even when the service check failed or the dialog threw. It clears the
                // one-shot RouteX briefing, re-evaluates the weather entry and restores the
                // cursor.
                if (realDriveRegion == RealDriveRegion.RouteX)
                    _pendingRouteXBriefing = null;
                RefreshWeatherEntryAvailability();
                Cursor = Cursors.Default;
            }
            return startedBroadcast;
        }
        /// <summary>
        /// Builds the toolbar caption from the tag name plus the first live timetable row's
        /// departure. For example, tag "Express" with a first departure of "10:15" gives "Express
        /// Depart: 10:15". When broadcasting but BroadCastInfo is null, the caption and its
        /// visibility stay unchanged.
        /// </summary>
        private void UpdateBroadcastInfo()
        {
            if (IsBroadCasting)
            {
                if (BroadCastInfo != null)
                {
                    txtBroadCastInfo.Caption = BroadCastInfo.TagName;
                    if (BroadCastInfo.LiveTimeTable != null && BroadCastInfo.LiveTimeTable.Count > 0)
                    {
                        txtBroadCastInfo.Caption += " Depart: " + BroadCastInfo.LiveTimeTable.First().Departure;
                    }
                    txtBroadCastInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
            else
            {
                txtBroadCastInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// The POI upload is started but not awaited. The map and server positions are cleared
        /// before the flag is set. StartTimeBroadCast becomes the start time of the activity that
        /// Log later records.
        /// </summary>
        private void StartBroadCast()
        {
            UploadPOIs();
            ClearMap();
            this.chkSuspendLineRender.Checked = _settings.SuspendDrawingPathDuringBroadcast;
            ClearServerPositions();

            IsBroadCasting = true;

            StartTimeBroadCast = DateTime.Now;
        }
        /// <summary>
        /// Logs the ride to a log file
        /// </summary>
        /// <param name="broadCastInfo"></param>
        void Log(ThirdRailsCore.Classes.BroadCastInfo broadCastInfo, bool canStopBroadcast = false)
        {
            // Captures the weather story that is current at the time of the call. StopBroadCast
            // uses the other overload so that it can pass a snapshot taken before the bridge is
            // reset.
            Log(broadCastInfo, canStopBroadcast, _zeusRuntimeBridge.GetCurrentState()?.Story);
        }

        /// <summary>
        /// The logging dialog appears only when location history exists and the last recorded
        /// distance exceeds 2. Shorter or empty rides return silently.
        /// </summary>
        void Log(ThirdRailsCore.Classes.BroadCastInfo broadCastInfo, bool canStopBroadcast, WeatherStory weatherStorySnapshot)
        {
            if (_locations != null && _locations.Count > 0)
            {
                double distance = _locations.Last().Distance;
                if (distance > 2)
                {
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        // _logFormActive keeps a second logging dialog from opening while one is
                        // showing. The early return still passes through the outer finally, which
                        // restores the cursor.
                        if (_logFormActive)
                            return;
                        _logFormActive = true;
                        try
                        {
                            using (LogDialog frmLog = new LogDialog(distance, broadCastInfo, _locations, canStopBroadcast))
                            {
                                frmLog.TopMost = this.TopMost;
                                if (frmLog.ShowDialog() == DialogResult.OK)
                                {
                                    // "UNKNOWN LOCO" is the placeholder that ResetBroadcastInfo
                                    // writes. It is replaced with the current locomotive name at
                                    // save time.
                                    if (broadCastInfo.RollingStock.ToUpper() == "UNKNOWN LOCO")
                                        broadCastInfo.RollingStock = GetLocoName();
                                    // The activity is built from a copy of the location list, then
                                    // filled in from the dialog, and gets a new 32-hex-digit GUID
                                    // ("N" format) as its identity.
                                    Activity activity = ActivityHelper.CreateActivity(broadCastInfo, _locations.ToList());
                                    activity.WeatherStory = weatherStorySnapshot;
                                    activity.Guid = Guid.NewGuid().ToString("N");
                                    activity.ActivityType = frmLog.ActivityType;
                                    activity.Country = frmLog.Country;
                                    activity.Route = frmLog.Route;
                                    activity.Scenario = frmLog.Scenario;
                                    activity.ScenarioSource = frmLog.Source;
                                    activity.Origin = frmLog.Origin;
                                    activity.Destination = frmLog.Destination;
                                    activity.Stock = frmLog.StockInfo;
                                    activity.TOC = frmLog.TOC;
                                    activity.Note = frmLog.Note;
                                    // An activity the user chose not to publish is flagged for
                                    // later republishing from the logbook.
                                    activity.Republish = !frmLog.Publish;
                                    activity.Version = 1;

                                    activity.StartDateTime = this.StartTimeBroadCast;
                                    activity.EndDateTime = DateTime.Now;

                                    // The activity is always stored locally first. Publishing
                                    // happens afterwards, so a failed post still leaves the ride
                                    // in the local logbook.
                                    LocalLogbook local = new LocalLogbook(FileHelper.GetLocalLogbookFileName());
                                    local.AddActivity(activity);

                                    if (frmLog.Publish)
                                    {
                                        string whistleBoardData = string.Empty;
                                        txtStatusBar.Caption = "Posting ride to feed...";
                                        try
                                        {
                                        // On failure, the server response is shown, Republish is
                                        // set, and the local copy is updated so the ride can be
                                        // posted later.
                                        if (FeedHelper.PostActivityToFeed(activity, ref whistleBoardData) == false)
                                        {
                                            XtraMessageBox.Show("Publishing failed.\r\n\r\nServer response:\r\n" + whistleBoardData + "\r\n\r\nPlease try later via Logbook", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            activity.Republish = true;
                                            local.Update(activity);
                                        }
                                        else
                                        {
                                            // The feed URL gets the activity GUID appended as a
                                            // query parameter. It loads in the WhistleBoard tab
                                            // only in Classic mode with tab headers not forced on.
                                            // Otherwise an alert is shown.
                                            string url = Constants.TRMFeedUrl + "&GUID=" + activity.Guid;
                                            if (UIMode == UIMode.Classic && this.pageControl.ShowTabHeader != DevExpress.Utils.DefaultBoolean.True)
                                            {
                                                pageControl.SelectedTabPage = this.tabWhistleBoard;
                                                this.webwhistleboard.Load(url);
                                            }
                                            else
                                            {
                                                AlertHelper.ShowWhistleBoardPublished(this.alertControl, url, this);
                                            }
                                        }
                                        }
                                        finally
                                        {
                                            // Restores the default status text whether posting
                                            // succeeded, failed or threw.
                                            txtStatusBar.Caption = DefaultStatusText;
                                        }
                                    }
                                    // Resetting the start time makes a later log of the same
                                    // broadcast begin where this one ended.
                                    this.StartTimeBroadCast = DateTime.Now;
                                }
                                // A stop request ends the broadcast without logging again.
                                // StopBroadCast(false) also does nothing when called from
                                // StopBroadCast itself, because IsBroadCasting is already false by
                                // then.
                                if (frmLog.StopRequested)
                                {
                                    StopBroadCast(false);
                                }
                            }
                        }
                        finally
                        {
                            _logFormActive = false;
                        }
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless a broadcast is running. The weather story is snapshotted only when
        /// the ride will be logged.
        /// </summary>
        private void StopBroadCast(bool logRide = true)
        {

            if (IsBroadCasting)
            {
                // The snapshot is taken before the Zeus bridge is reset, so the logged activity
                // still gets the story that was active during the ride.
                WeatherStory weatherStorySnapshot = logRide ? _zeusRuntimeBridge.GetCurrentState()?.Story : null;
                if (_zeusRuntimeBridge.IsPrepared || _zeusRuntimeBridge.IsWaitingForSeason)
                {
                    _zeusRuntimeBridge.Reset();
                    liveForm?.UpdateZeusState(null);
                    _hudForm?.UpdateZeusState(null);
                    RefreshWeatherEntryAvailability();
                }
                // The live window is closed and dropped here, so the next OpenHUD builds a fresh
                // one.
                if (liveForm != null)
                {
                    liveForm.Close();
                    liveForm = null;
                }
                CloseHUD();
                timer1.Interval = _settings.RefreshRate; // back to default refreshrate
                // Cleared before Log, so a stop requested from the logging dialog does not
                // re-enter this method's body.
                IsBroadCasting = false;
                if (logRide)
                {
                    Log(BroadCastInfo, false, weatherStorySnapshot);
                }
                _rideChartControl.Clear();
                // Runs after Log, because Log reads the ride fields that this reset wipes.
                ResetBroadcastInfo();

                // When path drawing was suspended for the broadcast, the full line is redrawn from
                // the stored locations.
                if (this._settings.SuspendDrawingPathDuringBroadcast)
                {
                    RedrawLineFromLocations();
                }                
            }            
        }

        /// <summary>
        /// Keeps the same BroadCastInfo instance but empties every ride-specific field. Names are
        /// restored from settings, rolling stock is set to the "UNKNOWN LOCO" placeholder, and the
        /// driving type returns to Standard. BroadCastExtraInfo is called directly because the
        /// property setter is not used here.
        /// </summary>
        private void ResetBroadcastInfo()
        {
            if (BroadCastInfo != null)
            {
                BroadCastInfo.PersonalName = _settings.PersonalName;
                BroadCastInfo.TagName = _settings.ThirdRailsName;
                BroadCastInfo.TrainNumber = string.Empty;
                BroadCastInfo.Origin = string.Empty;
                BroadCastInfo.Destination = string.Empty;
                BroadCastInfo.StockInfo = string.Empty;
                BroadCastInfo.RollingStock = "UNKNOWN LOCO";
                BroadCastInfo.TOC = string.Empty;
                BroadCastInfo.Tag = string.Empty;
                BroadCastInfo.TimeTableFilePath = string.Empty;
                BroadCastInfo.LiveTimeTable = null;
                BroadCastInfo.LiveServiceId = null;
                BroadCastInfo.RealDriveType = ThirdRailsCore.Enums.RealDriveType.Standard;
                BroadCastInfo.RouteAndScenario = string.Empty;
                BroadCastInfo.IsScenarioFromTS = false;
                BroadCastInfo.WeatherStory = null;
                BroadCastExtraInfo();
            }
        }
        #endregion

        #region Announcement        
        ThirdRailsCore.Classes.SpeechSettings _speechSettings = null;
        /// <summary>
        /// Created lazily with default settings on first read. The live window can replace it
        /// through LiveForm_OnSpeechSettingsChanged.
        /// </summary>
        ThirdRailsCore.Classes.SpeechSettings SpeechSettings 
        { 
            get 
            {
                if (_speechSettings == null)
                {
                    _speechSettings = ThirdRailsCore.Classes.SpeechSettings.CreateDefaultSetting();
                }
                return _speechSettings; 
            } 
            set { _speechSettings = value; } 
        }
        
        /// <summary>
        /// Detaches the two HUD handlers before closing, then clears the field so a later OpenHUD
        /// or StopBroadCast sees no HUD.
        /// </summary>
        private void CloseHUD()
        {
            if (_hudForm != null)
            {
                _hudForm.OnServiceAnnouncement -= LiveForm_OnAnnouncement;
                _hudForm.OnShowLiveBrowser -= LiveForm_OnShowLiveBrowser;
                _hudForm.Close();
                _hudForm = null;
            }
        }

        /// <summary>
        /// With a timetable, the live window replaces the simple HUD. Without one, StartSimpleHUD
        /// is used. An existing live window is shown and maximized instead of being rebuilt.
        /// </summary>
        private void OpenHUD()
        {
            if (_broadCastInfo.HasAnyTimetable)
            {
                if (_hudForm != null)
                {
                    CloseHUD();
                }
                if (liveForm == null)
                {
                    // new HUD window - hide to taskbar
                    this.liveForm = new ThirdRailsLiveForm(_settings.HideHudConfigPanel);
                    this.liveForm.SpeechSettings = SpeechSettings;
                    this.liveForm.AutoFocusTSBoundsLeft = _settings.AutoFocusTSBoundsLeft;
                    this.liveForm.AutoFocusTS = _settings.AutoFocusTS;
                    // A saved timetable file, if one can be read and is non-empty, overrides the
                    // in-memory timetable and forces Standard driving. Read errors leave the
                    // current timetable in place.
                    if (!string.IsNullOrEmpty(_broadCastInfo.TimeTableFilePath))
                    {
                        string error = null;
                        List<TimeTableRow> list = new List<TimeTableRow>();
                        try
                        {
                            list = PersistentHelper.OpenObject(_broadCastInfo.TimeTableFilePath, ref error) as List<TimeTableRow>;
                        }
                        catch
                        {
                            // something wrong, proceed with normal loading
                        }
                        if (list != null && list.Count > 0)
                        {
                            _broadCastInfo.LiveTimeTable = list;
                            _broadCastInfo.RealDriveType = RealDriveType.Standard;
                        }
                    }
                    this.liveForm.TimeTableFilePath = _broadCastInfo.TimeTableFilePath;
                    this.liveForm.ViewId = _settings.ThirdRailsId;
                    // Event handlers are attached before the window is shown, so early
                    // announcements and timetable loads reach this form.
                    this.liveForm.OnAnnouncement += LiveForm_OnAnnouncement;
                    this.liveForm.OnSpeechSettingsChanged += LiveForm_OnSpeechSettingsChanged;
                    this.liveForm.OnJustInTimetableLoaded += LiveForm_OnJustInTimetableLoaded;
                    this.liveForm.OnRealTimeToggle += LiveForm_OnRealTimeToggle;
                    this.liveForm.OnEditBroadcastData += LiveForm_OnEditBroadcastData;
                    this.liveForm.HoldWeatherRequested += Weather_HoldWeatherRequested;
                    this.liveForm.ResumeWeatherRequested += Weather_ResumeWeatherRequested;
                    this.liveForm.OnShowLiveBrowser += LiveForm_OnShowLiveBrowser;
                    this.liveForm.OnServiceFinished += LiveForm_OnServiceFinished;
                    this.liveForm.OnTryResetAWS += _hudForm_OnTryResetAWS;
                    this.liveForm.TopMost = true;
                    this.liveForm.FormClosed += new FormClosedEventHandler(LiveForm_FormClosed);
                    this.liveForm.SetLiveTimeTable(_broadCastInfo.LiveTimeTable, _broadCastInfo.LiveServiceId, _broadCastInfo.RealDriveType);
                    this.liveForm.IsScenarioFromTS = _broadCastInfo.IsScenarioFromTS;
                    this.liveForm.ServiceType = _broadCastInfo.ServiceType;
                    // Origin and destination are passed through GetRidOfPipelineInAnnouncement
                    // before the service name is assembled. For example, "1A23", "London" and
                    // "Leeds" give "1A23 London - Leeds". With all three empty, the text trims to
                    // "-" and the tag name is used instead.
                    string origin = CommonUtils.GetRidOfPipelineInAnnouncement(_broadCastInfo.Origin);
                    string destination = CommonUtils.GetRidOfPipelineInAnnouncement(_broadCastInfo.Destination);
                    string serviceName = _broadCastInfo.TrainNumber + " " + origin + " - " + destination;
                    if (serviceName.Trim() == "-")
                        serviceName = _broadCastInfo.TagName;
                    if (string.IsNullOrEmpty(serviceName))
                        serviceName = _broadCastInfo.TagName;

                    this.liveForm.ServiceName = serviceName;
                    this.liveForm.TrainHeadCode = _broadCastInfo.TrainNumber;
                    this.liveForm.Driver = _broadCastInfo.PersonalName;
                    RefreshWeatherEntryAvailability();

                    this.liveForm.Show();

                    this.liveForm.SetPosition();
                    // The main window is minimized once the new live window is positioned.
                    this.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    RefreshWeatherEntryAvailability();
                    this.liveForm.Show();
                    this.liveForm.Maximize();
                }
            }
            else
            {
                StartSimpleHUD();
            }
        }
        private void btnGPSR_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenHUD();
        }

        private void LiveForm_OnShowLiveBrowser(object sender, ThirdRails.Helpers.LiveBrowserEventArgs e)
        {
            OpenLiveBrowserForm(true, e.LiveBrowserPresetPage);
        }

        private void LiveForm_OnServiceFinished(object sender, EventArgs e)
        {
            this.FinishService();
        }

        private void LiveForm_OnEditBroadcastData(object sender, EventArgs e)
        {
            // Only ServiceContextEventArgs can request the weather tab. Any other event argument
            // opens the dialog on its default tab.
            OpenBroadcastInfoForm(showWeather: (e as ServiceContextEventArgs)?.ShowWeather ?? false);
        }

        private void LiveForm_OnRealTimeToggle(object sender, RealTimeToggleEventsArgs e)
        {
            // Real-time mode is recorded only when a live timetable exists. Otherwise the toggle
            // is ignored.
            if (BroadCastInfo != null && BroadCastInfo.HasLiveTimetable)
            {
                BroadCastInfo.RealDriveType = e.DrivingInRealTime ? ThirdRailsCore.Enums.RealDriveType.RealTime : ThirdRailsCore.Enums.RealDriveType.Standard;
            }            
        }

        /// <summary>
        /// A timetable loaded inside the live window replaces the one in BroadCastInfo, so the
        /// broadcast data and the live window stay in step.
        /// </summary>
        private void LiveForm_OnJustInTimetableLoaded(object sender, TimeTableInfoEventArgs e)
        {
            if (BroadCastInfo != null)
            {
                BroadCastInfo.LiveTimeTable = e.TimeTableRows;
                BroadCastInfo.RealDriveType = e.RealDriveType;
            }
        }

        private void LiveForm_OnSpeechSettingsChanged(object sender, SpeechSettingsEventArgs e)
        {
            this.SpeechSettings = e.SpeechSettings;
        }

        AnnouncementHolder _announcementHolder = null;
        /// <summary>
        /// Setting a holder restarts the announcement timer, so each holder lives for one timer
        /// interval after the most recent assignment.
        /// </summary>
        public AnnouncementHolder AnnouncementHolder 
        {
            get
            {
                return _announcementHolder;
            }
            set
            {
                _announcementHolder = value;
                StartAnnouncementTimer();
            }
        }

        private void StartAnnouncementTimer()
        {
            // Stop followed by Start restarts the interval from zero even when the timer is
            // already running.
            announcementTimer.Stop();
            announcementTimer.Start();
        }

        private void announcementTimer_Tick(object sender, EventArgs e)
        {
            // The field is cleared directly: the property's setter would start the timer again.
            announcementTimer.Stop();
            _announcementHolder = null;
        }

        /// <summary>
        /// Empty text and Greet messages are never spoken, and nothing is spoken while speech is
        /// inactive. The voice flag chooses between the Azure-backed engine and local TTS.
        /// </summary>
        private void SpeakAnnouncement(string announcement, CommunicationType communicationType)
        {
            if (!string.IsNullOrEmpty(announcement) 
                && communicationType != CommunicationType.Greet
                && _speechSettings.Active)
            {
                if (_speechSettings.IsAIVoice)
                {
                    // azure
                    SpeakWithAI(announcement);
                }
                else
                {
                    SpeakWithTTS(announcement);
                }
            }
        }
        /// <summary>
        /// Shows an XtraMessageBox
        /// </summary>
        void NotifySpeakError()
        {
            XtraMessageBox.Show("Error while speaking, voice not found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (liveForm != null)
            {
                liveForm.CancelSpeaking();
            }
        }
        void SpeakWithTTS(string announcement)
        {
            // Only one speech engine is kept at a time, so the AI engine is dropped when switching
            // to TTS. The engine is created once and re-initialized with the current volume and
            // voice on every call.
            _aiSpeech = null;
            if (_ttsSpeech == null)
            {
                _ttsSpeech = new PellaNix.Classes.TTSSpeech();
            }
            try
            {
                _ttsSpeech.Initialize(_speechSettings.Volume, _speechSettings.Voice);
                _ttsSpeech.Speak(announcement);
            }
            catch
            {
                NotifySpeakError();
            }
        }
        void SpeakWithAI(string announcement)
        {
            // Mirrors SpeakWithTTS. The TTS engine is dropped, and the AI engine is built once
            // from the Azure key and location in settings. Any exception while initializing or
            // speaking shows the speak error.
            _ttsSpeech = null;
            if (_aiSpeech == null)
            {
                _aiSpeech = new AISpeech(_settings.AzureKey, _settings.AzureLocation);
            }
            try
            {
                _aiSpeech.Initialize(_speechSettings.Volume, _speechSettings.Voice);
                _aiSpeech.Speak(announcement);
            }
            catch
            {
                NotifySpeakError();
            }
        }

        private void LiveForm_OnAnnouncement(object sender, AnnouncementEventArgs e)
        {
            // The holder keeps the full announcement text, while only PublicAnnouncement is
            // spoken. Assigning through the property starts the expiry timer.
            this.AnnouncementHolder = new AnnouncementHolder(e.Announcement, e.CommunicationType);
            this.AnnouncementHolder.AnnouncementType = e.AnnouncementType;
            this.AnnouncementHolder.Destination = e.Destination;
            SpeakAnnouncement(e.PublicAnnouncement, e.CommunicationType);

            // When auto-focus is on, focus goes back to the simulator after each announcement.
            if (_settings.AutoFocusTS)
            {
                SetFocusToActiveSim();
            }
            
        }
        /// <summary>
        /// Runs when the live window closes by any route. It detaches the handlers listed here,
        /// disposes the window and clears the field, so OpenHUD creates a new window next time.
        /// </summary>
        private void LiveForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.liveForm.OnAnnouncement -= new AnnouncementEventHandler(LiveForm_OnAnnouncement);
            this.liveForm.OnSpeechSettingsChanged -= new SpeechSettingsEventHandler(this.LiveForm_OnSpeechSettingsChanged);
            this.liveForm.OnJustInTimetableLoaded -= new TimeTableInfoEventHandler(LiveForm_OnJustInTimetableLoaded);
            this.liveForm.OnEditBroadcastData -= new EventHandler(LiveForm_OnEditBroadcastData);
            this.liveForm.HoldWeatherRequested -= Weather_HoldWeatherRequested;
            this.liveForm.ResumeWeatherRequested -= Weather_ResumeWeatherRequested;
            this.liveForm.OnShowLiveBrowser -= new System.EventHandler<ThirdRails.Helpers.LiveBrowserEventArgs>(this.LiveForm_OnShowLiveBrowser);
            (sender as Form).Dispose();
            this.liveForm = null;
        }
        #endregion
    }
}
