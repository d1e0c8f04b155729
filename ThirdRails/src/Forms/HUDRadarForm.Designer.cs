namespace ThirdRails.Forms
{
    partial class HUDRadarForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HUDRadarForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.btnLiveWeather = new DevExpress.XtraEditors.SvgImageBox();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.svgImageBox3 = new DevExpress.XtraEditors.SvgImageBox();
            this.btnHideToolbar = new DevExpress.XtraEditors.SvgImageBox();
            this.btnFinish = new DevExpress.XtraEditors.SvgImageBox();
            this.btnEbula = new DevExpress.XtraEditors.SvgImageBox();
            this.btnSpeedometer = new DevExpress.XtraEditors.SvgImageBox();
            this.btnMapOptions = new DevExpress.XtraEditors.SvgImageBox();
            this.btnZoomMapToPlayer = new DevExpress.XtraEditors.SvgImageBox();
            this.btnBackMainHUDpanel = new DevExpress.XtraEditors.SvgImageBox();
            this.btnDistance = new DevExpress.XtraEditors.SvgImageBox();
            this.btnShrink = new DevExpress.XtraEditors.SvgImageBox();
            this.btnSize = new DevExpress.XtraEditors.SvgImageBox();
            this.btnChat = new DevExpress.XtraEditors.SvgImageBox();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl3 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.pnlChat = new DevExpress.XtraEditors.PanelControl();
            this.svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.btnAnnounce = new DevExpress.XtraEditors.SvgImageBox();
            this.txtChat = new DevExpress.XtraEditors.ButtonEdit();
            this.pnlBrowser = new DevExpress.XtraEditors.PanelControl();
            this.pnlTelemetry = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblElevationPercentage = new DevExpress.XtraEditors.LabelControl();
            this.lblDistance = new DevExpress.XtraEditors.LabelControl();
            this.elevationControl1 = new ThirdRails.Usercontrols.ElevationControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnLiveBrowserMenu = new DevExpress.XtraBars.BarButtonItem();
            this.btnWaveMnu = new DevExpress.XtraBars.BarButtonItem();
            this.btnBroadcastData = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateWeatherStory = new DevExpress.XtraBars.BarButtonItem();
            this.btnManualViewer = new DevExpress.XtraBars.BarButtonItem();
            this.btnYoutube = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnWave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.btnFinishConfirmed = new DevExpress.XtraBars.BarButtonItem();
            this.btnFinishCanceled = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.popupMenuWave = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuFinisch = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLiveWeather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEbula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSpeedometer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMapOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomMapToPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShrink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChat)).BeginInit();
            this.pnlChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnnounce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTelemetry)).BeginInit();
            this.pnlTelemetry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuWave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFinisch)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHeader.Controls.Add(this.btnLiveWeather);
            this.pnlHeader.Controls.Add(this.svgImageBox3);
            this.pnlHeader.Controls.Add(this.btnHideToolbar);
            this.pnlHeader.Controls.Add(this.btnFinish);
            this.pnlHeader.Controls.Add(this.btnEbula);
            this.pnlHeader.Controls.Add(this.btnSpeedometer);
            this.pnlHeader.Controls.Add(this.btnMapOptions);
            this.pnlHeader.Controls.Add(this.btnZoomMapToPlayer);
            this.pnlHeader.Controls.Add(this.btnBackMainHUDpanel);
            this.pnlHeader.Controls.Add(this.btnDistance);
            this.pnlHeader.Controls.Add(this.btnShrink);
            this.pnlHeader.Controls.Add(this.btnSize);
            this.pnlHeader.Controls.Add(this.btnChat);
            this.pnlHeader.Controls.Add(this.separatorControl1);
            this.pnlHeader.Controls.Add(this.separatorControl3);
            this.pnlHeader.Controls.Add(this.separatorControl2);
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
            // btnLiveWeather
            // 
            this.btnLiveWeather.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLiveWeather.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnLiveWeather.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnLiveWeather.Location = new System.Drawing.Point(82, 5);
            this.btnLiveWeather.Name = "btnLiveWeather";
            this.btnLiveWeather.Size = new System.Drawing.Size(22, 22);
            this.btnLiveWeather.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnLiveWeather.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLiveWeather.SvgImage")));
            this.btnLiveWeather.TabIndex = 102;
            this.btnLiveWeather.Text = "svgImageBox2";
            this.btnLiveWeather.ToolTip = "Show weather context";
            this.btnLiveWeather.ToolTipController = this.toolTipController1;
            this.btnLiveWeather.Click += new System.EventHandler(this.btnLiveWeather_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.InitialDelay = 1000;
            // 
            // svgImageBox3
            // 
            this.svgImageBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.svgImageBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svgImageBox3.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.svgImageBox3.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox3.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.svgImageBox3.Location = new System.Drawing.Point(356, 6);
            this.svgImageBox3.Name = "svgImageBox3";
            this.svgImageBox3.Size = new System.Drawing.Size(16, 16);
            this.svgImageBox3.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.svgImageBox3.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox3.SvgImage")));
            this.svgImageBox3.TabIndex = 101;
            this.svgImageBox3.ToolTip = "Close Radar panel";
            this.svgImageBox3.ToolTipController = this.toolTipController1;
            this.svgImageBox3.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // btnHideToolbar
            // 
            this.btnHideToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHideToolbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHideToolbar.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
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
            // btnFinish
            // 
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnFinish.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnFinish.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnFinish.Location = new System.Drawing.Point(245, 5);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(21, 21);
            this.btnFinish.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnFinish.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinish.SvgImage")));
            this.btnFinish.TabIndex = 99;
            this.btnFinish.Text = "svgImageBox2";
            this.btnFinish.ToolTip = "Finish Service";
            this.btnFinish.ToolTipController = this.toolTipController1;
            this.btnFinish.Click += new System.EventHandler(this.svgImageBox5_Click);
            // 
            // btnEbula
            // 
            this.btnEbula.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEbula.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnEbula.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnEbula.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnEbula.Location = new System.Drawing.Point(56, 5);
            this.btnEbula.Name = "btnEbula";
            this.btnEbula.Size = new System.Drawing.Size(21, 21);
            this.btnEbula.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnEbula.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEbula.SvgImage")));
            this.btnEbula.TabIndex = 96;
            this.btnEbula.ToolTip = "EBula";
            this.btnEbula.ToolTipController = this.toolTipController1;
            this.btnEbula.Click += new System.EventHandler(this.svgImageBox3_Click);
            // 
            // btnSpeedometer
            // 
            this.btnSpeedometer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpeedometer.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnSpeedometer.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnSpeedometer.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnSpeedometer.Location = new System.Drawing.Point(29, 5);
            this.btnSpeedometer.Name = "btnSpeedometer";
            this.btnSpeedometer.Size = new System.Drawing.Size(21, 21);
            this.btnSpeedometer.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnSpeedometer.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSpeedometer.SvgImage")));
            this.btnSpeedometer.TabIndex = 95;
            this.btnSpeedometer.ToolTip = "Speedometer";
            this.btnSpeedometer.ToolTipController = this.toolTipController1;
            this.btnSpeedometer.Click += new System.EventHandler(this.svgImageBox4_Click);
            // 
            // btnMapOptions
            // 
            this.btnMapOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMapOptions.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnMapOptions.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnMapOptions.Location = new System.Drawing.Point(141, 5);
            this.btnMapOptions.Name = "btnMapOptions";
            this.btnMapOptions.Size = new System.Drawing.Size(20, 20);
            this.btnMapOptions.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnMapOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnMapOptions.SvgImage")));
            this.btnMapOptions.TabIndex = 57;
            this.btnMapOptions.Text = "svgImageBox2";
            this.btnMapOptions.ToolTip = "Load the station layer waypoints for freeroam guidance";
            this.btnMapOptions.ToolTipController = this.toolTipController1;
            this.btnMapOptions.Click += new System.EventHandler(this.btnMapOptions_Click);
            // 
            // btnZoomMapToPlayer
            // 
            this.btnZoomMapToPlayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomMapToPlayer.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnZoomMapToPlayer.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnZoomMapToPlayer.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnZoomMapToPlayer.Location = new System.Drawing.Point(115, 6);
            this.btnZoomMapToPlayer.Name = "btnZoomMapToPlayer";
            this.btnZoomMapToPlayer.Size = new System.Drawing.Size(20, 20);
            this.btnZoomMapToPlayer.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnZoomMapToPlayer.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnZoomMapToPlayer.SvgImage")));
            this.btnZoomMapToPlayer.TabIndex = 56;
            this.btnZoomMapToPlayer.ToolTip = "Follow your train";
            this.btnZoomMapToPlayer.ToolTipController = this.toolTipController1;
            this.btnZoomMapToPlayer.Click += new System.EventHandler(this.btnZoomMapToPlayer_Click);
            // 
            // btnBackMainHUDpanel
            // 
            this.btnBackMainHUDpanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackMainHUDpanel.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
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
            // btnDistance
            // 
            this.btnDistance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDistance.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnDistance.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnDistance.Location = new System.Drawing.Point(205, 5);
            this.btnDistance.Name = "btnDistance";
            this.btnDistance.Size = new System.Drawing.Size(20, 20);
            this.btnDistance.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnDistance.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDistance.SvgImage")));
            this.btnDistance.TabIndex = 38;
            this.btnDistance.Text = "svgImageBox2";
            this.btnDistance.ToolTip = "Toggle telemetry";
            this.btnDistance.ToolTipController = this.toolTipController1;
            this.btnDistance.Click += new System.EventHandler(this.btnDistance_Click);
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
            this.btnShrink.ToolTip = "Shrink Radar Form";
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
            // btnChat
            // 
            this.btnChat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChat.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnChat.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnChat.Location = new System.Drawing.Point(178, 4);
            this.btnChat.Name = "btnChat";
            this.btnChat.Size = new System.Drawing.Size(20, 20);
            this.btnChat.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnChat.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnChat.SvgImage")));
            this.btnChat.TabIndex = 34;
            this.btnChat.Text = "svgImageBox2";
            this.btnChat.ToolTip = "Toggle chat";
            this.btnChat.ToolTipController = this.toolTipController1;
            this.btnChat.Click += new System.EventHandler(this.btnChat_Click);
            // 
            // separatorControl1
            // 
            this.separatorControl1.AutoSizeMode = true;
            this.separatorControl1.LineColor = System.Drawing.Color.DimGray;
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.Location = new System.Drawing.Point(158, 8);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.separatorControl1.Size = new System.Drawing.Size(19, 16);
            this.separatorControl1.TabIndex = 97;
            // 
            // separatorControl3
            // 
            this.separatorControl3.AutoSizeMode = true;
            this.separatorControl3.LineColor = System.Drawing.Color.DimGray;
            this.separatorControl3.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl3.Location = new System.Drawing.Point(225, 8);
            this.separatorControl3.Name = "separatorControl3";
            this.separatorControl3.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.separatorControl3.Size = new System.Drawing.Size(19, 16);
            this.separatorControl3.TabIndex = 98;
            // 
            // separatorControl2
            // 
            this.separatorControl2.AutoSizeMode = true;
            this.separatorControl2.LineColor = System.Drawing.Color.DimGray;
            this.separatorControl2.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl2.Location = new System.Drawing.Point(99, 8);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.separatorControl2.Size = new System.Drawing.Size(19, 16);
            this.separatorControl2.TabIndex = 94;
            // 
            // pnlChat
            // 
            this.pnlChat.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.pnlChat.Appearance.Options.UseBackColor = true;
            this.pnlChat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlChat.Controls.Add(this.svgImageBox2);
            this.pnlChat.Controls.Add(this.svgImageBox1);
            this.pnlChat.Controls.Add(this.btnAnnounce);
            this.pnlChat.Controls.Add(this.txtChat);
            this.pnlChat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChat.Location = new System.Drawing.Point(0, 32);
            this.pnlChat.Name = "pnlChat";
            this.pnlChat.Size = new System.Drawing.Size(380, 30);
            this.pnlChat.TabIndex = 37;
            this.pnlChat.Visible = false;
            // 
            // svgImageBox2
            // 
            this.svgImageBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svgImageBox2.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox2.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.svgImageBox2.Location = new System.Drawing.Point(6, 5);
            this.svgImageBox2.Name = "svgImageBox2";
            this.svgImageBox2.Size = new System.Drawing.Size(20, 20);
            this.svgImageBox2.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox2.SvgImage")));
            this.svgImageBox2.TabIndex = 36;
            this.svgImageBox2.Text = "svgImageBox3";
            this.svgImageBox2.ToolTip = "Post a Wave";
            this.svgImageBox2.ToolTipController = this.toolTipController1;
            this.svgImageBox2.Click += new System.EventHandler(this.svgImageBox2_Click);
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.svgImageBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svgImageBox1.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox1.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.svgImageBox1.Location = new System.Drawing.Point(356, 3);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(20, 20);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 35;
            this.svgImageBox1.Text = "svgImageBox3";
            this.svgImageBox1.ToolTip = "Steam Chat";
            this.svgImageBox1.ToolTipController = this.toolTipController1;
            this.svgImageBox1.Click += new System.EventHandler(this.svgImageBox1_Click);
            // 
            // btnAnnounce
            // 
            this.btnAnnounce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnounce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAnnounce.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnAnnounce.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnAnnounce.Location = new System.Drawing.Point(331, 3);
            this.btnAnnounce.Name = "btnAnnounce";
            this.btnAnnounce.Size = new System.Drawing.Size(20, 20);
            this.btnAnnounce.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnAnnounce.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAnnounce.SvgImage")));
            this.btnAnnounce.TabIndex = 34;
            this.btnAnnounce.Text = "svgImageBox3";
            this.btnAnnounce.ToolTip = "Post";
            this.btnAnnounce.ToolTipController = this.toolTipController1;
            this.btnAnnounce.Click += new System.EventHandler(this.btnAnnounce_Click);
            // 
            // txtChat
            // 
            this.txtChat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChat.EditValue = "";
            this.txtChat.Location = new System.Drawing.Point(29, 5);
            this.txtChat.Name = "txtChat";
            this.txtChat.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChat.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChat.Properties.Appearance.Options.UseBackColor = true;
            this.txtChat.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(12, 12);
            this.txtChat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Insert a greeting emotij at cursor position", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtChat.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtChat.Properties.NullValuePrompt = "Chat with another driver...";
            this.txtChat.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtChat_Properties_ButtonClick);
            this.txtChat.Size = new System.Drawing.Size(296, 20);
            this.txtChat.TabIndex = 0;
            this.txtChat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChat_KeyDown);
            this.txtChat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChat_KeyPress);
            // 
            // pnlBrowser
            // 
            this.pnlBrowser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBrowser.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBrowser.Location = new System.Drawing.Point(0, 62);
            this.pnlBrowser.Name = "pnlBrowser";
            this.pnlBrowser.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.pnlBrowser.Size = new System.Drawing.Size(380, 203);
            this.pnlBrowser.TabIndex = 38;
            // 
            // pnlTelemetry
            // 
            this.pnlTelemetry.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.pnlTelemetry.Appearance.Options.UseBackColor = true;
            this.pnlTelemetry.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTelemetry.Controls.Add(this.labelControl1);
            this.pnlTelemetry.Controls.Add(this.lblElevationPercentage);
            this.pnlTelemetry.Controls.Add(this.lblDistance);
            this.pnlTelemetry.Controls.Add(this.elevationControl1);
            this.pnlTelemetry.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTelemetry.Location = new System.Drawing.Point(0, 265);
            this.pnlTelemetry.Name = "pnlTelemetry";
            this.pnlTelemetry.Size = new System.Drawing.Size(380, 25);
            this.pnlTelemetry.TabIndex = 54;
            this.pnlTelemetry.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(15, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(8, 15);
            this.labelControl1.TabIndex = 55;
            this.labelControl1.Text = "Δ";
            // 
            // lblElevationPercentage
            // 
            this.lblElevationPercentage.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.lblElevationPercentage.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblElevationPercentage.Appearance.Options.UseFont = true;
            this.lblElevationPercentage.Appearance.Options.UseForeColor = true;
            this.lblElevationPercentage.Appearance.Options.UseTextOptions = true;
            this.lblElevationPercentage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblElevationPercentage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblElevationPercentage.Location = new System.Drawing.Point(207, 5);
            this.lblElevationPercentage.Name = "lblElevationPercentage";
            this.lblElevationPercentage.Size = new System.Drawing.Size(35, 15);
            this.lblElevationPercentage.TabIndex = 54;
            this.lblElevationPercentage.Text = "0.00%";
            // 
            // lblDistance
            // 
            this.lblDistance.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDistance.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDistance.Appearance.Options.UseFont = true;
            this.lblDistance.Appearance.Options.UseForeColor = true;
            this.lblDistance.Appearance.Options.UseTextOptions = true;
            this.lblDistance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDistance.Location = new System.Drawing.Point(29, 5);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(99, 15);
            this.lblDistance.TabIndex = 37;
            this.lblDistance.Text = "88,00mi /88.00km";
            this.lblDistance.Click += new System.EventHandler(this.lblDistance_Click);
            this.lblDistance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseDown);
            this.lblDistance.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseMove);
            this.lblDistance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseUp);
            // 
            // elevationControl1
            // 
            this.elevationControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.elevationControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.elevationControl1.Location = new System.Drawing.Point(151, 2);
            this.elevationControl1.Name = "elevationControl1";
            this.elevationControl1.Percentage = 0D;
            this.elevationControl1.Size = new System.Drawing.Size(50, 20);
            this.elevationControl1.TabIndex = 53;
            this.elevationControl1.Load += new System.EventHandler(this.elevationControl1_Load);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLiveBrowserMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWaveMnu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBroadcastData, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreateWeatherStory),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnManualViewer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnYoutube),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // btnLiveBrowserMenu
            // 
            this.btnLiveBrowserMenu.Caption = "Live Navigator";
            this.btnLiveBrowserMenu.Id = 17;
            this.btnLiveBrowserMenu.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLiveBrowserMenu.ImageOptions.SvgImage")));
            this.btnLiveBrowserMenu.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnLiveBrowserMenu.Name = "btnLiveBrowserMenu";
            this.btnLiveBrowserMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLiveBrowserMenu_ItemClick);
            // 
            // btnWaveMnu
            // 
            this.btnWaveMnu.Caption = "Wave";
            this.btnWaveMnu.Id = 16;
            this.btnWaveMnu.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnWaveMnu.ImageOptions.SvgImage")));
            this.btnWaveMnu.Name = "btnWaveMnu";
            this.btnWaveMnu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWaveMnu_ItemClick);
            // 
            // btnBroadcastData
            // 
            this.btnBroadcastData.Caption = "Edit Service Context...";
            this.btnBroadcastData.Id = 2;
            this.btnBroadcastData.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBroadcastData.ImageOptions.SvgImage")));
            this.btnBroadcastData.Name = "btnBroadcastData";
            this.btnBroadcastData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBroadcastData_ItemClick);
            // 
            // btnCreateWeatherStory
            // 
            this.btnCreateWeatherStory.Caption = "Choose Your Weather Story...";
            this.btnCreateWeatherStory.Id = 22;
            this.btnCreateWeatherStory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCreateWeatherStory.ImageOptions.SvgImage")));
            this.btnCreateWeatherStory.Name = "btnCreateWeatherStory";
            // 
            // btnManualViewer
            // 
            this.btnManualViewer.Caption = "Manual Viewer";
            this.btnManualViewer.Id = 6;
            this.btnManualViewer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnManualViewer.ImageOptions.SvgImage")));
            this.btnManualViewer.Name = "btnManualViewer";
            this.btnManualViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnManualViewer_ItemClick);
            // 
            // btnYoutube
            // 
            this.btnYoutube.Caption = "Youtube";
            this.btnYoutube.Id = 7;
            this.btnYoutube.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnYoutube.ImageOptions.SvgImage")));
            this.btnYoutube.Name = "btnYoutube";
            this.btnYoutube.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnYoutube_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "HUD Settings...";
            this.barButtonItem9.Id = 18;
            this.barButtonItem9.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem9.ImageOptions.SvgImage")));
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Hide this Menu";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barButtonItem1.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnBroadcastData,
            this.barButtonItem1,
            this.btnManualViewer,
            this.btnYoutube,
            this.barButtonItem2,
            this.btnWave,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.btnWaveMnu,
            this.btnLiveBrowserMenu,
            this.barButtonItem9,
            this.btnFinishConfirmed,
            this.btnFinishCanceled,
            this.barStaticItem1,
            this.btnCreateWeatherStory});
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
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "👋 Wave";
            this.barButtonItem2.Id = 8;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // btnWave
            // 
            this.btnWave.Caption = "👋";
            this.btnWave.Id = 9;
            this.btnWave.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.btnWave.ItemAppearance.Normal.Options.UseFont = true;
            this.btnWave.Name = "btnWave";
            this.btnWave.Tag = "👋";
            this.btnWave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWave_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "✌";
            this.barButtonItem3.Id = 10;
            this.barButtonItem3.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Tag = "✌";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWave_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "✌";
            this.barButtonItem4.Id = 11;
            this.barButtonItem4.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem4.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.Tag = "✌";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWave_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "🤝";
            this.barButtonItem5.Id = 12;
            this.barButtonItem5.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem5.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.Tag = "🤝";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWave_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "🤙";
            this.barButtonItem6.Id = 13;
            this.barButtonItem6.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem6.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.Tag = "🤙";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWave_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "🙌";
            this.barButtonItem7.Id = 14;
            this.barButtonItem7.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem7.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.Tag = "🙌";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWave_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "🙂";
            this.barButtonItem8.Id = 15;
            this.barButtonItem8.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem8.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.Tag = "🙂";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWave_ItemClick);
            // 
            // btnFinishConfirmed
            // 
            this.btnFinishConfirmed.Caption = "Yes";
            this.btnFinishConfirmed.Id = 19;
            this.btnFinishConfirmed.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinishConfirmed.ImageOptions.SvgImage")));
            this.btnFinishConfirmed.Name = "btnFinishConfirmed";
            this.btnFinishConfirmed.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFinishConfirmed_ItemClick);
            // 
            // btnFinishCanceled
            // 
            this.btnFinishCanceled.Caption = "No";
            this.btnFinishCanceled.Id = 20;
            this.btnFinishCanceled.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinishCanceled.ImageOptions.SvgImage")));
            this.btnFinishCanceled.Name = "btnFinishCanceled";
            this.btnFinishCanceled.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFinishCanceled_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Are you sure?";
            this.barStaticItem1.Id = 21;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // popupMenuWave
            // 
            this.popupMenuWave.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8)});
            this.popupMenuWave.Manager = this.barManager1;
            this.popupMenuWave.Name = "popupMenuWave";
            // 
            // popupMenuFinisch
            // 
            this.popupMenuFinisch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinishConfirmed, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinishCanceled)});
            this.popupMenuFinisch.Manager = this.barManager1;
            this.popupMenuFinisch.Name = "popupMenuFinisch";
            // 
            // HUDRadarForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 290);
            this.Controls.Add(this.pnlBrowser);
            this.Controls.Add(this.pnlTelemetry);
            this.Controls.Add(this.pnlChat);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HUDRadarForm";
            this.Opacity = 0.7D;
            this.ShowInTaskbar = false;
            this.Text = "HUDRadarForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HUDRadarForm_FormClosing);
            this.Load += new System.EventHandler(this.HUDRadarForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnLiveWeather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEbula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSpeedometer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMapOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomMapToPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShrink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChat)).EndInit();
            this.pnlChat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnnounce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTelemetry)).EndInit();
            this.pnlTelemetry.ResumeLayout(false);
            this.pnlTelemetry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuWave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFinisch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.PanelControl pnlChat;
        private DevExpress.XtraEditors.SvgImageBox btnAnnounce;
        private DevExpress.XtraEditors.SvgImageBox btnChat;
        private DevExpress.XtraEditors.PanelControl pnlBrowser;
        private DevExpress.XtraEditors.SvgImageBox btnSize;
        private DevExpress.XtraEditors.SvgImageBox btnShrink;
        private DevExpress.XtraEditors.SvgImageBox btnDistance;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.SvgImageBox btnBackMainHUDpanel;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnBroadcastData;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.SvgImageBox btnZoomMapToPlayer;
        private DevExpress.XtraBars.BarButtonItem btnManualViewer;
        private DevExpress.XtraBars.BarButtonItem btnYoutube;
        private DevExpress.XtraEditors.ButtonEdit txtChat;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem btnWave;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.PopupMenu popupMenuWave;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraBars.BarButtonItem btnWaveMnu;
        private DevExpress.XtraEditors.SvgImageBox btnMapOptions;
        private DevExpress.XtraBars.BarButtonItem btnLiveBrowserMenu;
        private DevExpress.XtraEditors.SvgImageBox btnEbula;
        private DevExpress.XtraEditors.SvgImageBox btnSpeedometer;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl3;
        private DevExpress.XtraEditors.SvgImageBox btnFinish;
        private DevExpress.XtraEditors.PanelControl pnlTelemetry;
        private DevExpress.XtraEditors.LabelControl lblDistance;
        private ThirdRails.Usercontrols.ElevationControl elevationControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.LabelControl lblElevationPercentage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.PopupMenu popupMenuFinisch;
        private DevExpress.XtraBars.BarButtonItem btnFinishConfirmed;
        private DevExpress.XtraBars.BarButtonItem btnFinishCanceled;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.SvgImageBox btnHideToolbar;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox3;
        private DevExpress.XtraEditors.SvgImageBox btnLiveWeather;
        private DevExpress.XtraBars.BarButtonItem btnCreateWeatherStory;
    }
}
