/*
 * Runs live train tracking on the main form. A timer tick reads the current position on a pool
 * thread, through RailDriver controller values for TSC or an asynchronous data service for TSW,
 * and posts the result back to the form thread. There, handlers run in a fixed order: they update
 * the live, HUD and speed forms, extend the red polyline and pushpin on the route map layer, shift
 * focus, broadcast the position and fire announcements at points of interest. ActiveSimulatorType
 * checks running processes and updates the simulator icons each time it is read, and no simulator
 * is read unless Follow is checked. Tick errors go through LogTickException, which shows a dialog
 * only when the message differs from the previous one.
 */
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Primitive;
using DevExpress.XtraGauges.Core.Resources;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.CircularFull;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraMap;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using ThirdRailsCore.Models;
using ThirdRailsLogbook.Classes;
using BraneBex.Model;
using static ThirdRailsCore.Helpers.TRGeoUtils;
using static ThirdRailsCore.Helpers.TRGeoUtils.Formatters;
using static ThirdRailsCore.Helpers.TRGeoUtils.UnitConverter;
using WinImage = global::System.Drawing.Image;

namespace ThirdRails.Forms
{
    public partial class MainForm : ToolbarForm
    {

        /// <summary>
        /// Returns the loco name for the active simulator, or an empty string when none is active.
        /// For TSW the raw name goes through the data service, and falls back to "Unknown Loco"
        /// when no service is available.
        /// </summary>
        private async Task<string> GetLocoNameAsync()
        {
            if (ActiveSimulatorType == SimulatorType.TSC)
            {
                return RailDriver.GetLoco();
            }
            else if (ActiveSimulatorType == SimulatorType.TSW)
            {
                var locoName = "Unknown Loco";
                var tswDataService = await GetTSWDataService();
                if (tswDataService != null)
                {
                    locoName = await tswDataService.GetLocoNameAsync();
                    // The service is reset whenever the raw name differs from the one last seen,
                    // so data kept for one loco is not carried over to the next. The comparison
                    // uses the name before the prefix is stripped.
                    if (locoName != _lastUsedTSWLocoName)
                    {
                        tswDataService.Reset();
                        _lastUsedTSWLocoName = locoName;
                    }
                    // Drops the first two underscore-separated parts when there are more than two.
                    // For example, "A_B_C_D" becomes "C_D", while "A_B" stays as it is.
                    var parts = locoName.Split('_');
                    if (parts.Length > 2)
                    {
                        locoName = String.Join("_", parts.Skip(2));
                    }
                }
                return locoName;
            }
            return string.Empty;
        }

        private string GetLocoName()
        {
            // Synchronous wrapper that runs the async read on a pool thread and blocks until it
            // finishes. A failure surfaces from Result wrapped in an AggregateException.
            return Task.Run(async () => await GetLocoNameAsync()).Result;
        }

        /// <summary>
        /// Builds a Location from the TSW data service. It returns Location.Empty when there is no
        /// service, when the service gives no location, when any call throws, or when the built
        /// location fails IsValid.
        /// </summary>
        private async Task<Location> GetCurrentLocationForTSW()
        {
            var tswDataService = await GetTSWDataService();
            if (tswDataService != null)
            {
                try
                {
                    var tswLocation = await tswDataService.GetLocationAsync();
                    if (tswLocation != null)
                    {
                        var newLocation = new Location
                        {
                            Lat = tswLocation.Lat,
                            Long = tswLocation.Lon
                        };
                        double currentSpeed = await tswDataService.GetSpeedAsync();
                        // For example, 10 m/s becomes 36 km/h.
                        currentSpeed = TRGeoUtils.ConvertMetersPerSecond(currentSpeed, SpeedUnit.KilometersPerHour, 2); // TSW uses m/s
                        newLocation.Speed = (float)currentSpeed;
                        var gradientPercent = await tswDataService.GetGradientAsync();
                        // Elevation carries the gradient as a fraction rather than a height: 2.5
                        // percent is stored as 0.025.
                        var gradient = gradientPercent / 100f;
                        newLocation.Elevation = gradient;
                        // The TSW timestamp comes from the local wall clock, whereas the TSC
                        // branch reads the simulator's own clock through GetTimeStamp.
                        var timestamp = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                        var timefromstart = CommonUtils.GetTimeFromStart(timestamp, GetTimeStampStart());
                        newLocation.TimeStamp = timestamp;
                        newLocation.TimeFromStart = timefromstart;
                        // TSW is marked as the broadcasting simulator only after every read has
                        // succeeded.
                        RegisterBroadcastingSimulator(SimulatorType.TSW);
                        return newLocation.IsValid() ? newLocation : ThirdRailsCore.Classes.Location.Empty;
                    }
                    else
                    {
                        return ThirdRailsCore.Classes.Location.Empty;
                    }
                }
                catch
                {
                    return ThirdRailsCore.Classes.Location.Empty;
                }
            }
            else
            {
                return ThirdRailsCore.Classes.Location.Empty;
            }
        }

