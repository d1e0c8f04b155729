/*
 * Handles the main form's toolbar clicks and the events raised by the HUD form. Most buttons
 * either pass a RealDriveRegion to DriveNow, switch the hidden-header page control with
 * SetActiveTabPage, or open a modal dialog that copies this form's TopMost and is disposed on
 * return. The live browser is kept in _liveBrowserForm: it is created on first use, reused while
 * open, and cleared by its FormClosed handler so the next request builds a new one. Closing the
 * HUD disposes it, detaches its handlers and nulls _hudForm. The expand button's visibility
 * depends on UIMode and Width, and is recomputed on Shown and on every Resize.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraTab;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRailsCore.Enums;

namespace ThirdRails.Forms
{
    public partial class MainForm : ToolbarForm
    {
        #region ******** ** FUNCTIONS: GENERAL ** ****************************************

        /// <summary>
        /// Relays the HUD's finish-service request to FinishService.
        /// </summary>
        void _hudForm_OnFinishServiceClicked(object sender, EventArgs e)
        {
            FinishService();
        }

        /// <summary>
        /// Picks the reset route by ActiveSimulatorType. TSC writes through RailDriver
        /// synchronously, and TSW goes through the data service asynchronously. Any other simulator
        /// type, or TSW with no data service, does nothing. The method is async void because it
        /// must match the event signature.
        /// </summary>
        async void _hudForm_OnTryResetAWS(object sender, EventArgs e)
        {
            if (ActiveSimulatorType == SimulatorType.TSC)               // Train simulator classic
                try
                {
                    // Writes 1 to the AWSReset control; an exception is written to the console and
                    // swallowed so the click handler itself does not throw.
                    RailDriver.SetRailSimValue(RailDriver.RDid.AWSReset, 1);
                }
                catch (Exception exc)
                {
                    Console.WriteLine("Error setting resettin AWS TSC raildriver: " + exc.Message);
                }
            else if (ActiveSimulatorType == SimulatorType.TSW && _tswDataService != null)            // Train simulator world
            {
                // Sends the two-value array { 0, 1 } for "AWSReset"; only this branch awaits, so
                // the UI thread stays free while the call runs.
                await _tswDataService.SetFeatureStatus("AWSReset", new[] { 0, 1 });
            }

        }

        /// <summary>
        /// Requests cab mode with the HUD's preset page; cabModus is used only when a new browser
        /// is constructed, so an already open browser keeps its mode and only navigates.
        /// </summary>
        void _hudForm_OnShowLiveBrowser(object sender, LiveBrowserEventArgs e)
        {
            OpenLiveBrowserForm(true, e.LiveBrowserPresetPage);
        }

        /// <summary>
        /// Detaching the handlers and clearing the field leaves no references from the closed HUD,
        /// and lets the next HUD open start from a fresh instance.
        /// </summary>
        private void _hudForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _hudForm.Dispose();
            _hudForm.OnTryResetAWS -= _hudForm_OnTryResetAWS;
            _hudForm.OnServiceAnnouncement -= LiveForm_OnAnnouncement;
            _hudForm.OnFinishServiceClicked -= _hudForm_OnFinishServiceClicked;
            _hudForm.HoldWeatherRequested -= Weather_HoldWeatherRequested;
            _hudForm.ResumeWeatherRequested -= Weather_ResumeWeatherRequested;
            _hudForm = null;
        }
        #endregion

        #region ******* ** EVENTS: TOOLSTRIP BUTTONS ** ***************************************
        /// <summary>
        /// The drive buttons in this region differ only in the RealDriveRegion they pass to
        /// DriveNow; a new service passes RealDriveRegion.None.
        /// </summary>
        private void btnTSScenarioCatalog_ItemClick(object sender, ItemClickEventArgs e)
        {
            DriveNow(RealDriveRegion.ScenarioCatalog);
        }

        /// <summary>
        /// Shown fires once, after the first display, when Width and UIMode hold their startup
        /// values.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            SetExpandForExplorationButton();
        }

        /// <summary>
        /// Runs CheckNewVersion on a thread-pool task so startup is not blocked, then marshals back
        /// with BeginInvoke because the alert control belongs to the UI thread. The continuation
        /// runs whether or not the task failed; if CheckNewVersion throws, lvNewVersionFound stays
        /// false and no alert is shown. lvNewVersion is filled by ref, but only the bool decides
        /// the alert.
        /// </summary>
        private void CheckNewVersionAtStartUp()
        {
            bool lvNewVersionFound = false;
            string lvNewVersion = string.Empty;
            Task.Factory.StartNew(() =>
            {
                lvNewVersionFound = CheckNewVersion(ref lvNewVersion, false);
            }).ContinueWith((t) =>
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (lvNewVersionFound)
                    {
                        AlertHelper.ShowNewVersionAvailable(this.alertControl, "https://www.trainapp.example/download", this);
                    }
                }));
            });
        }

        private void btnYourActivities_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenLogbook();
        }

        private void btnFormServiceFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            DriveNow(RealDriveRegion.ServiceFile);
        }

        private void btnFormTimetableFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            DriveNow(RealDriveRegion.TimetableFile);
        }

        private void btnFormNewService_ItemClick(object sender, ItemClickEventArgs e)
        {
            DriveNow(RealDriveRegion.None);
        }

        /// <summary>
        /// Opens with the defaults: not cab mode, no preset page.
        /// </summary>
        private void btnLiveBrowser_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenLiveBrowserForm();
        }


        /// <summary>
        /// Opens or reuses the live browser form and applies optional presentation and preset-page settings.
        /// </summary>
        /// <param name="cabModus">
        /// Whether the browser should be opened in cab mode (i.e., a compact or driver-focused display).
        /// </param>
        /// <param name="presetPage">
        /// The preset page to open in the browser (e.g., Report or Help/Documentation).
        /// Defaults to None.
        /// </param>
        private void OpenLiveBrowserForm(bool cabModus = false, LiveBrowserPresetPages presetPage = LiveBrowserPresetPages.None)
        {
            // Creates the browser form lazily. The wait cursor covers construction and is restored
            // in finally even if the constructor throws.
            if (_liveBrowserForm == null)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // When liveForm is null, the fixed value "-1" is passed in place of a service
                    // id.
                    string serviceId = liveForm != null ? liveForm.ServiceId : "-1";
                    // BroadCastInfo may be null, and the tag is then passed as null.
                    _liveBrowserForm = new BrowserForm(_settings.ThirdRailsId, BroadCastInfo?.Tag, serviceId, cabModus, presetPage);
                    _liveBrowserForm.FormClosed += _liveBrowserForm_FormClosed;
                    _liveBrowserForm.OnNeedCurrentLocation += _liveBrowserForm_OnNeedCurrentLocation;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            // TopMost and the preset page are applied on every call, so a reused browser follows
            // the current TopMost setting and still navigates to the requested page.
            _liveBrowserForm.TopMost = this.TopMost;
            _liveBrowserForm.Show();                                                                        // show the Live Browser                            
            _liveBrowserForm.OpenPresetPage(presetPage);                                                    // gets a preset page if requested such as report
        }

        /// <summary>
        /// Cleans up the live browser form if it is open.
        /// </summary>
        private void CleanLiveBrowserForm()
        {
            // The null check makes a second call do nothing. Nulling the field makes
            // OpenLiveBrowserForm construct a new form next time.
            if (_liveBrowserForm != null)
            {
                _liveBrowserForm.Dispose();     // Dispose to avoid leaking browser instances
                _liveBrowserForm = null;
            }
        }

        /// <summary>
        /// Event handler: Called when <see cref="_liveBrowserForm"/> is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _liveBrowserForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CleanLiveBrowserForm();
        }

        /// <summary>
        /// Intentionally left empty.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnView_Popup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the map tabpage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnViewMap_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetActiveTabPage(tabMap);
        }

        /// <summary>
        /// Sets the 'page' tabpage to the given page.
        /// </summary>
        /// <param name="page"></param>
        private void SetActiveTabPage(XtraTabPage page)
        {
            // Headers stay hidden, so pages are switched only from the toolbar.
            pageControl.ShowTabHeader = DefaultBoolean.False;
            pageControl.SelectedTabPage = page;
        }

        /// <summary>
        /// Opens the -Radar overview- tabpage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnViewMultiplayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetActiveTabPage(tabRadar);
        }

        /// <summary>
        /// Opens the 'Whistle Board' tabpge.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnViewWB_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetActiveTabPage(tabWhistleBoard);
        }

        /// <summary>
        /// Opens the 'Weather Chart' tabpage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnViewChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetActiveTabPage(tabChart);
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenQDEditor();
        }

        /// <summary>
        /// Opens the QD editor child form.
        /// </summary>
        private void OpenQDEditor()
        {
            // Shown modally. The using block disposes the editor once ShowDialog returns, and
            // copying TopMost keeps it from opening behind a topmost main form.
            using (QDEditForm frmQDEditor = new QDEditForm())
            {
                frmQDEditor.TopMost = this.TopMost;
                frmQDEditor.ShowDialog();
            }
        }

        private void openStreetMapDataProvider1_WebRequest(object sender, DevExpress.XtraMap.MapWebRequestEventArgs e)
        {
            // Sets the user agent on each tile request made by the OpenStreetMap data provider.
            e.UserAgent = "example.trainapp.app";
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the browser outside cab mode on the documentation page.
            OpenLiveBrowserForm(false, LiveBrowserPresetPages.Documentation);
        }

        private void mapControl1_Click(object sender, EventArgs e)
        {
        }

        private void btnFormLogbook_ItemClick(object sender, ItemClickEventArgs e)
        {
            DriveNow(RealDriveRegion.Logbook);
        }

        /// <summary>
        /// Updates the visibility of the OpenRailwayMap layer based on the selection made in the ORM check item control (type of infrastructures to visualize).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkORM_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Each ORM check item carries a Tag whose text replaces the "[kind]" token in
            // Constants.OpenRailwayMapUri. The caption "None" hides the layer instead. The layer
            // is found by the integer value of MapType.OpenRailwayMap.
            BarCheckItem chk = sender as BarCheckItem;

            if (chk.Caption != "None")
            {
                mapControl1.Layers[Convert.ToInt32(MapType.OpenRailwayMap)].Visible = true;

                // Update visualization to show infrastructures selected
                string uri = Constants.OpenRailwayMapUri;
                uri = uri.Replace("[kind]", chk.Tag.ToString());
                ((mapControl1.Layers[Convert.ToInt32(MapType.OpenRailwayMap)] as DevExpress.XtraMap.ImageLayer).DataProvider as DevExpress.XtraMap.OpenStreetMapDataProvider).TileUriTemplate = uri;
                FocusMap();
            }
            else
            {
                mapControl1.Layers[Convert.ToInt32(MapType.OpenRailwayMap)].Visible = false;
                FocusMap();
            }
        }

        private void btnFormOnlyAnnouncements_ItemClick(object sender, ItemClickEventArgs e)
        {
            DriveNow(RealDriveRegion.OnlyAnnouncements);
        }

        private void btnShareUrl_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Null when there is no broadcast info; the share form receives the null tag.
            string? tag = BroadCastInfo?.Tag;
            using (UrlShareForm frmUrlShare = new UrlShareForm(_settings.ThirdRailsId, tag))
            {
                frmUrlShare.TopMost = this.TopMost;
                frmUrlShare.ShowDialog();
            }
        }

        /// <summary>
        /// The two CheckedChanged handlers are empty; the ItemClick handlers below set UIMode
        /// directly.
        /// </summary>
        private void chkClassicMode_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void chkHudMode_CheckedChanged(object sender, ItemClickEventArgs e)

        {
        }

        private void chkClassicMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            UIMode = UIMode.Classic;
        }

        private void chkHudMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            UIMode = UIMode.RadarFirst;
        }

        /// <summary>
        /// Switches the display mode between classic and radar-first.
        /// </summary>
        private void btnUIModeRadar_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToggleMode();
        }

        /// <summary>
        /// Flips between the two modes. Both UIMode buttons call this, so each click switches the
        /// mode rather than setting a fixed one.
        /// </summary>
        private void ToggleMode()
        {
            UIMode = UIMode == UIMode.Classic ? UIMode.RadarFirst : UIMode.Classic;
        }


        private void btnUIModeClassic_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToggleMode();
        }

        private void alertControl_HtmlElementMouseClick(object sender, AlertHtmlElementMouseEventArgs e)
        {
            // A click on any HTML element of the alert closes the popup.
            e.HtmlPopup.Close();
        }

        private void SetWindowExploreSize()
        {
            // Both explore-size buttons set the same fixed size of 805 by 620 pixels.
            this.Width = 805;
            this.Height = 620;
        }

        private void btnExploreSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetWindowExploreSize();
        }

        private void btnExpandForExploration_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetWindowExploreSize();
        }

        /// <summary>
        /// Sets the visibility of the 'Expande for Exploration' button on the main toolbar
        /// </summary>
        private void SetExpandForExplorationButton()
        {
            // Shown only in RadarFirst with Width under 500. For example, RadarFirst at width 400
            // shows it. After SetWindowExploreSize sets the width to 805, Resize hides it again,
            // and Classic mode always hides it.
            this.btnExpandForExploration.Visibility = UIMode == UIMode.RadarFirst && Width < 500 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            SetExpandForExplorationButton();
        }

        private void btnSelectFromRouteX_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenRouteXSelectForm();
        }

        /// <summary>
        /// Opens the RouteX selection dialog and triggers the drive flow on selection.
        /// </summary>
        private void OpenRouteXSelectForm()
        {
            using (RouteXSelectForm frmSelect = new RouteXSelectForm())
            {
                frmSelect.TopMost = this.TopMost;
                // On OK the briefing is stored in _pendingRouteXBriefing before DriveNow runs with
                // RealDriveRegion.RouteX. Cancel leaves the field untouched and starts nothing.
                if (frmSelect.ShowDialog() == DialogResult.OK)
                {
                    _pendingRouteXBriefing = frmSelect.RouteXBriefing;
                    DriveNow(RealDriveRegion.RouteX);
                }
            }
        }

        private void btnWeatherPresetWorkshop_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenWeatherPresetWorkshop();
        }
        private void OpenWeatherPresetWorkshop()
        {
            // Modal like the other dialogs; it copies TopMost and is disposed once closed.
            using (WeatherPresetWorkshopForm frmPresetWorkshop = new WeatherPresetWorkshopForm())
            {
                frmPresetWorkshop.TopMost = this.TopMost;
                frmPresetWorkshop.ShowDialog();
            }
        }
        #endregion
    }
}
