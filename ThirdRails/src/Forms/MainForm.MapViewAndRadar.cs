/*
 * Map, radar and HUD behaviour for the main form: full-screen toggling, route-line and pushpin
 * redraws, Shift-click distance and accuracy tools, capture and persistence of a route offset, and
 * lazily created browser tabs for the radar and whistle board. Map mouse handlers read the shared
 * _locations list, whose last entry serves as the current position, and feed the offset fields
 * (_routeOffsetInProgress, _routeOffsetXY, _routeJustOffsetted) that DoRouteOffsetSettings and the
 * save/load buttons also manage. DriveNow opens the broadcast form and then starts following,
 * either through the GSMR button handler or through the simple HUD form, which is created once and
 * wired to this form's event handlers.
 */
namespace ThirdRails.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using CefSharp;
    using CefSharp.WinForms;
    using DevExpress.Map;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.ToolbarForm;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraMap;
    using DevExpress.XtraTab.ViewInfo;
    using global::ThirdRails.Classes;
    using global::ThirdRails.Helpers;
    using GarnoLor.Classes;
    using ThirdRailsCore.Classes;
    using ThirdRailsCore.Enums;
    using ThirdRailsCore.Events;
    using ThirdRailsCore.Helpers;
    using ThirdRailsCore.Models;
    using BraneBex;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraCharts;

    public partial class MainForm : ToolbarForm
    {
        #region private_methods
        /// <summary>
        /// Pauses timer1 while StopBroadCast runs, and restarts it in the finally block so the
        /// timer resumes even if stopping the broadcast throws.
        /// </summary>
        private void Stop()
        {
            this.timer1.Stop();
            try
            {
                this.StopBroadCast(true);
            }
            finally
            {
                this.timer1.Start();
            }
        }
        private void btnStopBroadcast_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Stop();
        }

        private void btnPOIStyle_ItemClick(object sender, ItemClickEventArgs e)
        {
            RestylePOIS();
        }

        private void btnFullScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // _inFullScreen picks the direction, so the same button both enters and leaves full
            // screen.
            if (!this._inFullScreen)
                GoFullScreen();
            else
                GoNormalScreen();
        }

        /// <summary>
        /// Hides every visible bar and the two docked panels, remembering each one so
        /// GoNormalScreen can restore exactly what was showing; anything already hidden is not
        /// recorded and stays hidden afterwards.
        /// </summary>
        private void GoFullScreen()
        {
            this._inFullScreen = true;
            this._visibleBars.Clear();
            foreach (Bar bar in this.barManager.Bars)
            {
                if (bar.Visible)
                {
                    _visibleBars.Add(bar);
                    bar.Visible = false;
                }
            }
            this._visiblePanels.Clear();
            // Each panel's own visibility is stored (for example auto-hide as well as visible) so
            // it comes back in the same dock mode.
            if (this.dpnlPOI.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden)
            {
                this._visiblePanels.Add(this.dpnlPOI, this.dpnlPOI.Visibility);
                this.dpnlPOI.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
            if (this.dpnlRoutePath.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden)
            {
                this._visiblePanels.Add(this.dpnlRoutePath, this.dpnlRoutePath.Visibility);
                this.dpnlRoutePath.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }

            // Size and location are captured before the border and window state change, because
            // once maximised the form reports the maximised bounds.
            this._normalSize = this.Size;
            this._normalLocation = this.Location;
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Reverses GoFullScreen; both lists are cleared so a later full-screen pass starts from a
        /// fresh record.
        /// </summary>
        private void GoNormalScreen()
        {
            foreach (var bar in this._visibleBars)
                bar.Visible = true;
            this._visibleBars.Clear();
            foreach (var panel in this._visiblePanels)
                panel.Key.Visibility = panel.Value;
            this._visiblePanels.Clear();

            this.FormBorderStyle = FormBorderStyle.Sizable;
            // The window state is set back to Normal before Size and Location are applied, so the
            // saved bounds land on the restored window and not on a maximised one.
            this.WindowState = FormWindowState.Normal;
            this.Size = this._normalSize;
            this.Location = this._normalLocation;
            this._inFullScreen = false;
        }

        private void mapControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves full screen only when the map control has keyboard focus and full
            // screen is active; otherwise the key is ignored.
            if (this._inFullScreen && e.KeyCode == Keys.Escape)
                GoNormalScreen();
        }

        private void mapControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // When _mapItemPopupActive is set, this one right-click skips the main popup, and
                // the flag is reset so the next right-click shows it again.
                if (!_mapItemPopupActive)
                    this.popupMenuMain.ShowPopup(Control.MousePosition);
                _mapItemPopupActive = false;
            }
        }

        private void btnTimetableEditor_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new TimetableEditorForm())
            {
                frm.TopMost = this.TopMost;
                frm.ShowDialog();
            }
        }

        private void txtNewVersionAvailable_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.NotifyNewVersionAvailable(string.Empty);
        }

        private void chkSuspendLineRender_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Checking the box empties the route polyline (when it has more than one point);
            // unchecking rebuilds it from every stored location, so no points are lost while
            // drawing is suspended.
            if (chkSuspendLineRender.Checked)
            {
                if (_mapPolyline != null && _mapPolyline.Points.Count > 1)
                {
                    Application.DoEvents();
                    _mapPolyline.Points.Clear();
                }
                this.chkSuspendLineRender.Caption = "Resume drawing route path";
            }
            else
            {
                this.chkSuspendLineRender.Caption = "Suspend drawing route path";
                RedrawLineFromLocations();
            }
        }

        /// <summary>
        /// Rebuilds the polyline from scratch in _locations order, one GeoPoint (lat, long) per
        /// stored location; does nothing when no polyline has been created.
        /// </summary>
        private void RedrawLineFromLocations()
        {
            if (_mapPolyline != null)
            {
                _mapPolyline.Points.Clear();
                foreach (var location in _locations)
                {
                    var point = new GeoPoint(location.Lat, location.Long);
                    _mapPolyline.Points.Add(point);
                }
            }
        }

        private void txtBroadCastInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenBroadcastInfoForm();
        }

        /// <summary>
        /// The route layer is found by using the MapType.RouteMap enum value as the layer index;
        /// the pushpin is placed on the last stored location, and nothing happens if that layer is
        /// not a vector layer or there are no locations yet.
        /// </summary>
        private void MovePushPinToLastPoint()
        {
            var vectorLayer = this.mapControl1.Layers[Convert.ToInt32(MapType.RouteMap)] as VectorItemsLayer;
            if (vectorLayer != null)
            {
                if (_locations != null && _locations.Count > 0)
                {
                    var lastPoint = new GeoPoint(_locations.Last().Lat, _locations.Last().Long);
                    CreateOrRelocatePushpin(vectorLayer, lastPoint);
                }
            }
        }
        /// <summary>
        /// The window state is read before base processing so a restore from minimised can be
        /// detected after the message is handled.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            FormWindowState windowState = WindowState;
            base.WndProc(ref m);
            // On leaving the minimised state the pushpin is moved to the latest location and the
            // route line is rebuilt, unless line drawing is suspended.
            if (windowState == FormWindowState.Minimized && WindowState != FormWindowState.Minimized)
            {
                MovePushPinToLastPoint();
                if (!chkSuspendLineRender.Checked)
                {
                    RedrawLineFromLocations();
                }
            }
        }

        /// <summary>
        /// The hint is placed at the current cursor position under the fixed title shown.
        /// </summary>
        private void SetDistanceTooltip(string textToLastPoint, Point point)
        {
            this.toolTipControllerDistance.ShowHint(textToLastPoint, "Distance to loc", Cursor.Position);
        }
        private void mapControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // The equality test means the tooltip appears only when Shift alone is held;
            // Ctrl+Shift or Alt+Shift do not match.
            if (Control.ModifierKeys == Keys.Shift)
            {
                if (_locations != null && _locations.Count > 0)
                {
                    // The screen point converts to map coordinates where Y is latitude and X is
                    // longitude, matching the argument order of TRGeoUtils.Distance.
                    CoordPoint point = mapControl1.ScreenPointToCoordPoint(new Point(e.X, e.Y));

                    var distanceToPoint = TRGeoUtils.Distance(point.GetY(), point.GetX(),
                                            _locations.Last().Lat, _locations.Last().Long, 'm');

                    // The distance is computed once in the 'm' unit and converted to kilometres,
                    // so both figures in the hint describe the same span.
                    string miles = CommonUtils.GetRoundedTwoDigitsDouble(distanceToPoint);
                    string km = CommonUtils.GetRoundedTwoDigitsDouble(TRGeoUtils.MilesToKilometer(distanceToPoint));

                    var textToLastPoint = $"{miles} mi / {km} km";

                    this.SetDistanceTooltip(textToLastPoint, new Point(e.X, e.Y));
                }
            }
            
        }

        private void toolTipControllerDistance_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
        }

        /// <summary>
        /// Shift-click with the accuracy circle enabled measures from the click to the last
        /// location and stops there, so it never also captures a route offset.
        /// </summary>
        private void mapControl1_MouseDown(object sender, MouseEventArgs e)
        {
            CoordPoint point = mapControl1.ScreenPointToCoordPoint(new Point(e.X, e.Y));
            if (Control.ModifierKeys == Keys.Shift)
            {
                if (this.chkAccuracyCircle.Checked && _locations.Count > 0)
                {
                    var lastLocation = _locations.Last();
                    var distance = TRGeoUtils.Distance(point.GetY(), point.GetX(),
                                            lastLocation.Lat, lastLocation.Long, 'K');
                    // The 'K' distance is multiplied by 1000 and made positive before it is
                    // written to the train length box; a distance of 0.25 becomes 250.
                    this.btnTrainLength.EditValue = Math.Abs(distance * 1000);
                    DrawAccuracyCircle(new GeoPoint(lastLocation.Lat, lastLocation.Long));
                    return;
                }
            }
            
            // Only the first click after offset mode is switched on is captured, because later
            // clicks find _routeOffsetXY already set.
            if (_routeOffsetInProgress)
            {
                if (_routeOffsetXY == null && _locations.Count > 0)
                {
                    var lastLocation = _locations.Last();
                    var clickedLon = point.GetX();
                    var clickedLat = point.GetY();

                    // The screen point's Y is the latitude and its X the longitude, so clickedLat
                    // is compared against the stored Lat and clickedLon against the stored Long.
                    // The offset pair is (lat delta, long delta) of the clicked point minus the
                    // last location.
                    var twoPointsOffsetLat = Math.Abs(lastLocation.Lat - clickedLat);
                    var twoPointsOffsetLong = Math.Abs(lastLocation.Long - clickedLon);
                    // With a last latitude of 51.0 and a click at 50.9, the absolute difference
                    // 0.1 becomes -0.1 because the click lies below; a click at 51.2 gives +0.2.
                    if (clickedLat < lastLocation.Lat)
                    {
                        twoPointsOffsetLat = 0 - twoPointsOffsetLat;
                    }
                    if (clickedLon < lastLocation.Long)
                    {
                        twoPointsOffsetLong = 0 - twoPointsOffsetLong;
                    }

                    _routeOffsetXY = new Tuple<double, double>(twoPointsOffsetLat, twoPointsOffsetLong);
                    // Marks that the offset has just changed; the same flag is raised by every
                    // path that sets or clears the offset.
                    _routeJustOffsetted = true;
                }
            }
        }

        /// <summary>
        /// Turning offset mode on records the Keep Centre state and unchecks it so the map stays
        /// put while the user clicks; turning it off discards the captured offset.
        /// </summary>
        private void DoRouteOffsetSettings(bool value, bool showSelectMessage = true)
        {
            _routeOffsetInProgress = value;
            if (value)
            {
                _centerWasCheckedAtOffset = btnKeepCentre.Checked;
                btnKeepCentre.Checked = false;
                // Loading an offset from file passes false here, so the prompt to click the map is
                // shown only when the offset is being set by hand.
                if (showSelectMessage)
                {
                    ShowSilentMessage("Select offset point", "Select your current location on the route", 1000);
                }
            }
            else
            {
                _routeOffsetXY = null;
                _routeJustOffsetted = true;
            }
        }

        private void btnSaveRouteOffset_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only a captured or loaded offset can be saved; otherwise an information box says
            // there is none.
            if (_routeOffsetXY != null)
            {
                this.DecorateFileDialog(this.saveFileDialog, FileDialogType.Offset);
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var error = string.Empty;
                    // PersistentHelper reports failure through both the return value and the error
                    // string, which is shown to the user.
                    var success = PersistentHelper.SaveObject(this.saveFileDialog.FileName, this._routeOffsetXY, ref error);
                    if (!success)
                    {
                        XtraMessageBox.Show("Error saving route offset: " + error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("No route offset found!",
                                                        "ThirdRails",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void btnLoadRouteOffset_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DecorateFileDialog(this.openFileDialog, FileDialogType.Offset);
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var error = string.Empty;
                // The loaded object is cast with as, so a file that holds some other type yields a
                // null offset rather than an exception; success is judged only by the error
                // string.
                _routeOffsetXY = PersistentHelper.OpenObject(this.openFileDialog.FileName, ref error) as Tuple<double, double>;
                if (!string.IsNullOrEmpty(error))
                {
                    XtraMessageBox.Show("Error loading route offset: " + error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A successful load switches offset mode on without the click prompt.
                    this._routeJustOffsetted = true;
                    this.DoRouteOffsetSettings(true, false);
                }
            }
        }

        private void btnTotalDistanceIndicator_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Unchecking hides the total-distance overlay and checking shows it.
            if (!this.btnTotalDistanceIndicator.Checked)
                this.HideOverlay();
            else
                this.ShowOverlay();
        }

        /// <summary>
        /// Any earlier offset is discarded before offset mode is enabled, so the next map click
        /// captures a new one.
        /// </summary>
        private void btnSetRouteOffset_ItemClick(object sender, ItemClickEventArgs e)
        {
            FocusMap();
            _routeOffsetXY = null;
            this._routeJustOffsetted = true;
            this.DoRouteOffsetSettings(true);
        }

        /// <summary>
        /// Both this button and the offset info caption switch offset mode off and clear the stored
        /// offset.
        /// </summary>
        private void btnClearRouteOffset_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DoRouteOffsetSettings(false);
        }

        private void txtOffsetInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DoRouteOffsetSettings(false);
        }

        private void btnDonate_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppHelper.ExecuteUrl(@"https://www.radar-site.example/donate");
        }

        /// <summary>
        /// The wait cursor, status text and TopMost state are changed before the dialog and
        /// restored in the finally block, which runs even when the return exits the using block or
        /// the form throws.
        /// </summary>
        private void OpenLogbook()
        {
            this.Cursor = Cursors.WaitCursor;
            this.txtStatusBar.Caption = "Gathering your info, might take a while.....";
            var topMost = this.TopMost;
            // TopMost is dropped while the logbook is open and its previous value is put back
            // afterwards.
            this.TopMost = false;
            // DoEvents lets the cursor and status text repaint before the logbook form starts
            // loading.
            Application.DoEvents();
            try
            {
                using (var frm = new LogbookForm(FileHelper.GetLocalLogbookFileName()))
                {
                    frm.ShowDialog();
                    return;
                }
            }
            finally
            {
                this.TopMost = topMost;
                this.txtStatusBar.Caption = DefaultStatusText;
                this.Cursor = Cursors.Default;
            }
        }

        private void btnLogbook_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenLogbook();
        }

        private void openStreetMapDataProvider2_WebRequest(object sender, MapWebRequestEventArgs e)
        {

        }

        /// <summary>
        /// task.Result blocks until the count is available; a positive count goes into the tab
        /// title and tooltip, while zero or less resets both.
        /// </summary>
        private void ShowNotifications(Task<int> task)
        {
            var result = task.Result;
            if (result > 0)
            {
                this.tabWhistleBoard.Text = string.Format("Whistle Board ({0})", result);
                this.tabWhistleBoard.Tooltip = string.Format("You have got {0} notifications waiting for you", result);
            }
            else
            {
                this.ClearWhistleBoardNotifications();
            }
        }

        private void ClearWhistleBoardNotifications()
        {
            this.tabWhistleBoard.Text = "Whistle Board";
            this.tabWhistleBoard.Tooltip = "";
        }

        private void SetTabText()
        {
        }

        /// <summary>
        /// Selecting the radar or whistle board tab builds its browser on first use; other tabs
        /// need no loading.
        /// </summary>
        private void pageControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            SetTabText();
            if (this.pageControl.SelectedTabPage == this.tabRadar)
            {
                LoadRadar();
                return;
            }
            if (this.pageControl.SelectedTabPage == this.tabWhistleBoard)
            {
                LoadWhistleBoard();
                return;
            }
        }
        private string GetPersonalRadarUrl()
        {
            // The referer radar URL for the user's ThirdRails id gets a client query parameter
            // appended.
            return UrlHelper.GetRefererRadarUrl(_settings.ThirdRailsId) + "&client=app";
        }

        /// <summary>
        /// The browser is created only once; later tab selections reuse it with whatever page it
        /// currently shows. It starts on about:blank and then loads the personal radar URL.
        /// </summary>
        private void LoadRadar()
        {
            if (webradar == null)
            {
                webradar = new ChromiumWebBrowser("about:blank");
                webradar.Dock = DockStyle.Fill;
                webradar.Load(GetPersonalRadarUrl());
                this.tabRadar.Controls.Add(webradar);
                webradar.JavascriptMessageReceived += Webradar_JavascriptMessageReceived;
            }
        }

        /// <summary>
        /// Radar page messages go to _routeXBuilder; a null result means the message is not a
        /// briefing and is ignored.
        /// </summary>
        private void Webradar_JavascriptMessageReceived(object sender, JavascriptMessageReceivedEventArgs e)
        {
            var message = e?.Message;

            var routeXBriefing = _routeXBuilder.Build(message);
            if (routeXBriefing == null)
            {
                return;
            }

            // BeginInvoke moves the work onto the form's thread, since CefSharp raises this event
            // off the WinForms UI thread; the briefing is stored before DriveNow so it is in place
            // when driving starts.
            this.BeginInvoke(new Action(() =>
            {
                _pendingRouteXBriefing = routeXBriefing;
                this.DriveNow(RealDriveRegion.RouteX);
            }));
        }

        private void LoadWhistleBoard()
        {
            // Like the radar tab, the whistle board browser is built once and pointed at the feed
            // URL constant.
            if (webwhistleboard == null)
            {
                webwhistleboard = new ChromiumWebBrowser("about:blank");
                webwhistleboard.Dock = DockStyle.Fill;
                webwhistleboard.Load(Constants.TRMFeedUrl);
                this.tabWhistleBoard.Controls.Add(webwhistleboard);
            }
        }

        private void btnTabPages_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The toggle button drives the tab header's visibility directly.
            this.pageControl.ShowTabHeader = this.btnTabPages.Checked ? DefaultBoolean.True : DefaultBoolean.False;
        }

        /// <summary>
        /// Every new-window request is cancelled; when the status text begins with HTTP in any
        /// case, that address is opened in the same browser instead.
        /// </summary>
        private void WebRadar_NewWindow(object sender, CancelEventArgs e)
        {
            if ((sender as WebBrowser).StatusText.ToUpper().StartsWith("HTTP"))
            {
                (sender as WebBrowser).Navigate((sender as WebBrowser).StatusText);
            }
            e.Cancel = true;
        }

        private void ToolTipControllerPageControl_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Only the page control's Close header button gets a new tooltip, with an extra note
            // when the map tab is selected.
            if (e.SelectedControl == this.pageControl && e.Info != null)
            {
                if (e.Info.Text == "Close")
                {
                    e.Info.Text = "Hide tabs (F8)";
                    if (this.pageControl.SelectedTabPage == this.tabMap)
                    {
                        e.Info.Text += " and suspend browser activity";
                    }
                }
                
            }
        }

        /// <summary>
        /// The header button toggles btnTabPages, whose CheckedChanged handler then hides or shows
        /// the tab header.
        /// </summary>
        private void PageControl_HeaderButtonClick(object sender, HeaderButtonEventArgs e)
        {
            this.btnTabPages.Checked = !this.btnTabPages.Checked;
        }

        /// <summary>
        /// A group radar broadcast is one with a tag set on the current broadcast info.
        /// </summary>
        private bool IsBroadCastingToGroupRadar()
        {
            return BroadCastInfo != null && BroadCastInfo.Tag != null;
        }

        private void BtnPuGroupRadar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsBroadCastingToGroupRadar())
            {
                // The tag goes into the query string of the group radar page; nothing loads when
                // not broadcasting to a group.
                this.webradar.Load($@"https://www.radar-site.example/?tag={BroadCastInfo.Tag}");
            }
        }

        private void WebRadar_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Only addresses on the radar site change the tab caption; other navigations leave it
            // as it was.
            var url = e.Url.AbsoluteUri;
            if (url.ToUpper().StartsWith("HTTPS://WWW.RADAR-SITE.EXAMPLE"))
            {
                if (url.ToUpper().StartsWith("HTTPS://WWW.RADAR-SITE.EXAMPLE/?TAG="))
                {
                    // The caption uses everything after the question mark, so a URL ending in
                    // ?tag=abc gives "Group Radar: tag=abc".
                    var parts = url.Split('?');
                    this.tabRadar.Text = $@"Group Radar: {parts.Last()}";
                }
                else
                {
                    this.tabRadar.Text = @"Radar";
                }
            }
        }

        /// <summary>
        /// Every tile request from the map provider gets a referer chosen by the provider kind and
        /// a fixed user agent.
        /// </summary>
        private void openStreetMapDataProvider2_WebRequest_1(object sender, MapWebRequestEventArgs e)
        {
            if (openStreetMapDataProvider2.Kind == OpenStreetMapKind.Basic)
            {
                e.Referer = @"https://www.trainapp.example";
            }
            else
            {
                e.Referer = @"https://www.openstreetmap.org/";
            }
            e.UserAgent = @"org.thirdrails.app";
            
        }

        private void btnYourWBAccount_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenSettingsForm(SettingsTab.WhistleBoard);
        }

        private void btnThirdRailsFriend_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new DonationFunctionForm())
            {
                frm.TopMost = this.TopMost;
                frm.ShowDialog();
            }
        }

        private void barButtonItem2_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            OpenSpeedGauge();
        }

        /// <summary>
        /// A single speedometer is kept in _speedMeterForm; if another one is already open (found
        /// by type name among the open forms), only a message is shown and none is created.
        /// </summary>
        private void OpenSpeedGauge()
        {
            if (_speedMeterForm == null)
            {
                if( (Application.OpenForms[typeof(SpeedoMeterForm).Name] is SpeedoMeterForm) == false)
                {
                    _speedMeterForm = new SpeedoMeterForm();
                    _speedMeterForm.FormClosed += _speedMeterForm_FormClosed;
                    _speedMeterForm.OnTryResetAWS += _hudForm_OnTryResetAWS;
                    _speedMeterForm.TopMost = this.TopMost;
                }
                else
                {
                    XtraMessageBox.Show(
                        $@"Speedometer already open from HUD radar. {Environment.NewLine}{Environment.NewLine}Please close first to use Speedometer here.",
                        @"ThirdRails",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    
                }
            }
            // Shows the form just created, or the existing one on later calls; does nothing when
            // creation was refused.
            _speedMeterForm?.Show();
        }

        /// <summary>
        /// Unsubscribes and disposes the closed form, and clears the field so the next
        /// OpenSpeedGauge call creates a new one.
        /// </summary>
        private void _speedMeterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_speedMeterForm != null)
            {
                _speedMeterForm.OnTryResetAWS -= _hudForm_OnTryResetAWS;
                _speedMeterForm.Dispose();
            }
            _speedMeterForm = null;
        }

        private void btnRealDriveUK_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DriveNow(RealDriveRegion.NROfromHTML);
        }

        /// <summary>
        /// Follow mode is switched off first, and is restarted only when the broadcast info form
        /// for the region returns true.
        /// </summary>
        private void DriveNow(RealDriveRegion realDriveRegion)
        {
            if (this.btnFollow.Checked)
            {
                this.btnFollow.Checked = false;
            }

            if (OpenBroadcastInfoForm(realDriveRegion, false))
            {
                StartFollowWithGSMR();
            }
        }

        /// <summary>
        /// With a live timetable or a timetable file the GSMR handler is invoked with empty click
        /// arguments; otherwise follow is forced off and back on and the simple HUD is started.
        /// </summary>
        private void StartFollowWithGSMR()
        {
            if (!btnFollow.Checked && BroadCastInfo != null)
            {
                if (BroadCastInfo.HasLiveTimetable || !string.IsNullOrEmpty(BroadCastInfo.TimeTableFilePath))
                {
                    btnFollow.Checked = true;
                    this.btnGPSR_ItemClick(this, new ItemClickEventArgs(null, null, MouseButtons.None));
                    return;
                }
            }
            if (this.btnFollow.Checked)
            {
                this.btnFollow.Checked = false;
            }
            btnFollow.Checked = true;
            this.StartSimpleHUD();
        }
        private void btnRealDriveEurope_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DriveNow(RealDriveRegion.ProRailfromJSON);
        }

        private void btnAnnouncementBuilder_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new AnnouncementBuilderForm())
            {
                frm.TopMost = this.TopMost;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Centres the alternative browser map on the current location; nothing happens when that
        /// form is not open.
        /// </summary>
        private void MoveAlternativeMapToCurrentLocation()
        {
            if(_liveBrowserForm != null)
            {
                var location = GetCurrentLocation();
                var mapPoint = new GeoPoint(location.Lat, location.Long);
                _liveBrowserForm.PositionMap(mapPoint);

            }
        }

        private void _liveBrowserForm_OnNeedCurrentLocation(object sender, EventArgs e)
        {
            MoveAlternativeMapToCurrentLocation();
        }

        /// <summary>
        /// The radio group index is cast straight to POIType, so the item order must match the enum
        /// order. Announcements show the first editor button and the guard language label.
        /// </summary>
        private void rgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((POIType)rgType.SelectedIndex == POIType.Announcement)
            {
                this.txtExtraInfo.Properties.NullValuePrompt = @"Your announcement";
                this.txtExtraInfo.Properties.Buttons.First().Visible = true;
                lblGuardLanguage.Visible = true;
            }
            else
            {
                this.txtExtraInfo.Properties.NullValuePrompt = @"Optional extra info";
                this.txtExtraInfo.Properties.Buttons.First().Visible = false;
                lblGuardLanguage.Visible = false;

            }
        }

        /// <summary>
        /// The label shows the live form's guard language, or "No Guard" when no live form is open.
        /// </summary>
        private void SetGuardLanguage()
        {
            var guardLanguage = $@"Guard: ";
            if (liveForm != null)
            {
                guardLanguage += liveForm.GetGuardLanguage();
            }
            else
            {
                guardLanguage += @"No Guard";
            }
            lblGuardLanguage.Text = guardLanguage;
        }

        /// <summary>
        /// The announcement list is re-read on every popup, from the live form's file or the
        /// default broadcast lookup file, which is created with lookup data if missing.
        /// </summary>
        private void txtExtraInfo_QueryPopUp(object sender, CancelEventArgs e)
        {
            var fileName = string.Empty;

            SetGuardLanguage();
            if (liveForm != null)
            {
                fileName = liveForm.GetServiceAnnouncementFileName();
            }
            else
            {
                fileName = FileHelper.GetThirdRailsBroadCastFileName(BroadCastLookupDataType.ServiceAnnouncement);
            }
            if (!File.Exists(fileName))
            {
                FileHelper.CreateFileWithLookupData(fileName, BroadCastLookupDataType.ServiceAnnouncement, false);
            }
            
            var dataSource = File.ReadAllLines(fileName).ToList();
            // Lines are sorted with the default string comparer and replace the combo's items, so
            // entries from earlier popups do not pile up.
            dataSource = dataSource.OrderBy(n => n).ToList();
            ((sender as ComboBoxEdit).Properties.Items).Clear();
            (sender as ComboBoxEdit).Properties.Items.AddRange(dataSource);
        }

        /// <summary>
        /// The setter keeps the active-announcements bar item in step with the stored flag.
        /// </summary>
        private bool AnnouncementsActive
        {
            get
            {
                return _announcementsActive;
            }
            set
            {
                _announcementsActive = value;
                this.txtActiveAnnouncements.Visibility = _announcementsActive ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Announcements count as active when any POI in the grid is of the announcement type; if
        /// the grid's data source is not a List&lt;POI&gt;, the state is left unchanged.
        /// </summary>
        private void CheckAutomaticAnnouncementState()
        {
            var pois = this.gvPOIS.DataSource as List<POI>;
            if (pois != null)
            {
                this.AnnouncementsActive = pois.Any(n => n.POIType == POIType.Announcement);
            }
        }

        /// <summary>
        /// The HUD is refused while the service config panel (liveForm) is open. The first call
        /// creates the HUD, wires its events to this form, shows it, minimises the HUD and opens
        /// its radar, then minimises the main form; later calls refresh weather availability and
        /// reopen the radar.
        /// </summary>
        private void StartSimpleHUD()
        {
            if (liveForm == null)
            {
                if (_hudForm == null)
                {
                    _hudForm = new HUDForm(true);
                    _hudForm.FormClosed += _hudForm_FormClosed;
                    _hudForm.OnServiceAnnouncement += LiveForm_OnAnnouncement;
                    _hudForm.OnTryResetAWS += _hudForm_OnTryResetAWS;
                    _hudForm.TopMost = true;
                    _hudForm.ViewId = _settings.ThirdRailsId;
                    _hudForm.OnShowLiveBrowser += _hudForm_OnShowLiveBrowser;
                    _hudForm.OnFinishServiceClicked += _hudForm_OnFinishServiceClicked;
                    _hudForm.OnEditBroadcastData += LiveForm_OnEditBroadcastData;
                    _hudForm.HoldWeatherRequested += Weather_HoldWeatherRequested;
                    _hudForm.ResumeWeatherRequested += Weather_ResumeWeatherRequested;
                    this.RefreshWeatherEntryAvailability();
                    _hudForm.Show();
                    _hudForm.SetPosition(HUDPosition.Free, false);
                    if (_hudForm != null)
                    {
                        _hudForm.MinimizeHUD(true);
                        _hudForm.OpenRadar();
                        WindowState = FormWindowState.Minimized;
                    }
                }
                else
                {
                    this.RefreshWeatherEntryAvailability();
                    _hudForm.OpenRadar();
                }
            }
            else
            {
                XtraMessageBox.Show(@"You must close Service Config Panel first to use HUD from main form",
                            @"ThirdRails",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Restores the main form and flips the follow button to its opposite state.
        /// </summary>
        private void FinishService()
        {
            WindowState = FormWindowState.Normal;
            BringToFront();
            if (this.btnFollow.Checked)
            {
                this.btnFollow.Checked = false;
                    
            }
            else
            {
                this.btnFollow.Checked = true;
            }
        }

        /// <summary>
        /// Weather hold and resume requests from the HUD are forwarded to the runtime bridge, and
        /// do nothing when no bridge exists.
        /// </summary>
        private void Weather_HoldWeatherRequested(object sender, EventArgs e)
        {
            this._zeusRuntimeBridge?.HoldWeather();
        }

        private void Weather_ResumeWeatherRequested(object sender, EventArgs e)
        {
            this._zeusRuntimeBridge?.ResumeWeather();
        }
        #endregion
    }
}