        private void OpenRailDriverSettingForm(string errorMessage)
        {
            // Modal dialog that keeps the main form's TopMost setting, so it is not hidden behind
            // a topmost main window.
            using (RDSettingsForm rdSettingsForm = new RDSettingsForm(errorMessage))
            {
                rdSettingsForm.TopMost = this.TopMost;
                rdSettingsForm.ShowDialog();
            }
        }

        /// <summary>
        /// Gets current location knowing the SimulatorType is actually running
        /// </summary>
        /// <returns>Current location</returns>
        private Location GetCurrentLocation()

        {
            // TSC is read through RailDriver, which must start first. This method runs on a pool
            // thread during ticks, so any form work is marshalled with Invoke.
            if (ActiveSimulatorType == SimulatorType.TSC)
            {
                var ok = StartRailDriver();
                if (!ok)
                {
                    // A failed start always stops following, but the settings dialog is shown only
                    // once per run, guarded by _shownRailDriverNotStarted. Invoke waits until the
                    // dialog is closed.
                    Invoke((Action)StopFollowing);
                    if (!_shownRailDriverNotStarted)
                    {
                        _shownRailDriverNotStarted = true;
                        Invoke((Action)(() => OpenRailDriverSettingForm("RailDriver not Found!")));
                        return ThirdRailsCore.Classes.Location.Empty;
                    }
                }

                // Covers later failures, after the dialog has already been shown once.
                if (!ok)
                {
                    return ThirdRailsCore.Classes.Location.Empty;
                }

                // The controller values are assigned to latitude, longitude and elevation as read,
                // with no conversion. Speed comes from the speedometer's current value.
                var lat = RailDriver.GetControllerValue(400, 0);
                var lon = RailDriver.GetControllerValue(401, 0);
                var speed = RailDriver.GetRailSimValue(RailDriver.RDid.Speedometer, RailDriver.RDmod.Current);
                var elevation = RailDriver.GetControllerValue(404, 0);
                var timestamp = GetTimeStamp();
                var timefromstart = CommonUtils.GetTimeFromStart(timestamp, GetTimeStampStart());
                RegisterBroadcastingSimulator(SimulatorType.TSC);
                return new Location
                {
                    Lat = lat,
                    Long = lon,
                    Speed = speed,
                    TimeStamp = timestamp,
                    TimeFromStart = timefromstart,
                    Elevation = elevation
                };
            }
            else if (ActiveSimulatorType == SimulatorType.TSW)
            {
                // Blocks this pool thread on the async TSW read.
                return Task.Run(async () => await GetCurrentLocationForTSW()).Result;
            }
            else
            {
                return ThirdRailsCore.Classes.Location.Empty;
            }
        }

        private void RegisterBroadcastingSimulator(SimulatorType simulatorType)
        {
            // Does nothing when no broadcast is set up.
            if (BroadCastInfo != null)
            {
                BroadCastInfo.SimulatorType = simulatorType;
            }
        }

        private VectorItemsLayer GetRoutePathLayer()
        {
            // Layers are indexed by the integer value of MapType.RouteMap.
            return mapControl1.Layers[Convert.ToInt32(MapType.RouteMap)] as VectorItemsLayer;
        }

        /// <summary>
        /// The pushpin is created once and added to the layer storage only on creation. Later calls
        /// just move it and set the train icon when that setting is on. The accuracy circle follows
        /// the pin on every call.
        /// </summary>
        private void CreateOrRelocatePushpin(VectorItemsLayer routeLayer, GeoPoint newGeoPoint)
        {
            bool pinJustCreated = false;
            if (_mapPushPin == null)
            {
                pinJustCreated = true;
                _mapPushPin = new MapPushpin();
            }

            _mapPushPin.Location = newGeoPoint;
            if (_settings.UseTrainIcon)
            {
                _mapPushPin.Image = imageCollection1.Images[0];
            }
            if (pinJustCreated)
            {
                (routeLayer.Data as MapItemStorage).Items.Add(_mapPushPin);
            }
            DrawAccuracyCircle(newGeoPoint);
        }

