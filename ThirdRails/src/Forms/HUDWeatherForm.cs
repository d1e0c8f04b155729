/*
 * A borderless, semi-transparent tool window that hosts an embedded Chromium browser showing a
 * weather map, with a header bar for switching services, pausing, centering, sizing and closing.
 * On load it restores or computes its placement, then loads the weather service configuration,
 * adds one check button per enabled service to the popup menu and selects the default service.
 * Selecting a service disposes the previous map provider and creates a new one bound to the
 * browser, which gets the last known location or a fixed fallback coordinate and raises OnCentered
 * to drive the center indicator. The browser panel's right and bottom edges act as resize grips,
 * and the header can collapse on a timer after the pointer leaves it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using ThirdRails.Classes.WeatherMap;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.Weather;

namespace ThirdRails.Forms
{
    public class HUDWeatherForm : XtraForm
    {
        #region Fields
        /// <summary>
        /// Loaded once per LoadWeatherServicesAsync call; supplies the enabled services for the
        /// menu buttons and the default service to select.
        /// </summary>
        private WeatherServicesConfiguration _weatherConfiguration;
        /// <summary>
        /// Service currently displayed; its SupportsPin flag decides whether OnCentered shows the
        /// center indicator, and its Name feeds the header label.
        /// </summary>
        private WeatherServiceConfiguration _currentWeatherService;
        /// <summary>
        /// Built in InitBrowser over svgCenter and the browser; shown from
        /// _weatherMapProvider_OnCentered.
        /// </summary>
        private MapCenterIndicator _mapCenterIndicator;
        /// <summary>
        /// At most one provider exists at a time: SelectWeatherService disposes the old one before
        /// creating the next. It stays null until the first service is selected, which is why most
        /// call sites use ?.
        /// </summary>
        private IWeatherMapProvider _weatherMapProvider;
        /// <summary>
        /// Screen rectangle that SetPosition places the form above; null means the form is centered
        /// on screen instead.
        /// </summary>
        private Rectangle? _anchorBounds;
        /// <summary>
        /// One-shot delay between the pointer leaving the header and the header collapsing;
        /// disposed explicitly in Dispose because it is not added to components.
        /// </summary>
        private Timer collapseTimer = new Timer();
        /// <summary>
        /// Gates the story button's click, so the event is raised only while
        /// SetWeatherEntryAvailability(true) is in effect.
        /// </summary>
        private bool _weatherEntryAvailable;
        private ChromiumWebBrowser _chromeBrowser;
        /// <summary>
        /// Fallback coordinates passed to the provider by SelectWeatherService while no location
        /// has been set through SetCurrentLocation.
        /// </summary>
        private const double DefaultWeatherLatitude = 51.3780d;
        private const double DefaultWeatherLongitude = 0.5279d;
        /// <summary>
        /// Set by the center button so the next OnCentered shows the indicator even on services
        /// that support a pin; cleared after every OnCentered.
        /// </summary>
        private bool _manualCenterRequested;
        /// <summary>
        /// Cleared when the pointer is inside the form; while true, SetFocusToSimWhenOutOfBounds
        /// does not move focus to the sim.
        /// </summary>
        private bool _focusedShiftedToTS;
        private bool _canNavigateToWeather;

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tears down the provider, the indicator, the timer and the browser before the designer
        /// components, and nulls each field so later ?. calls become no-ops.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _weatherMapProvider?.Dispose();
                _weatherMapProvider = null;
                _mapCenterIndicator?.Dispose();
                _mapCenterIndicator = null;
                collapseTimer?.Stop();
                collapseTimer?.Dispose();
                collapseTimer = null;
                if (_chromeBrowser != null)
                {
                    _chromeBrowser.Dispose();
                    _chromeBrowser = null;
                }
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ORs in the Win32 tool-window extended style, which keeps this borderless window out of
        /// the taskbar and the Alt+Tab list.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        /// <summary>
        /// Designer layout: the header panel is docked at the top and holds the buttons, and the
        /// browser panel fills the rest. The popup menu starts with Pause and Hide, and service
        /// buttons are later inserted ahead of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HUDWeatherForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.btnCreateWeatherStory = new DevExpress.XtraEditors.SimpleButton();
            this.lblWeatherService = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox3 = new DevExpress.XtraEditors.SvgImageBox();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.btnHideToolbar = new DevExpress.XtraEditors.SvgImageBox();
            this.btnZoomMapToPlayer = new DevExpress.XtraEditors.SvgImageBox();
            this.btnBackMainHUDpanel = new DevExpress.XtraEditors.SvgImageBox();
            this.btnShrink = new DevExpress.XtraEditors.SvgImageBox();
            this.btnSize = new DevExpress.XtraEditors.SvgImageBox();
            this.separatorControl3 = new DevExpress.XtraEditors.SeparatorControl();
            this.pnlBrowser = new DevExpress.XtraEditors.PanelControl();
            this.svgCenter = new DevExpress.XtraEditors.SvgImageBox();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemPause = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemHideMenu = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomMapToPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShrink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrowser)).BeginInit();
            this.pnlBrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHeader.Controls.Add(this.btnCreateWeatherStory);
            this.pnlHeader.Controls.Add(this.lblWeatherService);
            this.pnlHeader.Controls.Add(this.svgImageBox3);
            this.pnlHeader.Controls.Add(this.btnHideToolbar);
            this.pnlHeader.Controls.Add(this.btnZoomMapToPlayer);
            this.pnlHeader.Controls.Add(this.btnBackMainHUDpanel);
            this.pnlHeader.Controls.Add(this.btnShrink);
            this.pnlHeader.Controls.Add(this.btnSize);
            this.pnlHeader.Controls.Add(this.separatorControl3);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(380, 32);
            this.pnlHeader.TabIndex = 1;
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseDown);
            this.pnlHeader.MouseEnter += new System.EventHandler(this.pnlHeader_MouseEnter);
            this.pnlHeader.MouseLeave += new System.EventHandler(this.pnlHeader_MouseLeave);
            this.pnlHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseMove);
            this.pnlHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseUp);
            // 
            // btnCreateWeatherStory
            // 
            this.btnCreateWeatherStory.AllowFocus = false;
            this.btnCreateWeatherStory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateWeatherStory.Appearance.BackColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.btnCreateWeatherStory.Appearance.ForeColor = System.Drawing.Color.Snow;
            this.btnCreateWeatherStory.Appearance.Options.UseBackColor = true;
            this.btnCreateWeatherStory.Appearance.Options.UseForeColor = true;
            this.btnCreateWeatherStory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCreateWeatherStory.ImageOptions.SvgImage")));
            this.btnCreateWeatherStory.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnCreateWeatherStory.Location = new System.Drawing.Point(143, 4);
            this.btnCreateWeatherStory.LookAndFeel.SkinName = "WXI";
            this.btnCreateWeatherStory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCreateWeatherStory.Name = "btnCreateWeatherStory";
            this.btnCreateWeatherStory.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCreateWeatherStory.Size = new System.Drawing.Size(162, 23);
            toolTipTitleItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Choose Your Weather Story";
            toolTipItem1.Text = "Choose a Zeus preset or create your own weather journey, from misty mornings to sunny spells. Preview your forecast, apply it and drive.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCreateWeatherStory.SuperTip = superToolTip1;
            this.btnCreateWeatherStory.TabIndex = 153;
            this.btnCreateWeatherStory.Text = "Choose Your Weather Story";
            // 
            // lblWeatherService
            // 
            this.lblWeatherService.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblWeatherService.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblWeatherService.Appearance.Options.UseFont = true;
            this.lblWeatherService.Appearance.Options.UseForeColor = true;
            this.lblWeatherService.Location = new System.Drawing.Point(72, 7);
            this.lblWeatherService.Name = "lblWeatherService";
            this.lblWeatherService.Size = new System.Drawing.Size(64, 18);
            this.lblWeatherService.TabIndex = 102;
            this.lblWeatherService.Text = "Loading...";
            // 
            // svgImageBox3
            // 
            this.svgImageBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.svgImageBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svgImageBox3.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.svgImageBox3.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox3.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.svgImageBox3.Location = new System.Drawing.Point(356, 6);
            this.svgImageBox3.Name = "svgImageBox3";
            this.svgImageBox3.Size = new System.Drawing.Size(16, 16);
            this.svgImageBox3.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.svgImageBox3.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox3.SvgImage")));
            this.svgImageBox3.TabIndex = 101;
            this.svgImageBox3.ToolTip = "Close Weather panel";
            this.svgImageBox3.ToolTipController = this.toolTipController1;
            this.svgImageBox3.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.InitialDelay = 1000;
            // 
            // btnHideToolbar
            // 
            this.btnHideToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHideToolbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHideToolbar.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.btnHideToolbar.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnHideToolbar.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnHideToolbar.Location = new System.Drawing.Point(311, 6);
            this.btnHideToolbar.Name = "btnHideToolbar";
            this.btnHideToolbar.Size = new System.Drawing.Size(16, 16);
            this.btnHideToolbar.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnHideToolbar.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHideToolbar.SvgImage")));
            this.btnHideToolbar.TabIndex = 100;
            this.btnHideToolbar.ToolTip = "Auto-hide toolbar";
            this.btnHideToolbar.ToolTipController = this.toolTipController1;
            this.btnHideToolbar.Click += new System.EventHandler(this.btnHideToolbar_Click);
            // 
            // btnZoomMapToPlayer
            // 
            this.btnZoomMapToPlayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomMapToPlayer.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.btnZoomMapToPlayer.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnZoomMapToPlayer.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnZoomMapToPlayer.Location = new System.Drawing.Point(31, 6);
            this.btnZoomMapToPlayer.Name = "btnZoomMapToPlayer";
            this.btnZoomMapToPlayer.Size = new System.Drawing.Size(20, 20);
            this.btnZoomMapToPlayer.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnZoomMapToPlayer.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnZoomMapToPlayer.SvgImage")));
            this.btnZoomMapToPlayer.TabIndex = 56;
            this.btnZoomMapToPlayer.ToolTip = "Center your position on the map";
            this.btnZoomMapToPlayer.ToolTipController = this.toolTipController1;
            this.btnZoomMapToPlayer.Click += new System.EventHandler(this.btnZoomMapToPlayer_Click_1);
            // 
            // btnBackMainHUDpanel
            // 
            this.btnBackMainHUDpanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackMainHUDpanel.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.btnBackMainHUDpanel.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnBackMainHUDpanel.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnBackMainHUDpanel.Location = new System.Drawing.Point(7, 7);
            this.btnBackMainHUDpanel.Name = "btnBackMainHUDpanel";
            this.btnBackMainHUDpanel.Size = new System.Drawing.Size(18, 18);
            this.btnBackMainHUDpanel.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnBackMainHUDpanel.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBackMainHUDpanel.SvgImage")));
            this.btnBackMainHUDpanel.TabIndex = 55;
            this.btnBackMainHUDpanel.ToolTip = "More options...";
            this.btnBackMainHUDpanel.ToolTipController = this.toolTipController1;
            this.btnBackMainHUDpanel.Click += new System.EventHandler(this.btnBackMainHUDpanel_Click);
            // 
            // btnShrink
            // 
            this.btnShrink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShrink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShrink.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnShrink.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnShrink.Location = new System.Drawing.Point(331, 6);
            this.btnShrink.Name = "btnShrink";
            this.btnShrink.Size = new System.Drawing.Size(16, 16);
            this.btnShrink.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnShrink.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnShrink.SvgImage")));
            this.btnShrink.TabIndex = 36;
            this.btnShrink.Text = "svgImageBox2";
            this.btnShrink.ToolTip = "Shrink Weather Form";
            this.btnShrink.Visible = false;
            this.btnShrink.Click += new System.EventHandler(this.btnShrink_Click);
            // 
            // btnSize
            // 
            this.btnSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSize.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnSize.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnSize.Location = new System.Drawing.Point(331, 7);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(16, 16);
            this.btnSize.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnSize.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSize.SvgImage")));
            this.btnSize.TabIndex = 35;
            this.btnSize.Text = "svgImageBox2";
            this.btnSize.ToolTip = "Expand Radar Form";
            this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
            // 
            // separatorControl3
            // 
            this.separatorControl3.AutoSizeMode = true;
            this.separatorControl3.LineColor = System.Drawing.Color.DimGray;
            this.separatorControl3.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl3.Location = new System.Drawing.Point(49, 8);
            this.separatorControl3.Name = "separatorControl3";
            this.separatorControl3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.separatorControl3.Size = new System.Drawing.Size(19, 16);
            this.separatorControl3.TabIndex = 103;
            // 
            // pnlBrowser
            // 
            this.pnlBrowser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBrowser.Controls.Add(this.svgCenter);
            this.pnlBrowser.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBrowser.Location = new System.Drawing.Point(0, 32);
            this.pnlBrowser.Name = "pnlBrowser";
            this.pnlBrowser.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.pnlBrowser.Size = new System.Drawing.Size(380, 258);
            this.pnlBrowser.TabIndex = 38;
            // 
            // svgCenter
            // 
            this.svgCenter.BackColor = System.Drawing.Color.White;
            this.svgCenter.Location = new System.Drawing.Point(143, 99);
            this.svgCenter.Name = "svgCenter";
            this.svgCenter.Size = new System.Drawing.Size(25, 25);
            this.svgCenter.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgCenter.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgCenter.SvgImage")));
            this.svgCenter.TabIndex = 0;
            this.svgCenter.Text = "svgImageBox1";
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPause, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHideMenu)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // barCheckItemPause
            // 
            this.barCheckItemPause.Caption = "Pause";
            this.barCheckItemPause.Hint = "Pause live updates so you can interact with the weather map.";
            this.barCheckItemPause.Id = 22;
            this.barCheckItemPause.Name = "barCheckItemPause";
            this.barCheckItemPause.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemPause_CheckedChanged);
            // 
            // barButtonItemHideMenu
            // 
            this.barButtonItemHideMenu.Caption = "Hide this Menu";
            this.barButtonItemHideMenu.Id = 4;
            this.barButtonItemHideMenu.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barButtonItemHideMenu.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barButtonItemHideMenu.Name = "barButtonItemHideMenu";
            this.barButtonItemHideMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemHideMenu,
            this.barCheckItemPause});
            this.barManager1.MaxItemId = 23;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(380, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 290);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(380, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 290);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(380, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 290);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "✌";
            this.barButtonItem3.Id = 10;
            this.barButtonItem3.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Tag = "✌";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "✌";
            this.barButtonItem4.Id = 11;
            this.barButtonItem4.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem4.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.Tag = "✌";
            // 
            // HUDWeatherForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 290);
            this.Controls.Add(this.pnlBrowser);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HUDWeatherForm";
            this.Opacity = 0.7D;
            this.ShowInTaskbar = false;
            this.Text = "HUDWeatherForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HUDWeatherForm_FormClosing);
            this.Load += new System.EventHandler(this.HUDWeatherForm_Load);
            this.VisibleChanged += new System.EventHandler(this.HUDWeatherForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomMapToPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShrink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrowser)).EndInit();
            this.pnlBrowser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.PanelControl pnlBrowser;
        private DevExpress.XtraEditors.SvgImageBox btnSize;
        private DevExpress.XtraEditors.SvgImageBox btnShrink;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.SvgImageBox btnBackMainHUDpanel;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHideMenu;
        private DevExpress.XtraEditors.SvgImageBox btnZoomMapToPlayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.SvgImageBox btnHideToolbar;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox3;
        private DevExpress.XtraEditors.LabelControl lblWeatherService;
        private DevExpress.XtraEditors.SeparatorControl separatorControl3;
        private DevExpress.XtraBars.BarCheckItem barCheckItemPause;
        private DevExpress.XtraEditors.SvgImageBox svgCenter;
        private DevExpress.XtraEditors.SimpleButton btnCreateWeatherStory;

        #endregion Windows Form Designer generated code

        public string ViewId { get; set; }
        #region CTR & Load
        int WS_EX_TOOLWINDOW = 0x80;
        /// <summary>
        /// Size used by the shrink button and as the minimum on restore; a form of exactly this
        /// size counts as shrunk when choosing which size button to show. It is larger than the
        /// resize minimum of 380x290.
        /// </summary>
        Size _defaultSize = new Size(420, 320);

        /// <summary>
        /// InitializeComponent must run first because InitBrowser adds the browser to pnlBrowser
        /// and wraps svgCenter. The story button stays hidden until
        /// SetWeatherEntryAvailability(true) is called.
        /// </summary>
        public HUDWeatherForm(Rectangle? anchorBounds)
        {
            InitializeComponent();
            btnCreateWeatherStory.Visible = false;
            btnCreateWeatherStory.Click += (sender, e) => 
            {
                if (_weatherEntryAvailable)
                    WeatherStoryRequested?.Invoke(this, EventArgs.Empty);
            };


            InitBrowser();

            pnlBrowser.MouseDown += Pnl_MouseDown;
            pnlBrowser.MouseMove += Pnl_MouseMove;
            pnlBrowser.MouseUp += (s, e) => StopResize();
            // Leaving the panel resets the grip to its narrow idle width and undoes the wider
            // padding that Pnl_MouseMove applies.
            pnlBrowser.MouseLeave += (s, e) => { _currentGrip = _gripBase; pnlBrowser.Cursor = Cursors.Default; pnlBrowser.Padding = new Padding(0, 0, 1, 1); };
            collapseTimer.Interval = 700; // ms
            collapseTimer.Tick += CollapseTimer_Tick;
            _anchorBounds = anchorBounds;
        }

        /// <summary>
        /// Placement comes from WindowPlacementStore when it has saved data, otherwise from
        /// SetPosition. A restored size smaller than the default in either dimension is replaced by
        /// the default, e.g. 400x330 becomes 420x320. Services then load asynchronously, so the
        /// header shows "Loading..." until they are ready.
        /// </summary>
        private async void HUDWeatherForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (!WindowPlacementStore.Restore(this)) // no saved placement
                {
                    SetPosition(); // your existing first-show behavior
                }
                else
                {
                    if ((Width < _defaultSize.Width) || (Height < _defaultSize.Height))
                    {
                        Size = _defaultSize;
                    }
                    SetFocusToActiveSim();
                }
                // Only an exact 420x320 shows the expand button; any other size, such as 720x540
                // or a size dragged by hand, shows the shrink button.
                var isShrinked = (this.Width == _defaultSize.Width && this.Height == _defaultSize.Height);
                this.DoWeatherPanelSizeSettings(isShrinked);
            }
            await LoadWeatherServicesAsync();
        }

        public event EventHandler OnHide;
        public event EventHandler WeatherStoryRequested;

        /// <summary>
        /// Controls both the button's visibility and the click gate, so hiding the button also
        /// blocks any pending click from raising WeatherStoryRequested.
        /// </summary>
        internal void SetWeatherEntryAvailability(bool available)
        {
            _weatherEntryAvailable = available;
            btnCreateWeatherStory.Visible = available;
        }

        /// <summary>
        /// The browser starts on about:blank; the map URL comes from the provider that
        /// SelectWeatherService creates later. Console messages are subscribed with an empty
        /// handler and discarded.
        /// </summary>
        private void InitBrowser()
        {
            // Initialize CefSharp
            string url = "about:blank";
            _chromeBrowser = new ChromiumWebBrowser(url);
            _chromeBrowser.FrameLoadEnd += _chromeBrowser_FrameLoadEnd;
            _chromeBrowser.Dock = DockStyle.Fill;
            pnlBrowser.Controls.Add(_chromeBrowser);

            this._chromeBrowser.ConsoleMessage += (sender, args) => { };
            _mapCenterIndicator = new MapCenterIndicator(svgCenter, _chromeBrowser);
        }

        /// <summary>
        /// Ignores subframes and invalid frames, so only the main document load reaches the
        /// provider. The provider is copied to a local first, so a service switch between the null
        /// check and the call cannot null it. Exceptions are caught because nothing else would
        /// catch them in an async void handler.
        /// </summary>
        private async void _chromeBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            try
            {
                if (e.Frame == null || !e.Frame.IsValid || !e.Frame.IsMain) return;

                IWeatherMapProvider provider = _weatherMapProvider;
                if (provider != null)
                    await provider.OnMainFrameLoadedAsync(e.Frame);
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Weather Services
        /// <summary>
        /// Rebuilds the service items in the popup menu, so calling it again replaces the buttons
        /// instead of duplicating them. Each old button is unlinked from the menu, unsubscribed,
        /// removed from the bar manager and disposed.
        /// </summary>
        private async Task LoadWeatherServicesAsync()
        {
            _weatherConfiguration = await WeatherServicesConfiguration.LoadAsync();
            _currentWeatherService = _weatherConfiguration.DefaultService;

            // Remove all previously created buttons
            foreach (var button in _weatherServiceButtons)
            {
                var itemLink = popupMenu.ItemLinks.FirstOrDefault(link => ReferenceEquals(link.Item, button));
                if (itemLink != null)
                {
                    popupMenu.ItemLinks.Remove(itemLink);
                }

                button.ItemClick -= WeatherServiceButton_ItemClick;
                barManager1.Items.Remove(button);
                button.Dispose();
            }

            _weatherServiceButtons.Clear();

            var pauseItemLink = popupMenu.ItemLinks.FirstOrDefault(link => ReferenceEquals(link.Item, barCheckItemPause));
            var hideItemLink = popupMenu.ItemLinks.FirstOrDefault(link => ReferenceEquals(link.Item, barButtonItemHideMenu));
            // New buttons go just before Pause, or before Hide if Pause is missing, or else at the
            // end. For example, a menu of [Pause, Hide] with services A and B gives insertIndex 0
            // and ends as [A, B, Pause, Hide].
            int insertIndex;
            if (pauseItemLink != null)
            {
                insertIndex = popupMenu.ItemLinks.IndexOf(pauseItemLink);
            }
            else if (hideItemLink != null)
            {
                insertIndex = popupMenu.ItemLinks.IndexOf(hideItemLink);
            }
            else
            {
                insertIndex = popupMenu.ItemLinks.Count;
            }

            // Create a button for each enabled weather service
            foreach (var service in _weatherConfiguration.EnabledServices)
            {
                var button = new DevExpress.XtraBars.BarButtonItem
                {
                    Caption = service.Name,
                    Tag = service,
                    ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check,
                    Down = (service == _currentWeatherService)
                };

                button.ItemClick += WeatherServiceButton_ItemClick;
                barManager1.Items.Add(button);
                popupMenu.ItemLinks.Insert(insertIndex, button);
                _weatherServiceButtons.Add(button);
                insertIndex++;
            }

            if (pauseItemLink != null)
            {
                // Draws a separator above Pause only when at least one service button sits above
                // it.
                pauseItemLink.BeginGroup = _weatherServiceButtons.Count > 0;
            }

            if (hideItemLink != null)
            {
                hideItemLink.BeginGroup = false;
            }

            // Navigate to the default service
            SelectWeatherService(_weatherConfiguration.DefaultService);
            UpdateWeatherServiceHeader();
        }

        private void NavigateToCurrentWeatherLocation()
        {
            SelectWeatherService(_currentWeatherService);
        }

        /// <summary>
        /// Swaps the provider by disposing the old one, creating a new one for the browser and
        /// subscribing to its OnCentered. It then passes the last known location, or the fallback
        /// coordinates, to the new provider. Button check states are not touched here;
        /// WeatherServiceButton_ItemClick sets them.
        /// </summary>
        private void SelectWeatherService(WeatherServiceConfiguration service)
        {
            if (service == null)
                return;


            _currentWeatherService = service;

            // Dispose old provider
            _weatherMapProvider?.Dispose();

            // Create new provider based on URL type
            // Navigate to the URL
            _weatherMapProvider = WeatherMapProviderFactory.Create(_chromeBrowser, service);
            _weatherMapProvider.OnCentered += _weatherMapProvider_OnCentered;

            var loc = _currentLocation ?? new Location() { Lat = DefaultWeatherLatitude, Long = DefaultWeatherLongitude };
            _weatherMapProvider.SetCurrentLocation(loc);
        }

        /// <summary>
        /// The indicator appears after every centering on services without a pin, but on pin
        /// services only after the user pressed the center button. The flag resets each time, so
        /// one click affects one centering.
        /// </summary>
        private void _weatherMapProvider_OnCentered(object sender, EventArgs e)
        {
            if (!_currentWeatherService.SupportsPin || _manualCenterRequested)
                _mapCenterIndicator.Show();

            _manualCenterRequested = false;
        }

        private void UpdateWeatherServiceHeader()
        {
            if (_weatherMapProvider == null)
                return;

            // Produces e.g. "RainViewer - Paused" while the provider reports paused, and "Weather"
            // when no service is set.
            var label = _currentWeatherService?.Name ?? "Weather";
            if (_weatherMapProvider.IsPaused)
                label += " - Paused";
      
            lblWeatherService.Text = label; // e.g. "OpenWeatherMap" or "RainViewer"
        }

        /// <summary>
        /// Each button's Tag holds the configuration assigned in LoadWeatherServicesAsync; a click
        /// on an item without one is ignored.
        /// </summary>
        private void WeatherServiceButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Get the configuration from the button's tag
            var service = e.Item.Tag as WeatherServiceConfiguration;
            if (service == null)
            {
                return;
            }

            // Update button states (only one can be active)
            _currentWeatherService = service;
            // Check-style buttons toggle themselves on click, so every button is reset by
            // reference so that only the chosen one stays down.
            foreach (var button in _weatherServiceButtons)
            {
                button.Down = ReferenceEquals(button.Tag, service);
            }

            // Navigate to the selected service
            NavigateToCurrentWeatherLocation();
            UpdateWeatherServiceHeader();
            popupMenu.HidePopup();
        }

        public void UpdateWeatherRadar()
        {
            SetFocusToSimWhenOutOfBounds();
        }
        /// <summary>
        /// Acts only while this form is the active form. The two point conversions cancel out,
        /// leaving the screen mouse position, which matches Bounds because that is also in screen
        /// coordinates for a top-level form. Focus goes to the sim only when the pointer is outside
        /// and the popup menu is closed.
        /// </summary>
        private void SetFocusToSimWhenOutOfBounds()
        {
            if (Form.ActiveForm == this)
            {
                var clientPoint = PointToClient(PointToScreen(Control.MousePosition));
                if (this.Bounds.Contains(clientPoint))
                {
                    _focusedShiftedToTS = false;
                    return;
                }

                if (!_focusedShiftedToTS && !popupMenu.Visible)
                {
                    SetFocusToActiveSim();
                }
            }
        }

        /// <summary>
        /// Places the form's bottom edge 10 px above the anchor's top, left-aligned with it. For
        /// example, an anchor top of 900 and a height of 320 give Y = 570. Focus is then handed
        /// back to the sim.
        /// </summary>
        public void SetPosition()
        {
            if (_anchorBounds == null)
            {
                CenterToScreen();
                return;
            }

            Location = new Point(_anchorBounds.Value.Left, _anchorBounds.Value.Top - this.Height - 10);
            this.SetFocusToActiveSim();
        }

        private void SetFocusToActiveSim()
        {
            ThirdRails.Helpers.ProcessHelper.SetFocusToActiveSim();
        }

        /// <summary>
        /// Hides instead of closing, so the browser and provider survive; VisibleChanged pauses the
        /// provider, and OnHide tells the owner.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Hide();
            if (OnHide != null)
            {
                OnHide(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts a drag of the whole form from the header with any mouse button; lastLocation is
        /// the grab point in header client coordinates.
        /// </summary>
        private void pnl_MouseDown(object sender, MouseEventArgs e)
        {
            this.ActiveControl = null; // fixes issue with window focus management, again...
            mouseDown = true;
            lastLocation = e.Location;
        }

        /// <summary>
        /// Moves the form by the pointer's offset from the grab point. Grabbing at (10,5) and
        /// moving to (30,5) shifts the form 20 px right; the header moves with the form, so e stays
        /// relative to the same grab point.
        /// </summary>
        private void pnl_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                this.UpdateWeatherRadar();
            }
        }

        private void pnl_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void DoWeatherPanelSizeSettings(bool shrinked)
        {
            //Set properties based on the panel size
            this.btnSize.Visible = shrinked;
            this.btnShrink.Visible = !shrinked;
        }

        /// <summary>
        /// Expands to a fixed 720x540, which then shows the shrink button.
        /// </summary>
        private void btnSize_Click(object sender, EventArgs e)
        {
            //Expand the panel
            this.Width = 720;
            this.Height = 540;
            this.DoWeatherPanelSizeSettings(false);

        }

        private void btnShrink_Click(object sender, EventArgs e)
        {
            //Shrink the panel
            this.Width = _defaultSize.Width;
            this.Height = _defaultSize.Height;
            this.DoWeatherPanelSizeSettings(true);

        }

        /// <summary>
        /// Moves focus to the header before opening the menu at the cursor.
        /// </summary>
        private void btnBackMainHUDpanel_Click(object sender, EventArgs e)
        {
            this.ActiveControl = pnlHeader;
            popupMenu.ShowPopup(MousePosition);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupMenu.HidePopup();
        }

        /// <summary>
        /// Buttons created by LoadWeatherServicesAsync, kept so a reload can remove them and clicks
        /// can reset their check states.
        /// </summary>
        private readonly List<DevExpress.XtraBars.BarButtonItem> _weatherServiceButtons = new List<DevExpress.XtraBars.BarButtonItem>();

        /// <summary>
        /// Stores the location even when no provider exists yet, so the next SelectWeatherService
        /// starts from it.
        /// </summary>
        public void SetCurrentLocation(Location currentLocation)
        {
            _currentLocation = currentLocation;
            _weatherMapProvider?.SetCurrentLocation(currentLocation);
        }

        /// <summary>
        /// Saves the placement that WindowPlacementStore.Restore reads back in HUDWeatherForm_Load.
        /// </summary>
        private void HUDWeatherForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowPlacementStore.Save(this);
        }
        #endregion

        #region Form Resizing
        /// <summary>
        /// Only the right and bottom edges resize, so Location never changes during a resize.
        /// </summary>
        private enum ResizeDir { None, Right, Bottom, BottomRight }
        /// <summary>
        /// Grip width in pixels while the pointer is away from the edges; 8 px applies once it
        /// comes within 8 px of the right or bottom edge.
        /// </summary>
        private int _gripBase = 3; // idle cursor-only handle
        private int _gripHover = 8; // chat-style invisible grip
        private ResizeDir _activeDir = ResizeDir.None;
        /// <summary>
        /// Bounds and screen mouse position captured at mouse down; resize deltas are measured from
        /// these, not from the previous move.
        /// </summary>
        private Rectangle _startBounds;
        private Point _startMouseScreen;
        /// <summary>
        /// Lower size limit applied through Math.Max on each resize step.
        /// </summary>
        private const int MinW = 380, MinH = 290;
        /// <summary>
        /// Grip width from the latest Pnl_MouseMove or MouseLeave, used by Pnl_MouseDown's hit
        /// test.
        /// </summary>
        private int _currentGrip;
        private bool mouseDown;
        private Point lastLocation;
        /// <summary>
        /// Last location given to SetCurrentLocation; null until the first call.
        /// </summary>
        private Location _currentLocation;

        /// <summary>
        /// Left button only. The press starts a resize only when it lands inside the current grip.
        /// Mouse capture keeps move and up events coming to the panel after the cursor leaves it
        /// during a fast drag.
        /// </summary>
        private void Pnl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            _activeDir = HitTestRB(pnlBrowser, e.Location, _currentGrip);
            if (_activeDir == ResizeDir.None) return;

            _isResizing = true;
            _startBounds = this.Bounds;
            _startMouseScreen = Control.MousePosition;
            pnlBrowser.Capture = true;
        }

        /// <summary>
        /// While resizing, the dragged edges follow the screen mouse delta and are clamped to the
        /// minimum size. For example, a start width of 420 dragged 50 px right gives 470, while a
        /// drag of 100 px left gives 320, which is clamped to 380.
        /// </summary>
        private void Pnl_MouseMove(object sender, MouseEventArgs e)
        {
            pnlBrowser.Padding = new Padding(0, 0, 3, 3);
            if (_isResizing)
            {
                var cur = Control.MousePosition;
                int dx = cur.X - _startMouseScreen.X;
                int dy = cur.Y - _startMouseScreen.Y;
                var r = _startBounds;

                switch (_activeDir)
                {
                    case ResizeDir.Right: r.Width = Math.Max(MinW, _startBounds.Width + dx); break;
                    case ResizeDir.Bottom: r.Height = Math.Max(MinH, _startBounds.Height + dy); break;
                    case ResizeDir.BottomRight:
                        r.Width = Math.Max(MinW, _startBounds.Width + dx);
                        r.Height = Math.Max(MinH, _startBounds.Height + dy);
                        break;
                }
                this.Bounds = r; // setting Bounds keeps placement/minimized state sane
                return;
            }


            // cues near edges (even if not pressed) and update cursor
            var isHovering = e.X >= pnlBrowser.ClientSize.Width - 8
              || e.Y >= pnlBrowser.ClientSize.Height - 8;
            _currentGrip = isHovering ? _gripHover : _gripBase;

            var dir = HitTestRB(pnlBrowser, e.Location, _currentGrip);
            pnlBrowser.Cursor = dir switch
            {
                ResizeDir.Right => Cursors.SizeWE,
                ResizeDir.Bottom => Cursors.SizeNS,
                ResizeDir.BottomRight => Cursors.SizeNWSE,
                _ => Cursors.Default
            };
        }
        /// <summary>
        /// Runs on mouse up and clears the resize state, capture and cursor together, so the next
        /// move falls back to hover cues.
        /// </summary>
        private void StopResize()
        {
            _isResizing = false;
            _activeDir = ResizeDir.None;
            pnlBrowser.Capture = false;
            pnlBrowser.Cursor = Cursors.Default;
        }
        #endregion Form Resizing


        private void SetCheckButtons()
        {
        }

        /// <summary>
        /// Swaps Gray and White fill; any other colour becomes White.
        /// </summary>
        private void ToggleButtonStyle(SvgImageBox btn)
        {
            btn.ItemAppearance.Normal.FillColor = btn.ItemAppearance.Normal.FillColor == System.Drawing.Color.Gray ? System.Drawing.Color.White : System.Drawing.Color.Gray;
        }

        /// <summary>
        /// The timer stops first, so it fires once per leave. The pointer is checked again because
        /// the header raises MouseLeave when the pointer moves onto one of its child buttons.
        /// </summary>
        private void CollapseTimer_Tick(object sender, EventArgs e)
        {
            collapseTimer.Stop();

            // If user clicked something (menu opened?) or pinned, do nothing
            if (!_autoMinimizeToolbar) return;

            var p = pnlHeader.PointToClient(Cursor.Position);
            if (!pnlHeader.ClientRectangle.Contains(p)) // pointer actually left
                HideToolbarPanel();
        }

        /// <summary>
        /// Stop then Start restarts the full 700 ms countdown on each leave.
        /// </summary>
        private void StartCollapseTimer()
        {
            collapseTimer.Stop();
            collapseTimer.Start();
        }

        private void StopCollapseTimer()
        {
            collapseTimer.Stop();
        }

        /// <summary>
        /// The icon's fill alternates between Gray and White to show the auto-hide state.
        /// </summary>
        private void ToggleToolbarState()
        {
            _autoMinimizeToolbar = !_autoMinimizeToolbar;
            btnHideToolbar.ItemAppearance.Normal.FillColor = btnHideToolbar.ItemAppearance.Normal.FillColor == Color.Gray ? Color.White : Color.Gray;
        }

        private readonly int _toolbarExpandedHeight = 32;
        /// <summary>
        /// A 6 px strip remains when collapsed, so the pointer can still enter the header and raise
        /// MouseEnter to expand it.
        /// </summary>
        private readonly int _toolbarMinHeight = 6;
        private bool _autoMinimizeToolbar;
        private bool _isResizing;

        private void ShowToolbarPanel() => pnlHeader.Height = _toolbarExpandedHeight;

        private void HideToolbarPanel()
        {
            if (!_autoMinimizeToolbar) return;
            pnlHeader.Height = _toolbarMinHeight; // collapsed
        }

        private void btnHideToolbar_Click(object sender, EventArgs e)
        {
            ToggleToolbarState();
        }

        private void pnlHeader_MouseLeave(object sender, EventArgs e)
        {
            if (!_autoMinimizeToolbar) return;
            // Start timer instead of collapsing instantly
            StartCollapseTimer();
        }

        /// <summary>
        /// Entering cancels any pending collapse and always restores the full height, even when
        /// auto-hide is off.
        /// </summary>
        private void pnlHeader_MouseEnter(object sender, EventArgs e)
        {
            StopCollapseTimer();
            ShowToolbarPanel();
        }

        /// <summary>
        /// The Pause check item drives the provider directly; the header then shows or drops the
        /// "Paused" suffix.
        /// </summary>
        private void barCheckItemPause_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barCheckItemPause.Checked)
                _weatherMapProvider?.Pause();
            else
                _weatherMapProvider?.Resume();

            UpdateWeatherServiceHeader();
        }

        private void btnZoomMapToPlayer_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The flag is set before Center so OnCentered sees it even if the provider raises the
        /// event during the call.
        /// </summary>
        private void btnZoomMapToPlayer_Click_1(object sender, EventArgs e)
        {
            _manualCenterRequested = true;
            _weatherMapProvider?.Center();
        }

        /// <summary>
        /// Hiding the form pauses the provider and showing it resumes the provider.
        /// </summary>
        private void HUDWeatherForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                _weatherMapProvider?.Resume();
            else
                _weatherMapProvider?.Pause();
        }

        /// <summary>
        /// Bottom-right wins when both edges match. With a client width of 380 and a grip of 8, X
        /// &gt;= 372 counts as the right edge.
        /// </summary>
        private static ResizeDir HitTestRB(Control c, Point p, int grip)
        {
            bool onRight = p.X >= c.ClientSize.Width - grip;
            bool onBottom = p.Y >= c.ClientSize.Height - grip;
            if (onRight && onBottom) return ResizeDir.BottomRight;
            if (onRight) return ResizeDir.Right;
            if (onBottom) return ResizeDir.Bottom;
            return ResizeDir.None;
        }
    }
}
