/*
 * Hosts two embedded Chromium browsers in a split container under a ribbon, along with a PDF
 * viewer and a UK station code browser that take their place on some pages. The browsers are
 * created in BrowserForm_Load, not in the constructor. Panel1 holds _liveRadarBrowser, which every
 * ribbon command loads through LoadRadar. Panel2 holds _thirdrailsRadarBrowser, which stays on one
 * radar and is shown only when the split is set to Both. Changing the ribbon page runs
 * LoadDefaultBrowser, which picks a default site or viewer for that page. The Open* methods let
 * callers open a stripped-down window with the ribbon hidden.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CefSharp;
using CefSharp.WinForms;
using System.Diagnostics;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRails.Forms;
using ThirdRails.Classes;

namespace ThirdRails.Forms
{
    public partial class BrowserForm : DevExpress.XtraBars.ToolbarForm.ToolbarForm
    {
        /// <summary>
        /// Current alternative map kind; read and written through AlternativeMapType so the
        /// location buttons stay in step with it.
        /// </summary>
        AlternateMapType _alternativeMapType = AlternateMapType.None;
        /// <summary>
        /// Raised by the three read-location items, which share one handler; the form does not find
        /// the position itself, and PositionMap is the public entry for moving the map.
        /// </summary>
        public event EventHandler OnNeedCurrentLocation;
        private string _viewId;
        private string _groupTag;
        private bool _cabModus = false;
        /// <summary>
        /// When not None, the status bar is hidden on each LoadRadar and no start page is loaded
        /// into the live browser.
        /// </summary>
        private LiveBrowserPresetPages _presetPage = LiveBrowserPresetPages.None;
        private ChromiumWebBrowser _liveRadarBrowser;
        private ChromiumWebBrowser _thirdrailsRadarBrowser;
        /// <summary>
        /// The setter enables the three read-location items only for GoogleMaps and
        /// RailMapOnlineUK, the two kinds PositionMap can move; RailMapOnlineUS and None leave them
        /// disabled.
        /// </summary>
        private AlternateMapType AlternativeMapType
        {
            get => _alternativeMapType; set
            {
                _alternativeMapType = value;
                btnReadCurrentLocation.Enabled = _alternativeMapType == AlternateMapType.GoogleMaps || _alternativeMapType == AlternateMapType.RailMapOnlineUK;
                btnReadCurrentLocation2.Enabled = btnReadCurrentLocation.Enabled;
                btnGoToTSLocation.Enabled = btnReadCurrentLocation.Enabled;
            }
        }
        /// <summary>
        /// "-1" and empty both mean there is no RTT service, which keeps CreateBrowsers off the RTT
        /// page.
        /// </summary>
        private string _rttServiceId = "-1";

        public BrowserForm(string viewId, string tag, string rttServiceId, bool cabModus = false, LiveBrowserPresetPages liveBrowserPresetPages = LiveBrowserPresetPages.None)
        {
            // Runs first so that the bar items and split container touched below already exist.
            InitializeComponent();
            _presetPage = liveBrowserPresetPages;
            _viewId = viewId;
            _groupTag = tag;
            _rttServiceId = rttServiceId;
            _cabModus = cabModus;
            if (cabModus)
            {
                // Sets barEditItem1 to 70, which raises its EditValueChanged handler and makes the
                // window 70% opaque.
                SetCabModus();
            }
            // The group radar needs a tag to build its URL, so its button is disabled when none
            // was given.
            btnGroupRadar.Enabled = !String.IsNullOrEmpty(tag);
            splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            SetBrowserVisibility(true);
        }
        protected override void Dispose(bool disposing)
        {
            // Runs before base.Dispose, so the Chromium controls are released even when disposing
            // is false.
            CleanBrowsers();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void CleanBrowsers()
        {
            if (_liveRadarBrowser != null)
            {
                // Detached first so that a late loading event cannot reach the form after the
                // browser is gone.
                _liveRadarBrowser.LoadingStateChanged -= _liveRadarBrowser_LoadingStateChanged;
                _liveRadarBrowser.Dispose();
                _liveRadarBrowser = null;
            }
            if (_thirdrailsRadarBrowser != null)
            {
                _thirdrailsRadarBrowser.Dispose();
                _thirdrailsRadarBrowser = null;
            }
        }
        private string GetRTTLiveServiceUrl()
        {
            return UrlHelper.CreateRttUrl(_rttServiceId);
        }
        private void LoadRTTLiveSite()
        {
            ukCRSBrowserControl.Visible = false;
            var url = GetRTTLiveServiceUrl();
            // When the browser exists it is reused; otherwise it is only constructed here, and
            // CreateBrowsers adds it to Panel1.
            if (_liveRadarBrowser != null)
            {
                _liveRadarBrowser.Load(url);
                return;
            }
            _liveRadarBrowser = new ChromiumWebBrowser(url);
        }
        private void CreateBrowsers()
        {
            // The RTT page is used only in cab mode with a real service id; otherwise the live
            // browser starts blank.
            if (_cabModus && !String.IsNullOrEmpty(_rttServiceId) && _rttServiceId != "-1")
            {
                pageRttLive.Visible = true;
                // SelectedPageChanged is not yet subscribed at this point, so this selection does
                // not run LoadDefaultBrowser.
                ribbonControl1.SelectedPage = pageRttLive;
                LoadRTTLiveSite();
            }
            else
            {
                pageRttLive.Visible = false;
                _liveRadarBrowser = new ChromiumWebBrowser("about:blank");
                // Preset windows skip the start page because OpenPresetPage loads their own
                // content.
                if (_presetPage == LiveBrowserPresetPages.None)
                {
                    _liveRadarBrowser.Load(Constants.URL_THIRDRAILSRADAR);
                    bstName.Caption = "Community Radar";
                    bstUrl.Caption = Constants.URL_THIRDRAILSRADAR;
                }
            }
            // Assigned through the property so that the read-location items start disabled.
            AlternativeMapType = AlternateMapType.None;
            splitContainer.Panel1.Controls.Add(_liveRadarBrowser);
            _liveRadarBrowser.Dock = DockStyle.Fill;
            _liveRadarBrowser.LoadingStateChanged += _liveRadarBrowser_LoadingStateChanged;
            // The second browser always shows the ThirdRails radar and is visible only when the
            // split shows both panels.
            _thirdrailsRadarBrowser = new ChromiumWebBrowser(Constants.URL_THIRDRAILSRADAR);
            splitContainer.Panel2.Controls.Add(_thirdrailsRadarBrowser);
            _thirdrailsRadarBrowser.Dock = DockStyle.Fill;
            // Subscribed last, after both browsers exist, so that page changes from here on load
            // into a ready browser.
            ribbonControl1.SelectedPageChanged += ribbonControl1_SelectedPageChanged;
        }
        private void LoadCommunityRadar()
        {
            // Collapses the split to the live browser only, hiding the second radar.
            splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            LoadRadar(Constants.URL_THIRDRAILSRADAR, "Community Radar");
        }
        /// <summary>
        /// CefSharp raises this event off the WinForms UI thread, so the bar items are updated on
        /// the UI thread; any exception from posting that update is swallowed.
        /// </summary>
        private void _liveRadarBrowser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            try
            {
                BeginInvoke(new Action(() =>
                {
                    btnBack.Enabled = e.CanGoBack;
                    btnForward.Enabled = e.CanGoForward;
                }));
            }
            catch
            {
            }
        }
        private void BrowserForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                // The ribbon stays minimized while the browsers are built, and DoEvents lets
                // pending messages run before it is expanded again.
                ribbonControl1.Minimized = true;
                CreateBrowsers();
                // Setting Checked raises btnOnTop_CheckedChanged, which writes the same value back
                // to TopMost.
                btnOnTop.Checked = this.TopMost;
                System.Windows.Forms.Application.DoEvents();
                ribbonControl1.Minimized = false;
            }
        }
        private void btnSplitterPosition_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The icon and tooltip text come from the state before the flip on the last line, so
            // they describe the layout now shown; index 1 is the vertical image and index 0 the
            // horizontal one.
            if (splitContainer.Horizontal)
            {
                btnSplitterPosition.ImageOptions.SvgImage = svgImageCollection1[1];
                (btnSplitterPosition.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "Layout Vertical";
            }
            else
            {
                btnSplitterPosition.ImageOptions.SvgImage = svgImageCollection1[0];
                (btnSplitterPosition.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "Layout Horizontal";
            }
            splitContainer.Horizontal = !splitContainer.Horizontal;
        }
        private void btnOEBB_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadRadar(Constants.URL_OBB);
        }
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
        private void LoadLiveRadar(string url, string name)
        {
            LoadRadar(url, name);
            // Unlike LoadRadar alone, this also restores the second radar panel when the You check
            // item is on.
            if (btnThirdRailsRadar.Checked)
            {
                splitContainer.PanelVisibility = SplitPanelVisibility.Both;
            }
            else
            {
                splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            }
        }
        private void btnWorld_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLiveRadar(Constants.URL_WORLDRADAR, "World Radar");

        }
        private void SetBrowserVisibility(bool show, RibbonPage ribbonPage = null)
        {
            splitContainer.Visible = show;
            // Each overlay is shown only when the browsers are hidden and its own page is passed;
            // with show false and any other page, all three are hidden.
            pdfViewerControl.Visible = show == false && ribbonPage == pageDocumentation;
            ukCRSBrowserControl.Visible = show == false && ribbonPage == pageExplore;
            if (show == false)
            {
                if (ribbonPage == pageDocumentation)
                {
                    bstName.Caption = "PDF Viewer";
                    bstUrl.Caption = pdfViewerControl.ActiveFile;
                    // Returns early so the PDF captions are not touched by the Explore branch.
                    return;
                }
                if (ribbonPage == pageExplore)
                {
                    ukCRSBrowserControl.Visible = true;
                    // Opens the station browser in its map view.
                    ukCRSBrowserControl.ShowBrowser(UKStationViewType.Map);
                }
            }
        }
        private void LoadRadar(string url, string name = "")
        {
            // Hides any PDF or station overlay so the loaded page can be seen.
            SetBrowserVisibility(true);
            _liveRadarBrowser.Load(url);
            bstName.Caption = name;
            bstUrl.Caption = url;
            // Resets the alternative map kind, so LoadAlternativeRadar must set its kind after
            // this call.
            AlternativeMapType = AlternateMapType.None;
            // Preset windows keep the status bar hidden; LoadAlternativeRadar shows it again
            // afterwards.
            barStatusbar.Visible = _presetPage == LiveBrowserPresetPages.None;
        }
        private void btnSBB_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadRadar(Constants.URL_SBB);
        }

        private void btnNS_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadRadar(Constants.URL_NS);
        }

        private void btnCD_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadRadar(Constants.URL_CD);
        }

        private void btnSZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadRadar(Constants.URL_SZ);
        }

        private void btnThirdRails_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadRadar(Constants.URL_RADARPORTAL);
        }

        private void btnOnTop_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            TopMost = btnOnTop.Checked;
        }

        private void btnUK_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadRadar(Constants.URL_UK);
        }
        private void splitContainer_SplitterMoving(object sender, SplitMovingEventArgs e)
        {
        }
        private void splitContainer_SplitterMoved(object sender, EventArgs e)
        {
        }
        private void btnPopBrowserOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url = String.Empty;
            // Uses the PDF path while the viewer is visible and the live browser's address
            // otherwise; an empty value does nothing.
            if (pdfViewerControl.Visible)
            {
                url = pdfViewerControl.ActiveFile;
            }
            else
            {
                url = _liveRadarBrowser.Address;
            }
            if (!String.IsNullOrEmpty(url))
            {
                // Hands the address or file path to Process.Start, which opens it outside the
                // form.
                Process.Start(url);
            }

        }

        private void btnHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No name is passed, so the status bar name caption is cleared.
            LoadRadar(Constants.URL_WORLDRADAR);
        }

        private void btnBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            _liveRadarBrowser.Back();
        }

        private void btnForward_ItemClick(object sender, ItemClickEventArgs e)
        {
            _liveRadarBrowser.Forward();
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The true argument asks Chromium to bypass its cache on reload.
            _liveRadarBrowser.Reload(true);
        }

        private void btnThirdRailsRadar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            ShowYouRadarBrowser(btnThirdRailsRadar.Checked);
        }
        private void ShowYouRadarBrowser(bool show)
        {
            if (show == true)
            {
                splitContainer.PanelVisibility = SplitPanelVisibility.Both;
            }
            else
            {
                splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            }
            // Switching between horizontal and vertical layout only makes sense with both panels,
            // so the layout button is disabled otherwise.
            btnSplitterPosition.Enabled = splitContainer.PanelVisibility == SplitPanelVisibility.Both;
        }
        private void btnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shown modally and disposed when it closes.
            using (ThirdRailsLiveRadar.Forms.BrowserAbout about = new ThirdRailsLiveRadar.Forms.BrowserAbout())
            {
                about.ShowDialog(this);
            }
        }
        private void btnCommunityRadar_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadCommunityRadar();
        }
        private void btnPersonalRadar_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPersonalRadar();
        }
        private void LoadPersonalRadar()
        {
            splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            // The URL comes from UrlHelper using the view id passed to the constructor.
            string url = UrlHelper.GetPersonlRadarUrl(_viewId);
            LoadRadar(url, "ThirdRails Personal Radar");
        }
        private void LoadGroupRadar()
        {
            // Without a tag no group URL can be built, so the live browser is left as it is.
            if (String.IsNullOrEmpty(_groupTag))
            {
                return;
            }
            splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            // The group tag is appended unchanged to the base group radar URL.
            string url = Constants.TRMGroupRadarUrl + _groupTag;
            LoadRadar(url, "ThirdRails Group Radar");
        }
        private void btnGroupRadar_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadGroupRadar();
        }
        private string GetPointAsString(DevExpress.XtraMap.GeoPoint geopoint)
        {
            // ToString uses the current culture, so a comma decimal separator is turned into a
            // point; for example 52,48 becomes 52.48.
            string Lat = geopoint.Latitude.ToString().Replace(",", ".");
            string Lon = geopoint.Longitude.ToString().Replace(",", ".");
            if (AlternativeMapType == AlternateMapType.GoogleMaps)
            {
                // Google Maps takes "lat,lon", as in "52.48,10.63"; other maps take query pairs
                // such as "lat=52.48&lng=10.63".
                return Lat + "," + Lon;
            }
            return "lat=" + Lat + "&lng=" + Lon;
        }

        public void PositionMap(DevExpress.XtraMap.GeoPoint geopoint)
        {
            string Lat = geopoint.Latitude.ToString().Replace(",", ".");
            string Lon = geopoint.Longitude.ToString().Replace(",", ".");
            string js;
            // Only the two kinds that enable the read-location items are handled; any other kind
            // leaves the browser as it is.
            switch (AlternativeMapType)
            {
                case AlternateMapType.RailMapOnlineUK:
                    // Runs script in the loaded page, marking the point and zooming to it without
                    // reloading.
                    js = "RM.map.markPosition(" + Lat + "," + Lon + "); ";
                    js += "RM.map.zoomTo([" + Lat + ", " + Lon + "]);";
                    _liveRadarBrowser.ExecuteScriptAsync(js);
                    break;
                case AlternateMapType.GoogleMaps:
                    string url = GetAlternativeRadarBaseUrl(AlternativeMapType);
                    string latlon = GetPointAsString(geopoint);
                    // Builds a URL from the base plus "@lat,lon,17z"; for 52.48, 10.63 that gives
                    // "…/maps/@52.48,10.63,17z", and 17z sets the zoom level.
                    url += "@" + latlon + ",17z";
                    _liveRadarBrowser.Load(url);
                    break;
                default:
                    break;
            }
        }
        private string GetAlternativeRadarBaseUrl(AlternateMapType alternateMapType)
        {
            // Google Maps is the default, used for GoogleMaps and for None.
            string url = "https://www.google.com/maps/";

            switch (alternateMapType)
            {
                case AlternateMapType.RailMapOnlineUK:
                    url = "https://www.RailMapOnline.com/UKIEMap.php";
                    break;
                case AlternateMapType.RailMapOnlineUS:
                    url = "https://www.railmaponline.com/USWestMap.php";
                    break;
            }
            return url;
        }
        private void LoadPrepareWebsite(string url, string name)
        {
            // Collapses to the live browser only before loading.
            splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            LoadRadar(url, name);
        }
        private void LoadAlternativeRadar(AlternateMapType alternateMapType)
        {
            splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            string url = GetAlternativeRadarBaseUrl(alternateMapType);
            // The enum name, such as "RailMapOnlineUK", becomes the status bar name.
            string name = alternateMapType.ToString();
            LoadRadar(url, name);
            // Must follow LoadRadar, which resets the kind to None.
            AlternativeMapType = alternateMapType;
            // Forced on even in preset windows, because LoadRadar may have hidden it.
            barStatusbar.Visible = true;
        }
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadAlternativeRadar(AlternateMapType.RailMapOnlineUK);
        }

        private void btnReadCurrentLocation_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnNeedCurrentLocation?.Invoke(this, EventArgs.Empty);
        }
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadAlternativeRadar(AlternateMapType.RailMapOnlineUS);
        }
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadAlternativeRadar(AlternateMapType.GoogleMaps);
        }
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://www.realtimetrains.co.uk/", "Real Time Trains");
        }
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://umap.openstreetmap.fr/en/map/train-simulator-classic-neu2023_940885#4/52.48/10.63", "All TS Route");
        }
        /// <summary>
        /// Wired to the TSW All Routes item; the handler of the same name without the suffix serves
        /// the Manual Viewer item.
        /// </summary>
        private void barButtonItem16_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://umap.openstreetmap.fr/ja/map/train-sim-world-1-5_1138345#6/48.320/11.184", "All TSW Routes");
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://www.vagonweb.cz/", "VagonWEB Train Compositions");
        }
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://reiseauskunft.bahn.de/bin/bhftafel.exe", "Deutsche Bahn");
        }

        private void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://liveradar.example/live.html", "ThirdRails Live");
        }

        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            // Shared by the ribbon and title bar trackbars, so the value is read from the sender;
            // Convert also accepts the title bar item's string value "100".
            int value = Convert.ToInt32((sender as BarEditItem).EditValue);
            // The trackbar range of 20 to 100 maps to an opacity of 0.2 to 1.0; for example 70
            // gives 0.7.
            Opacity = (value / 100f);
        }

        private void btnToggleColorModus_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Flips between the default skin and a per-form dark skin; the skin name is only set
            // when leaving the default.
            this.LookAndFeel.UseDefaultLookAndFeel = !this.LookAndFeel.UseDefaultLookAndFeel;
            if (this.LookAndFeel.UseDefaultLookAndFeel == false)
            {
                this.LookAndFeel.SkinName = "DevExpress Dark Style";
            }
        }
        public void SetCabModus()
        {
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.SkinName = "DevExpress Dark Style";
            // Cab mode also shrinks the window to 360 by 520 and lowers opacity through the
            // trackbar.
            this.Width = 360;
            this.Height = 520;
            barEditItem1.EditValue = 70;
        }

        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://direkt.bahn.guru/", "Direkt Bahn Guru");
        }
        private void ribbonControl1_PageCategoryClick(object sender, PageCategoryClickEventArgs e)
        {

        }
        private void LoadDefaultBrowser()
        {
            // Returns before BrowserForm_Load has created the browsers.
            if (_liveRadarBrowser == null)
            {
                return;
            }
            var page = ribbonControl1.SelectedPage;
            if (page == pageRttLive)
            {
                LoadRTTLiveSite();
                return;
            }
            if (page == pageRealWorldRadars)
            {
                LoadLiveRadar(Constants.URL_WORLDRADAR, "World Radar");
                return;
            }
            if (page == pageVirtualRadars)
            {
                LoadCommunityRadar();
                return;
            }
            if (page == pageExplore)
            {
                LoadPrepareWebsite("https://www.realtimetrains.co.uk/", "Real Time Trains");
                return;
            }
            if (page == pageLearn)
            {
                LoadOnlineHelp();
                return;
            }
            // The Documentation page shows the PDF viewer instead of loading a site.
            if (page == pageDocumentation)
            {
                SetBrowserVisibility(false, page);
            }
        }
        private void ribbonControl1_SelectedPageChanged(object sender, EventArgs e)
        {
            // The second radar panel is shown only on the Real World Radars page and only while
            // the You check item is on.
            bool show = ribbonControl1.SelectedPage == pageRealWorldRadars && btnThirdRailsRadar.Checked == true;
            ShowYouRadarBrowser(show);
            // Runs after the panel is set, so LoadLiveRadar on that page sees the same choice.
            LoadDefaultBrowser();
        }

        private void LoadOnlineHelp()
        {
            LoadPrepareWebsite("https://www.softhouse.example/ThirdRails/Help/ThirdRails%20Map.html", "ThirdRails Online Help");
        }

        private void btnThirdRailsHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadOnlineHelp();
        }

        private void btnThirdrailsLearn_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://www.liveradar.example/learn.html", "ThirdRails Learn");
        }

        private void btnThirdrailsRoadmap_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://www.liveradar.example/roadmap.html", "ThirdRails Roadmap");
        }

        private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadPrepareWebsite("https://www.youtube.com", "YouTube");
        }

        private void barButtonItem16_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Documentation: the Manual Viewer item shows the PDF viewer.
            SetBrowserVisibility(false, pageDocumentation);
        }

        private void pdfViewerControl_OnPDFFileLoaded(object sender, EventArgs e)
        {
            // Keeps the status bar path in step with the file the viewer opens.
            bstUrl.Caption = pdfViewerControl.ActiveFile;
        }
        /// <summary>
        /// The status bar is hidden for every preset page. The LiveRadars preset hides the other
        /// ribbon pages and loads the community radar.
        /// </summary>
        public void OpenPresetPage(LiveBrowserPresetPages presetPage)
        {
            barStatusbar.Visible = presetPage == LiveBrowserPresetPages.None;
            switch (presetPage)
            {
                case LiveBrowserPresetPages.Documentation:
                    OpenDocumentation();
                    // The window title names the preset shown.
                    Text = "Manual Viewer";
                    break;
                case LiveBrowserPresetPages.Youtube:
                    OpenYoutube();
                    Text = "Youtube";
                    break;
                case LiveBrowserPresetPages.Learn:
                    OpenHelp();
                    Text = "Help";
                    break;
                case LiveBrowserPresetPages.LiveRadars:
                    OpenRadars();
                    break;
                default:
                    break;
            }
        }
        public void OpenRadars()
        {
            // Leaves only the radar pages on the ribbon.
            pageDocumentation.Visible = false;
            pageExplore.Visible = false;
            pageLearn.Visible = false;
            LoadCommunityRadar();
        }
        public void OpenDocumentation()
        {
            // Once CreateBrowsers has attached SelectedPageChanged, selecting this page runs
            // LoadDefaultBrowser, which shows the PDF viewer.
            ribbonControl1.SelectedPage = pageDocumentation;
            SetWindowState(false);
        }
        public void OpenYoutube()
        {
            // The page is selected first, and YouTube is loaded last so that LoadRadar hides the
            // PDF viewer and shows the browser; LoadRadar uses _liveRadarBrowser, which exists
            // only after BrowserForm_Load has run CreateBrowsers.
            ribbonControl1.SelectedPage = pageDocumentation;
            SetWindowState(false);
            LoadPrepareWebsite("https://www.youtube.com", "YouTube");
        }
        private void SetWindowState(bool ribbonVisible = false)
        {
            // With the ribbon hidden, the opacity and color toggle items appear in the title bar
            // to stand in for it.
            ribbonControl1.Visible = ribbonVisible;
            btnWindowBarOpacity.Visibility = ribbonVisible ? BarItemVisibility.Never : BarItemVisibility.Always;
            btnWindowBarToggleModus.Visibility = ribbonVisible ? BarItemVisibility.Never : BarItemVisibility.Always;
        }
        public void OpenHelp()
        {
            // Once the page-change handler is attached, selecting Help loads the online help page.
            ribbonControl1.SelectedPage = pageLearn;
            SetWindowState(false);
        }

        private void btnUKCRSBrowser_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passing pageExplore makes SetBrowserVisibility show the station browser in map view.
            SetBrowserVisibility(false, pageExplore);
        }

        private void bstUrl_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
    }
}