        /// <summary>
        /// Takes the ellipse's width and height in map measure units around a centre and returns
        /// its north-west corner as the ellipse location. The coordinate offset of half the size
        /// gives the north-west and south-east corners. The distance between those corners is
        /// converted back into measure units, which overwrites width and height through ref.
        /// </summary>
        private GeoPoint CalculateEllipseParameters(GeoPoint center, ref double width, ref double height)
        {
            MapSize size1 = mapControl1.MeasureUnitToCoordSize(center, new MapSize(-width / 2, height / 2));
            MapSize size2 = mapControl1.MeasureUnitToCoordSize(center, new MapSize(width / 2, -height / 2));

            GeoPoint northWestPoint = new GeoPoint(center.Latitude + size1.Height, center.Longitude + size1.Width);
            GeoPoint southEastPoint = new GeoPoint(center.Latitude - size1.Height, center.Longitude - size1.Width);

            MapSize distance = mapControl1.CoordToMeasureUnitSize(northWestPoint, new MapSize(
                southEastPoint.Longitude - northWestPoint.Longitude,
                northWestPoint.Latitude - southEastPoint.Latitude));

            width = distance.Width;
            height = distance.Height;

            return northWestPoint;
        }

        private void chkAccuracyCircle_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            FocusMap();
            // Unchecking removes the circle from the route layer and clears the field, so the next
            // check builds a fresh ellipse.
            if (!chkAccuracyCircle.Checked && _accuracyCircle != null)
            {
                ((mapControl1.Layers[Convert.ToInt32(MapType.RouteMap)] as VectorItemsLayer).Data as MapItemStorage).Items.Remove(_accuracyCircle);
                _accuracyCircle = null;
                mapControl1.ForceRender();
            }
            if (chkAccuracyCircle.Checked)
            {
                // With no recorded locations there is nothing to centre on, and the circle appears
                // on the next pushpin move.
                if (_locations.Count > 0)
                {
                    var lastLocation = _locations.Last();
                    DrawAccuracyCircle(new GeoPoint(lastLocation.Lat, lastLocation.Long));
                }
                chkAccuracyCircle.Caption = "Hide accuracy circle";
                return;
            }
            chkAccuracyCircle.Caption = "Show accuracy circle";
        }

        /// <summary>
        /// Draws nothing while the checkbox is off. The diameter is twice the train length divided
        /// by 1000: a train length of 200 gives 0.4.
        /// </summary>
        private void DrawAccuracyCircle(GeoPoint location)
        {
            if (chkAccuracyCircle.Checked)
            {
                double diameter = (Convert.ToInt32(btnTrainLength.EditValue) / 1000.0d) * 2;
                // The ellipse is created and added to the layer only once; later calls only
                // reposition and resize it.
                if (_accuracyCircle == null)
                {
                    _accuracyCircle = new MapEllipse
                    {
                        Width = diameter,
                        Height = diameter,
                        Fill = Color.FromArgb(16, 0, 38, 255),
                        Stroke = Color.Blue,
                        StrokeWidth = 1
                    };
                    ((mapControl1.Layers[Convert.ToInt32(MapType.RouteMap)] as VectorItemsLayer).Data as MapItemStorage).Items.Add(_accuracyCircle);
                }
                _accuracyCircle.Location = CalculateEllipseParameters(location, ref diameter, ref diameter);
                _accuracyCircle.Width = diameter;
                _accuracyCircle.Height = diameter;
            }
        }

        private bool HasCallingAttAnnouncement()
        {
            // True only for an Arriving announcement with non-empty text. HandleMapAndPolyline
            // uses this to record a point even when the train is standing still.
            return AnnouncementHolder != null && AnnouncementHolder.AnnouncementType == Classes.AnnouncementType.Arriving && !String.IsNullOrEmpty(AnnouncementHolder.Announcement);
        }

        /// <summary>
        /// Re-evaluated on every read, so each access checks the running processes and updates the
        /// toolbar icons. It is Unknown while Follow is unchecked; TSC takes precedence when both
        /// simulators run.
        /// </summary>
        private SimulatorType ActiveSimulatorType
        {
            get
            {
                var followChecked = btnFollow.Checked;
                var result = SimulatorType.Unknown;
                if (followChecked)
                {
                    if (ProcessHelper.TSIsrunning())
                    {
                        result = SimulatorType.TSC;
                    }
                    else if (ProcessHelper.TSWIsrunning())
                    {
                        result = SimulatorType.TSW;
                    }
                }
                SetActiveSimulatorOptions(result);
                return result;
            }
        }

        private void SetActiveSimulatorOptions(SimulatorType simulatorType)
        {
            // The location read also reads the simulator type on a pool thread; the icons change
            // on the form's thread.
            if (InvokeRequired)
            {
                // The posted call re-enters on the form thread, where InvokeRequired is false, so
                // the icons are then set directly.
                BeginInvoke((Action)(() => SetActiveSimulatorOptions(simulatorType)));
                return;
            }
            // Exactly one icon shows for TSC or TSW, and neither shows for Unknown.
            imgSimulatorTSC.Visibility = simulatorType == SimulatorType.TSC ? BarItemVisibility.Always : BarItemVisibility.Never;
            imgSimulatorTSW.Visibility = simulatorType == SimulatorType.TSW ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // For TSC, the runtime bridge is reset whenever it is prepared or waiting for a
                // season, and weather entry availability is then refreshed.
                if (ActiveSimulatorType == SimulatorType.TSC)
                {
                    if (_zeusRuntimeBridge.IsPrepared || _zeusRuntimeBridge.IsWaitingForSeason)
                    {
                        _zeusRuntimeBridge.Reset();
                        RefreshWeatherEntryAvailability();
                    }
                }

                // Shared between the read task and its continuation through closure; it stays null
                // when the read throws.
                Location currentLocation = null;

                // The location read runs off the UI thread because it may block on the simulator;
                // the continuation hands the result back to the form through BeginInvoke, and what
                // the read itself shows (icons, stopping, dialogs) is posted to the form's thread.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        currentLocation = GetCurrentLocation();
                    }
                    catch (Exception ex)
                    {
                        this.BeginInvoke((Action)(() => LogTickException("Error retrieving location [Timertick]", ex)));

                    }
                }).ContinueWith(t =>
                {
                    // Null or empty locations skip the whole UI update for this tick.
                    if (t.IsFaulted || currentLocation == null || currentLocation.IsEmpty)
                        return;

                    try
                    {
                        this.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                // Handlers run in this order on the form thread. Each one catches
                                // and logs its own errors, so a failure in one does not stop the
                                // others.
                                UpdateForms(currentLocation);
                                HandleSimulatorSpeed(currentLocation);
                                HandleMapAndPolyline(currentLocation);
                                HandlePOIAndFocus(currentLocation);
                                HandleBroadcastAndAnnouncements(currentLocation);
                                HandleZeus(currentLocation);
                            }
                            catch (Exception ex)
                            {
                                LogTickException("Error during UI update [Timertick]", ex);
                            }
                        }));
                    }
                    catch (Exception ex)
                    {
                        LogTickException("Error invoking UI update [Timertick]", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                LogTickException("Unexpected timer tick failure [Timertick]", ex);
            }
        }

        /// <summary>
        /// Repeats of the same context and message are shown only once in a row. An alternating
        /// pair of errors is shown each time, because each one resets the stored message.
        /// </summary>
        private void LogTickException(string context, Exception ex)
        {
            string fullMessage = $"{context}: {ex.Message}";

            // Prevent spamming the UI with the same error
            if (_lastTickErrorMessage != fullMessage)
            {
                _lastTickErrorMessage = fullMessage;
                // Opens a modal exception dialog.
                ShowErrorMessage($"An error occurred during tracking. Context: {context}", ex);
            }
        }

        private void UpdateForms(Location location)
        {
            try
            {
                // The live form and HUD are optional and skipped when null. The Zeus state is read
                // once and sent to both.
                liveForm?.UpdateTimeAndSpeed(location.Speed.GetRoundedSpeed(), BroadCastInfo.IsRTTUKDrive);
                _hudForm?.UpdateLabelTime("");
                var zeusState = _zeusRuntimeBridge.GetCurrentState();
                liveForm?.UpdateZeusState(zeusState);
                _hudForm?.UpdateZeusState(zeusState);
                RefreshWeatherEntryAvailability();
            }
            catch (Exception ex)
            {
                LogTickException("Updating UI [UpdateForms]", ex);
            }
        }

        /// <summary>
        /// Reads the AWS alarm state and, for TSC, the AFB value, then sends speed and elevation to
        /// a single display. The speed meter form wins over the HUD, which wins over the live form.
        /// </summary>
        private void HandleSimulatorSpeed(Location location)
        {
            try
            {
                int? afbSpeed = null;
                bool alarmActive = false;
                bool alarmWarning = false;
                if (ActiveSimulatorType == SimulatorType.TSC)
                {
                    afbSpeed = RailDriver.GetAFBValue(_currentLocoControllerKeys);
                    // The speed is rounded to an int before it goes to the AWS check.
                    alarmActive = RailDriver.GetAWSAlarmActive(_currentLocoControllerKeys, Convert.ToInt32(location.Speed), out alarmWarning);
                }
                else if (ActiveSimulatorType == SimulatorType.TSW && _tswDataService != null)
                {
                    // TSW is only queried when a data service already exists; each flag is read
                    // synchronously on a pool thread.
                    CheckTSWAutoStockInfo();
                    alarmActive = Task.Run(async () => await _tswDataService.IsAWSFlowerActive()).Result;
                    alarmWarning = Task.Run(async () => await _tswDataService.GetAWSWarningAlert()).Result;
                    // An active AWS flower clears the warning, so the two flags are never both
                    // true for TSW.
                    if (alarmActive)
                    {
                        alarmWarning = false;
                    }
                }

                var speedEff = Convert.ToInt32(location.Speed);
                // Forward to form with trigger
                if (_speedMeterForm != null)
                {
                    _speedMeterForm.SetSpeed(speedEff, location.Elevation, afbSpeed: afbSpeed, isAWSAlarmActive: alarmActive, isAWSAlarmWarning: alarmWarning);
                }
                else if (_hudForm != null)
                {
                    _hudForm.SetSpeed(speedEff, location.Elevation, afbSpeed: afbSpeed, isAWSAlarmActive: alarmActive, isAWSAlarmWarning: alarmWarning);
                    // Only the HUD and the live form receive the full location; the speed meter
                    // form gets speed only.
                    _hudForm.SetCurrentLocation(location);
                }
                else if (liveForm != null)
                {
                    liveForm.SetSpeed(speedEff, location.Elevation, afbSpeed: afbSpeed, isAWSAlarmActive: alarmActive, isAWSAlarmWarning: alarmWarning);
                    liveForm.SetCurrentLocation(location);
                }
            }
            catch (Exception ex)
            {
                LogTickException("Simulator speed logic failed [HandleSimulatorSpeed]", ex);
            }
        }

        /// <summary>
        /// The pushpin is moved only while the map tab is selected.
        /// </summary>
        private bool LocalMapIsVisible => pageControl.SelectedTabPage == tabMap;

        /// <summary>
        /// Extends the route with the current location and keeps the map, timer interval and status
        /// bar in step. A zero coordinate or an unknown simulator ends the tick early, and a failed
        /// AddLocation is treated as a route break.
        /// </summary>
        private void HandleMapAndPolyline(Location location)
        {
            try
            {
                VectorItemsLayer routeLayer = mapControl1.Layers[Convert.ToInt32(MapType.RouteMap)] as VectorItemsLayer;

                if (routeLayer.Data == null)
                {
                    routeLayer.Data = new MapItemStorage();
                }
                // Check if simulator is running
                bool runningSim = ActiveSimulatorType != SimulatorType.Unknown;
                // A zero latitude or longitude counts as no fix.
                if (location.Lat == 0 || location.Long == 0 || !runningSim)
                {
                    // If some simulator process is running, a missing fix just returns silently.
                    // Only when none runs is the user told.
                    if (!ProcessHelper.AnySimIsRunning())
                    {
                        // The message appears only on the first miss of a streak, and polling
                        // slows to 3000 ms until a fix arrives.
                        if (_noGPSAvailableCount == 0)
                        {
                            ShowSilentMessage("Could not read gps position", "Probably no scenario active right now.");
                            timer1.Interval = 3000;
                        }
                        _noGPSAvailableCount++;
                        txtStatusBar.Caption = "Wait for GPS signal or stop following";
                    }
                    return;
                }
                // When not broadcasting, the user's refresh rate applies, and it also replaces the
                // slower no-GPS interval.
                if (IsBroadCasting) // You always want to update the broadcast info one every second
                {
                    timer1.Interval = 1000;
                }
                else
                {
                    timer1.Interval = _settings.RefreshRate;
                }

                _noGPSAvailableCount = 0;

                // The first polyline clears every item already in the layer storage before adding
                // itself.
                if (_mapPolyline == null)
                {
                    _mapPolyline = new MapPolyline()
                    {
                        Stroke = Color.Red,
                        StrokeWidth = 5
                    };
                    (routeLayer.Data as MapItemStorage).Items.Clear();
                    (routeLayer.Data as MapItemStorage).Items.Add(_mapPolyline);
                }

                var newGeoPoint = new GeoPoint(location.Lat, location.Long);
                txtOffsetInfo.Visibility = BarItemVisibility.Never;
                if (_routeOffsetXY != null)
                {
                    // Once an offset is set, the stored location is overwritten too, so
                    // AddLocation, the broadcast and POI hits all use the shifted coordinates.
                    var offsetted = newGeoPoint.Offset(_routeOffsetXY.Item2, _routeOffsetXY.Item1) as GeoPoint;
                    newGeoPoint = offsetted;
                    location.Lat = (float)newGeoPoint.Latitude;
                    location.Long = (float)newGeoPoint.Longitude;
                    if (_routeJustOffsetted)
                    {
                        btnKeepCentre.Checked = _centerWasCheckedAtOffset;
                    }
                    txtOffsetInfo.Visibility = BarItemVisibility.Always;
                }
                // After a new offset, the old track is discarded once so that shifted and
                // unshifted points never mix.
                if (_routeJustOffsetted)
                {
                    _mapPolyline.Points.Clear();
                    _locations.Clear();
                    _routeJustOffsetted = false;
                }
                // Captured before AddLocation, so it holds the previous recorded point.
                GeoPoint latestPoint = _locations.Count > 0 ? new GeoPoint(_locations.Last().Lat, _locations.Last().Long) : null;

                // A point is recorded only while moving, for the very first location, or while an
                // arriving announcement is pending, so a stationary train does not add points on
                // every tick.
                if (DidMove(location) || (_locations.Count == 0) || HasCallingAttAnnouncement())
                {
                    if (LocalMapIsVisible && this.WindowState != FormWindowState.Minimized)
                    {
                        CreateOrRelocatePushpin(routeLayer, newGeoPoint);
                    }
                    // A false result from AddLocation is handled as a route break, and only once
                    // until a later add succeeds. The timer is stopped while the broadcast is
                    // logged, the map is cleared and the rolling stock name is read again. The
                    // finally block restarts it even if one of these throws.
                    if (!AddLocation(location))
                    {
                        if (!_routeBreakHandled)
                        {
                            _routeBreakHandled = true;
                            timer1.Stop();
                            try
                            {
                                if (IsBroadCasting)
                                {
                                    Log(BroadCastInfo, true);
                                }
                                ClearMap();
                                if (BroadCastInfo != null)
                                {
                                    BroadCastInfo.RollingStock = GetLocoName();
                                }
                            }
                            finally
                            {
                                timer1.Start();
                            }
                        }
                        return;
                    }

                    // A successful add re-arms route break handling.
                    _routeBreakHandled = false;
                    if (!chkSuspendLineRender.Checked && this.WindowState != FormWindowState.Minimized)
                    {
                        // The line gets the previous point, or the new point when none exists, so
                        // it trails the pushpin by one recorded location.
                        _mapPolyline.Points.Add(latestPoint ?? newGeoPoint);
                    }
                }
                if (btnKeepCentre.Checked)
                {
                    mapControl1.CenterPoint = newGeoPoint;
                }
                lblTimeStamp.Text = "@" + location.TimeStamp;
                // Runs on the first valid location only: it zooms to level 16 and adds a "Start"
                // info POI with time from start "00:00:00".
                if (!_initialZoomed)
                {
                    _initialZoomed = true;
                    mapControl1.Zoom(16, true);
                    var npoi = CreatePOI("Start", POIType.Info, location.Lat, location.Long, location.TimeStamp, "00:00:00", "");
                    var callout = CreateCallOut(newGeoPoint, npoi);
                    AddCallOut(callout, newGeoPoint, null);
                    _POIS.Add(npoi);
                    gridControlPOIS.RefreshDataSource();
                    if (_settings.AutoFocusTS)
                    {
                        SetFocusToActiveSim();
                    }
                }
            }
            catch (Exception ex)
            {
                LogTickException("Simulator Map drawing failed [HandleMapAndPolyline]", ex);
            }
        }

        private void HandlePOIAndFocus(Location location)
        {
            try
            {
                // The location parameter is not used. Focus moves to the simulator only when the
                // mouse leaves the form with no bar popup open, AutoFocusTS is on, and this form
                // is active.
                if (_settings.AutoFocusTSBoundsLeft)
                {
                    Point mousePos = this.PointToClient(this.PointToScreen(Control.MousePosition));
                    bool aBarPopupIsVisible = skinBarSubItem1.GetVisibleLinks().Count > 0;
                    bool focused = this.Bounds.Contains(mousePos) || aBarPopupIsVisible;
                    if (focused)
                    {
                        // Returning the mouse re-arms the shift; _focusedShiftedToTS is not set to
                        // true here.
                        _focusedShiftedToTS = false;
                    }
                    if (!focused && !_focusedShiftedToTS)
                    {
                        if (_settings.AutoFocusTS)
                        {
                            if (Form.ActiveForm == this)
                            {
                                SetFocusToActiveSim();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTickException("Handling POI and Focus failed [HandlePOIAndFocus]", ex);
            }
        }

        private void HandleBroadcastAndAnnouncements(Location location)
        {
            try
            {
                // The position is broadcast on every valid tick, whether or not announcements are
                // active.
                BroadCastPosition(location);
                txtStatusBar.Caption = "Tracking";

                if (!AnnouncementsActive)
                {
                    return;
                }
                // Only Announcement points of interest trigger an announcement, and only while the live
                // form exists.
                var hitPoi = HitPOI(location);
                if (hitPoi != null && hitPoi.POIType == POIType.Announcement && liveForm != null)
                {
                    liveForm.Announce(hitPoi.ExtraInfo);
                }
            }
            catch (Exception ex)
            {
                LogTickException("Handling Broadcast/announcements failed [HandleBroadcastAndAnnouncements]", ex);
            }
        }

        /// <summary>
        /// Values closer than the tolerance count as equal. With the default 0.0005, 1.0 and 1.0002
        /// match but 1.0 and 1.001 do not.
        /// </summary>
        public static bool NearlyEquals(double value1, double value2, double unimportantDifference = 0.0005)
        {
            return value1 == value2 || Math.Abs(value1 - value2) < unimportantDifference;
        }

        /// <summary>
        /// Checks whether a location lies within 10 meters of a point of interest.
        /// </summary>
        /// <param name="location">location</param>
        /// <param name="poi">Point of interest</param>
        /// <returns>true if close to each other within a certain level of precision</returns>
        public static bool AlmostSameGeopoint(Location location, POI poi)
        {
            // The comparison is strict, so a distance of exactly 10 is not a match.
            return (GeoUtils.CalculateDistance(new GeoPoint(location.Lat, location.Long), new GeoPoint(poi.Lat, poi.Long)) < 10);
        }

        /// <summary>
        /// The POI last returned by HitPOI, compared by reference.
        /// </summary>
        POI _lastFoundPOI = null;
        private POI HitPOI(Location location)
        {

            // Takes the first grid POI within range, in grid order.
            var foundPoi = (gvPOIS.DataSource as List<POI>).FirstOrDefault(n => AlmostSameGeopoint(location, n));

            // A POI is reported only the first time it is reached in a row. Standing at it for
            // several ticks announces once, and it can fire again after a different POI has been
            // hit.
            if ((foundPoi != null) && (foundPoi != _lastFoundPOI))
            {
                // Haven't reacted on this before
                _lastFoundPOI = foundPoi;
                return foundPoi;
            }
            else
            {
                return null;
            }
        }
        private bool DidMove(Location currentLocation)
        {
            // Treats speed in either direction as movement, so reversing counts. Any magnitude up
            // to 0.01 counts as standing still.
            return currentLocation.Speed > 0.01 || currentLocation.Speed < -0.01;
        }

        private void ShowErrorMessage(string caption, Exception exception)
        {
            using (ExceptionForm exceptionForm = new ExceptionForm(caption, exception))
            {
                exceptionForm.TopMost = this.TopMost;
                exceptionForm.ShowDialog();
            }
        }

        /// <summary>
        /// async void, so the caller returns at once. The await keeps the form responsive while the
        /// message stays up for delayMs, 2000 ms by default.
        /// </summary>
        private async void ShowSilentMessage(string message, string description, int delayMs = 2000)
        {
            // Initialiseer SplashScreenManager
            using (var smf = new SplashScreenManager(this, typeof(SilentMessageForm), true, true)
            {
                SplashFormStartPosition = SplashFormStartPosition.CenterOnParent
            })
            {
                // Horizontally the form is positioned at the centre minus 125; vertically it sits
                // at the centre.
                smf.SplashFormLocation = new Point(this.Location.X + this.Width / 2 - 125, this.Location.Y + this.Height / 2);
                smf.ShowWaitForm();
                smf.SetWaitFormCaption(message);
                smf.SetWaitFormDescription(description);

                // Wacht op de opgegeven vertragingstijd
                await Task.Delay(delayMs);

                smf.CloseWaitForm();
            }
        }

        /// <summary>
        /// When the main form is activated, any open silent message form is brought to the front on
        /// its own thread, so it is not hidden behind the main form.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (SilentMessageForm.Current != null && !SilentMessageForm.Current.IsDisposed && SilentMessageForm.Current.IsHandleCreated)
            {
                SilentMessageForm.Current.Invoke(new MethodInvoker(() =>
                {
                    SilentMessageForm.Current.BringToFront();
                    SilentMessageForm.Current.Activate();
                }));
            }
        }
        /// <summary>
        /// Gives the POI the next free id but does not add it to _POIS, so the caller must add it
        /// before creating another, or both would get the same id.
        /// </summary>
        private POI CreatePOI(string description, POIType type, double lat, double longitude, string timeStamp, string timeFromStart, string extraInfo)
        {
            var poi = new POI()
            {
                Description = description,
                ExtraInfo = extraInfo,
                POIType = type,
                Lat = lat,
                Long = longitude,
                TimeStamp = timeStamp,
                TimeFromStart = timeFromStart,
                Id = NextPOIId()
            };
            return poi;
        }

        // The next id after the highest, so ids stay unique after a delete.
        private int NextPOIId() => _POIS.Count == 0 ? 1 : _POIS.Max(n => n.Id) + 1;

        /// <summary>
        /// Builds the TSC simulator clock time from three controller values. Each is formatted as
        /// two digits and the parts are joined with colons.
        /// </summary>
        private string GetTimeStamp()
        {
            var hour = RailDriver.GetControllerValue(406, 0);
            var minute = RailDriver.GetControllerValue(407, 0);
            var second = RailDriver.GetControllerValue(408, 0);

            string hourAsString = CommonUtils.GetTwodigitFloatString(hour);
            string minuteAsString = CommonUtils.GetTwodigitFloatString(minute);
            string secondAsString = CommonUtils.GetTwodigitFloatString(second);
            return hourAsString + ":" + minuteAsString + ":" + secondAsString;
        }

        private string GetRailDriverFilePathFromConfig()
        {
            return System.IO.Path.Combine(FileHelper.GetRaildriverFolder(), Constants.railDriverDLL);
        }

        /// <summary>
        /// Returns an empty string when the ini file does not exist.
        /// </summary>
        public string ReadRDFilePathFromIni()
        {
            var result = string.Empty;
            var iniPath = FileHelper.GetTRMIniFilePath();
            if (System.IO.File.Exists(iniPath))
            {
                IniFile ini = new IniFile(iniPath);
                result = ini.IniReadValue(Constants.RDSECTION, Constants.RDKEYPATH);
            }
            return result;
        }

        /// <summary>
        /// Maps a hot key to an announcement action and always passes it to the live form when that
        /// form exists. Keys and modifier combinations that match no case send None.
        /// </summary>
        private void HotKeyManager_HotKeyPressed(object sender, HotKeyEventArgs e)
        {
            HotKeysTypes hotkeyType = HotKeysTypes.None;
            if (e.Key == Keys.T)
            {
                // t = calling at (arriving)
                var loc = GetCurrentLocation();
                // Only a speed that rounds to 0 turns T into Arriving; at any other speed the key
                // sends None.
                if (loc != null)
                {
                    // A null location leaves the key as None.
                    var roundedSpeed = loc.Speed.GetRoundedSpeed();
                    if (roundedSpeed == 0)
                    {
                        hotkeyType = HotKeysTypes.Arriving;
                    }
                }
            }
            else if (e.Key == Keys.Oemcomma)
            {
                // < = next stop
                hotkeyType = HotKeysTypes.NextStop;
            }
            else if (e.Key == Keys.OemPeriod)
            {
                // > = approach (with Ctrl: minimal approach)
                if (e.Modifiers == KeyModifiers.Alt)
                {
                    hotkeyType = HotKeysTypes.Approach;
                }
                else if (e.Modifiers == (KeyModifiers.Alt | KeyModifiers.Control))
                {
                    hotkeyType = HotKeysTypes.ApproachMinimal;
                }
            }
            else if (e.Key == Keys.OemOpenBrackets)
            {
                // [ = doors on the left
                hotkeyType = HotKeysTypes.AnnounceLeftSideDoors;
            }
            else if (e.Key == Keys.OemCloseBrackets)
            {
                // ] = doors on the right
                hotkeyType = HotKeysTypes.AnnounceRightSideDoors;
            }
            if (liveForm != null)
            {
                liveForm.ExecuteHotKey(hotkeyType);
            }
        }
    }
}
