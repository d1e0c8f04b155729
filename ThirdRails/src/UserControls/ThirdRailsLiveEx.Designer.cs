namespace ThirdRails.Usercontrols
{
    partial class ThirdRailsLiveEx
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ThirdRailsCore.Classes.SpeechSettings speechSettings1 = new ThirdRailsCore.Classes.SpeechSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThirdRailsLiveEx));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.serviceGuard1 = new ThirdRails.Usercontrols.ServiceGuardControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblTime = new System.Windows.Forms.Label();
            this.timeSettingControl1 = new ThirdRails.Usercontrols.TimeSettingControl();
            this.btnHUD = new DevExpress.XtraEditors.SimpleButton();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnSwitchToHUD = new DevExpress.XtraBars.BarButtonItem();
            this.btnFinishService = new DevExpress.XtraBars.BarButtonItem();
            this.btnBroadCastData = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditServiceAnnouncements = new DevExpress.XtraBars.BarButtonItem();
            this.btnMinimize = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.lblClose = new DevExpress.XtraEditors.LabelControl();
            this.btnPaused = new DevExpress.XtraEditors.SimpleButton();
            this.lblPaused = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuExit = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnFinish = new DevExpress.XtraEditors.SvgImageBox();
            this.btnEditBroadcastData = new DevExpress.XtraEditors.SvgImageBox();
            this.svgTimetable = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.label1 = new System.Windows.Forms.Label();
            this.svgImageBox4 = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox5 = new DevExpress.XtraEditors.SvgImageBox();
            this.btnHideRight = new DevExpress.XtraEditors.SvgImageBox();
            this.chkIgnoreSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.btnShowEbula = new DevExpress.XtraEditors.SvgImageBox();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRealDriveType = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateWeatherStory = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBroadcastData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgTimetable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowEbula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarControl
            // 
            this.progressBarControl.Location = new System.Drawing.Point(378, 88);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.progressBarControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressBarControl.Properties.FlowAnimationEnabled = true;
            this.progressBarControl.Properties.LookAndFeel.SkinName = "Metropolis Dark";
            this.progressBarControl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBarControl.Properties.Maximum = 15;
            this.progressBarControl.Properties.PercentView = false;
            this.progressBarControl.Properties.ProgressKind = DevExpress.XtraEditors.Controls.ProgressKind.Vertical;
            this.progressBarControl.Properties.Step = 1;
            this.progressBarControl.Size = new System.Drawing.Size(4, 102);
            this.progressBarControl.TabIndex = 33;
            this.progressBarControl.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // serviceGuard1
            // 
            this.serviceGuard1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.serviceGuard1.Appearance.ForeColor = System.Drawing.Color.White;
            this.serviceGuard1.Appearance.Options.UseBackColor = true;
            this.serviceGuard1.Appearance.Options.UseForeColor = true;
            this.serviceGuard1.Location = new System.Drawing.Point(40, 108);
            this.serviceGuard1.Name = "serviceGuard1";
            this.serviceGuard1.Size = new System.Drawing.Size(359, 107);
            speechSettings1.Active = false;
            speechSettings1.Configuration = null;
            speechSettings1.IsAIVoice = false;
            speechSettings1.Language = ThirdRailsCore.Classes.AnnouncementLanguage.AmericanEnglish;
            speechSettings1.LanguageCode = "";
            speechSettings1.UseRandomConfuration = false;
            speechSettings1.Voice = "";
            speechSettings1.VoiceConfigurations = null;
            speechSettings1.Volume = 80;
            this.serviceGuard1.SpeechSettings = speechSettings1;
            this.serviceGuard1.TabIndex = 0;
            this.serviceGuard1.OnSpeechSettingsChanged += new System.EventHandler(this.serviceGuard1_OnSpeechSettingsChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "noguard.png");
            this.imageCollection1.Images.SetKeyName(1, "guard.png");
            this.imageCollection1.Images.SetKeyName(2, "pause_16x16.png");
            this.imageCollection1.Images.SetKeyName(3, "play_16x16.png");
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(37, 10);
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new System.Windows.Forms.Padding(6, 2, 0, 0);
            this.lblTime.Size = new System.Drawing.Size(75, 21);
            this.lblTime.TabIndex = 39;
            this.lblTime.Text = "16:06:00";
            // 
            // timeSettingControl1
            // 
            this.timeSettingControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.timeSettingControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.timeSettingControl1.Appearance.Options.UseBackColor = true;
            this.timeSettingControl1.Appearance.Options.UseForeColor = true;
            this.timeSettingControl1.Location = new System.Drawing.Point(40, 206);
            this.timeSettingControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.timeSettingControl1.Name = "timeSettingControl1";
            this.timeSettingControl1.Size = new System.Drawing.Size(365, 50);
            this.timeSettingControl1.TabIndex = 0;
            this.timeSettingControl1.OnTimeSet += new System.EventHandler(this.timeSettingControl1_OnTimeSet);
            this.timeSettingControl1.OnRealtimeSet += new System.EventHandler(this.timeSettingControl1_OnRealtimeSet);
            this.timeSettingControl1.Load += new System.EventHandler(this.timeSettingControl1_Load);
            // 
            // btnHUD
            // 
            this.btnHUD.AllowFocus = false;
            this.btnHUD.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnHUD.Appearance.BorderColor = System.Drawing.Color.White;
            this.btnHUD.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHUD.Appearance.Options.UseBackColor = true;
            this.btnHUD.Appearance.Options.UseBorderColor = true;
            this.btnHUD.Appearance.Options.UseFont = true;
            this.btnHUD.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHUD.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.btnHUD.Location = new System.Drawing.Point(13, 43);
            this.btnHUD.LookAndFeel.SkinName = "WXI";
            this.btnHUD.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnHUD.Name = "btnHUD";
            this.btnHUD.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnHUD.Size = new System.Drawing.Size(384, 25);
            toolTipTitleItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Start to Drive";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Minimize the Config Panel and Start to Drive to execute your timetable using the HUD. Pause is automaticaly suspended.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnHUD.SuperTip = superToolTip1;
            this.btnHUD.TabIndex = 50;
            this.btnHUD.Text = "Drive Now";
            this.btnHUD.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // lblServiceType
            // 
            this.lblServiceType.AutoSize = true;
            this.lblServiceType.BackColor = System.Drawing.Color.Transparent;
            this.lblServiceType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceType.ForeColor = System.Drawing.Color.White;
            this.lblServiceType.Location = new System.Drawing.Point(102, 271);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(68, 15);
            this.lblServiceType.TabIndex = 52;
            this.lblServiceType.Text = "Passenger";
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSwitchToHUD),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinishService),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBroadCastData),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintReport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditServiceAnnouncements),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMinimize, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // btnSwitchToHUD
            // 
            this.btnSwitchToHUD.Caption = "Switch to HUD";
            this.btnSwitchToHUD.Id = 0;
            this.btnSwitchToHUD.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSwitchToHUD.ImageOptions.Image")));
            this.btnSwitchToHUD.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSwitchToHUD.ImageOptions.LargeImage")));
            this.btnSwitchToHUD.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
                | System.Windows.Forms.Keys.H))));
            this.btnSwitchToHUD.Name = "btnSwitchToHUD";
            this.btnSwitchToHUD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSwitchToHUD_ItemClick);
            // 
            // btnFinishService
            // 
            this.btnFinishService.Caption = "Finish Service...";
            this.btnFinishService.Id = 6;
            this.btnFinishService.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFinishService.ImageOptions.Image")));
            this.btnFinishService.Name = "btnFinishService";
            this.btnFinishService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFinishService_ItemClick);
            // 
            // btnBroadCastData
            // 
            this.btnBroadCastData.Caption = "Edit Broadcast Data...";
            this.btnBroadCastData.Id = 1;
            this.btnBroadCastData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBroadCastData.ImageOptions.Image")));
            this.btnBroadCastData.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnBroadCastData.ImageOptions.LargeImage")));
            this.btnBroadCastData.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBroadCastData.ImageOptions.SvgImage")));
            this.btnBroadCastData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
                | System.Windows.Forms.Keys.B))));
            this.btnBroadCastData.Name = "btnBroadCastData";
            this.btnBroadCastData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBroadCastData_ItemClick);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Caption = "Print Timetable";
            this.btnPrintReport.Id = 4;
            this.btnPrintReport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintReport.ImageOptions.SvgImage")));
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintReport_ItemClick);
            // 
            // btnEditServiceAnnouncements
            // 
            this.btnEditServiceAnnouncements.Caption = "Edit Service Announcements";
            this.btnEditServiceAnnouncements.Id = 5;
            this.btnEditServiceAnnouncements.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditServiceAnnouncements.ImageOptions.Image")));
            this.btnEditServiceAnnouncements.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEditServiceAnnouncements.ImageOptions.LargeImage")));
            this.btnEditServiceAnnouncements.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditServiceAnnouncements.ImageOptions.SvgImage")));
            this.btnEditServiceAnnouncements.Name = "btnEditServiceAnnouncements";
            this.btnEditServiceAnnouncements.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditServiceAnnouncements_ItemClick);
            // 
            // btnMinimize
            // 
            this.btnMinimize.Caption = "Hide";
            this.btnMinimize.Id = 3;
            this.btnMinimize.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnMinimize.ImageOptions.SvgImage")));
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMinimize_ItemClick);
            // 
            // btnClose
            // 
            this.btnClose.Caption = "Exit GSM-R";
            this.btnClose.Id = 2;
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.LargeImage")));
            this.btnClose.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4));
            this.btnClose.Name = "btnClose";
            this.btnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClose_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSwitchToHUD,
            this.btnBroadCastData,
            this.btnClose,
            this.btnMinimize,
            this.btnPrintReport,
            this.btnEditServiceAnnouncements,
            this.btnFinishService,
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 9;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(410, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 295);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(410, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 295);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(410, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 295);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Open Live Browser";
            this.barButtonItem1.Id = 7;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Open Manual Viewer";
            this.barButtonItem2.Id = 8;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblClose.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblClose.Appearance.Options.UseFont = true;
            this.lblClose.Appearance.Options.UseForeColor = true;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(400, 3);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(7, 16);
            this.lblClose.TabIndex = 57;
            this.lblClose.Text = "x";
            this.lblClose.ToolTip = "Close";
            this.lblClose.Visible = false;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // btnPaused
            // 
            this.btnPaused.AllowFocus = false;
            this.btnPaused.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnPaused.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnPaused.Appearance.Options.UseBackColor = true;
            this.btnPaused.Appearance.Options.UseBorderColor = true;
            this.btnPaused.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPaused.Enabled = false;
            this.btnPaused.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPaused.ImageOptions.Image")));
            this.btnPaused.Location = new System.Drawing.Point(109, 10);
            this.btnPaused.Name = "btnPaused";
            this.btnPaused.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnPaused.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnPaused.Size = new System.Drawing.Size(24, 22);
            toolTipTitleItem2.Text = "Pause/Resume Service";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Pause the Service, or Resume it when ready to drive.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnPaused.SuperTip = superToolTip2;
            this.btnPaused.TabIndex = 72;
            this.btnPaused.Text = "C";
            this.btnPaused.Click += new System.EventHandler(this.btnPauzed_Click_2);
            // 
            // lblPaused
            // 
            this.lblPaused.Appearance.Font = new System.Drawing.Font("Arial Black", 8F);
            this.lblPaused.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblPaused.Appearance.Options.UseFont = true;
            this.lblPaused.Appearance.Options.UseForeColor = true;
            this.lblPaused.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPaused.Location = new System.Drawing.Point(135, 13);
            this.lblPaused.Name = "lblPaused";
            this.lblPaused.Size = new System.Drawing.Size(51, 15);
            this.lblPaused.TabIndex = 73;
            this.lblPaused.Text = "PAUSED";
            this.lblPaused.Visible = false;
            // 
            // popupMenuExit
            // 
            this.popupMenuExit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSwitchToHUD, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinishService)});
            this.popupMenuExit.Manager = this.barManager1;
            this.popupMenuExit.Name = "popupMenuExit";
            this.popupMenuExit.CloseUp += new System.EventHandler(this.popupMenuExit_CloseUp);
            this.popupMenuExit.Popup += new System.EventHandler(this.popupMenuExit_Popup);
            // 
            // btnFinish
            // 
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnFinish.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnFinish.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnFinish.Location = new System.Drawing.Point(378, 8);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(20, 20);
            this.btnFinish.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnFinish.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinish.SvgImage")));
            this.btnFinish.TabIndex = 92;
            this.btnFinish.Text = "svgImageBox2";
            this.btnFinish.ToolTip = "Finish Service";
            this.btnFinish.Click += new System.EventHandler(this._hud_OnFinishClick);
            // 
            // btnEditBroadcastData
            // 
            this.btnEditBroadcastData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditBroadcastData.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnEditBroadcastData.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnEditBroadcastData.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnEditBroadcastData.Location = new System.Drawing.Point(353, 8);
            this.btnEditBroadcastData.Name = "btnEditBroadcastData";
            this.btnEditBroadcastData.Size = new System.Drawing.Size(20, 20);
            this.btnEditBroadcastData.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnEditBroadcastData.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditBroadcastData.SvgImage")));
            this.btnEditBroadcastData.TabIndex = 91;
            this.btnEditBroadcastData.Text = "svgImageBox2";
            this.btnEditBroadcastData.ToolTip = "Edit Service Context";
            this.btnEditBroadcastData.Click += new System.EventHandler(this._hud_OnEditBroadcastData);
            // 
            // svgTimetable
            // 
            this.svgTimetable.Cursor = System.Windows.Forms.Cursors.Default;
            this.svgTimetable.ForeColor = System.Drawing.Color.White;
            this.svgTimetable.ItemAppearance.Normal.FillColor = System.Drawing.Color.White;
            this.svgTimetable.Location = new System.Drawing.Point(13, 219);
            this.svgTimetable.Name = "svgTimetable";
            this.svgTimetable.Size = new System.Drawing.Size(23, 23);
            this.svgTimetable.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            toolTipTitleItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage6")));
            toolTipTitleItem3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem3.Text = "Time Settings";
            toolTipItem3.Text = "Change the time. In Real Drives this is not possible";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.svgTimetable.SuperTip = superToolTip3;
            this.svgTimetable.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgTimetable.SvgImage")));
            this.svgTimetable.TabIndex = 99;
            this.svgTimetable.Text = "svgImageBox2";
            this.svgTimetable.Click += new System.EventHandler(this.svgImageBox2_Click);
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.svgImageBox1.ForeColor = System.Drawing.Color.White;
            this.svgImageBox1.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox1.ItemAppearance.Normal.FillColor = System.Drawing.Color.White;
            this.svgImageBox1.Location = new System.Drawing.Point(13, 113);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(21, 21);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            toolTipTitleItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage5")));
            toolTipTitleItem5.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem5.Text = "Announcements settings";
            toolTipItem5.Text = "Activate you guard language and volume.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.svgImageBox1.SuperTip = superToolTip5;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 100;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(43, 271);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 15);
            this.label1.TabIndex = 106;
            this.label1.Text = "Schedule";
            // 
            // svgImageBox4
            // 
            this.svgImageBox4.Cursor = System.Windows.Forms.Cursors.Default;
            this.svgImageBox4.ForeColor = System.Drawing.Color.White;
            this.svgImageBox4.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox4.ItemAppearance.Normal.FillColor = System.Drawing.Color.White;
            this.svgImageBox4.Location = new System.Drawing.Point(13, 266);
            this.svgImageBox4.Name = "svgImageBox4";
            this.svgImageBox4.Size = new System.Drawing.Size(21, 21);
            this.svgImageBox4.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            toolTipTitleItem6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage4")));
            toolTipTitleItem6.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem6.Text = "Active Timetable";
            toolTipItem6.Text = "Review, execute or change your timetable. ";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.svgImageBox4.SuperTip = superToolTip6;
            this.svgImageBox4.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox4.SvgImage")));
            this.svgImageBox4.TabIndex = 107;
            this.svgImageBox4.Text = "svgImageBox4";
            // 
            // svgImageBox5
            // 
            this.svgImageBox5.Cursor = System.Windows.Forms.Cursors.Default;
            this.svgImageBox5.ForeColor = System.Drawing.Color.White;
            this.svgImageBox5.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox5.ItemAppearance.Normal.FillColor = System.Drawing.Color.White;
            this.svgImageBox5.Location = new System.Drawing.Point(13, 9);
            this.svgImageBox5.Name = "svgImageBox5";
            this.svgImageBox5.Size = new System.Drawing.Size(21, 21);
            this.svgImageBox5.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.svgImageBox5.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox5.SvgImage")));
            this.svgImageBox5.TabIndex = 112;
            this.svgImageBox5.Text = "svgImageBox5";
            // 
            // btnHideRight
            // 
            this.btnHideRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHideRight.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnHideRight.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnHideRight.Location = new System.Drawing.Point(3, 0);
            this.btnHideRight.Name = "btnHideRight";
            this.btnHideRight.Size = new System.Drawing.Size(10, 40);
            this.btnHideRight.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnHideRight.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHideRight.SvgImage")));
            this.btnHideRight.TabIndex = 127;
            this.btnHideRight.Text = "svgImageBox1";
            this.btnHideRight.ToolTip = "Show HUD Configuration Panel";
            this.btnHideRight.Visible = false;
            this.btnHideRight.Click += new System.EventHandler(this.btnHideRight_Click);
            // 
            // chkIgnoreSchedule
            // 
            this.chkIgnoreSchedule.Location = new System.Drawing.Point(43, 74);
            this.chkIgnoreSchedule.MenuManager = this.barManager1;
            this.chkIgnoreSchedule.Name = "chkIgnoreSchedule";
            this.chkIgnoreSchedule.Properties.Caption = "Follow Simulator’s Schedule";
            this.chkIgnoreSchedule.Size = new System.Drawing.Size(254, 20);
            toolTipTitleItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage3")));
            toolTipTitleItem4.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem4.Text = "Follow the simulator’s schedule";
            toolTipItem4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem4.Text = resources.GetString("toolTipItem4.Text");
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.chkIgnoreSchedule.SuperTip = superToolTip4;
            this.chkIgnoreSchedule.TabIndex = 137;
            this.chkIgnoreSchedule.CheckedChanged += new System.EventHandler(this.chkIgnoreSchedule_CheckedChanged);
            // 
            // btnShowEbula
            // 
            this.btnShowEbula.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowEbula.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnShowEbula.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnShowEbula.Location = new System.Drawing.Point(378, 266);
            this.btnShowEbula.Name = "btnShowEbula";
            this.btnShowEbula.Size = new System.Drawing.Size(20, 20);
            this.btnShowEbula.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnShowEbula.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnShowEbula.SvgImage")));
            this.btnShowEbula.TabIndex = 142;
            this.btnShowEbula.Text = "svgImageBox2";
            this.btnShowEbula.ToolTip = "Show/hide timetable for editing";
            this.btnShowEbula.Click += new System.EventHandler(this.svgImageBox2_Click_1);
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // btnRealDriveType
            // 
            this.btnRealDriveType.AllowFocus = false;
            this.btnRealDriveType.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.btnRealDriveType.Appearance.ForeColor = System.Drawing.Color.Snow;
            this.btnRealDriveType.Appearance.Options.UseBackColor = true;
            this.btnRealDriveType.Appearance.Options.UseForeColor = true;
            this.btnRealDriveType.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRealDriveType.ImageOptions.SvgImage")));
            this.btnRealDriveType.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnRealDriveType.Location = new System.Drawing.Point(279, 265);
            this.btnRealDriveType.LookAndFeel.SkinName = "WXI";
            this.btnRealDriveType.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRealDriveType.Name = "btnRealDriveType";
            this.btnRealDriveType.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnRealDriveType.Size = new System.Drawing.Size(94, 23);
            toolTipTitleItem7.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem7.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem7.Text = "Switch to Adhoc Real Drive";
            toolTipItem7.Text = "End the Real Drive in Real-Time and continue as an Adhoc Real Drive. This action cannot be undone!\r\nThe clock will be set 2 minutes before departure.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnRealDriveType.SuperTip = superToolTip7;
            this.btnRealDriveType.TabIndex = 147;
            this.btnRealDriveType.Text = "End Real-Time";
            this.btnRealDriveType.Click += new System.EventHandler(this.btnRealDriveType_Click);
            // 
            // btnCreateWeatherStory
            // 
            this.btnCreateWeatherStory.AllowFocus = false;
            this.btnCreateWeatherStory.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.btnCreateWeatherStory.Appearance.ForeColor = System.Drawing.Color.Snow;
            this.btnCreateWeatherStory.Appearance.Options.UseBackColor = true;
            this.btnCreateWeatherStory.Appearance.Options.UseForeColor = true;
            this.btnCreateWeatherStory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCreateWeatherStory.ImageOptions.SvgImage")));
            this.btnCreateWeatherStory.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.btnCreateWeatherStory.Location = new System.Drawing.Point(250, 7);
            this.btnCreateWeatherStory.LookAndFeel.SkinName = "WXI";
            this.btnCreateWeatherStory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCreateWeatherStory.Name = "btnCreateWeatherStory";
            this.btnCreateWeatherStory.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCreateWeatherStory.Size = new System.Drawing.Size(96, 23);
            toolTipTitleItem8.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipTitleItem8.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem8.Text = "Choose Your Weather Story";
            toolTipItem8.Text = "Choose a Zeus preset or create your own weather journey, from misty mornings to sunny spells. Preview your forecast, apply it and drive.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnCreateWeatherStory.SuperTip = superToolTip8;
            this.btnCreateWeatherStory.TabIndex = 152;
            this.btnCreateWeatherStory.Text = "Weather Story";
            // 
            // ThirdRailsLiveEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnCreateWeatherStory);
            this.Controls.Add(this.btnRealDriveType);
            this.Controls.Add(this.btnShowEbula);
            this.Controls.Add(this.chkIgnoreSchedule);
            this.Controls.Add(this.btnHideRight);
            this.Controls.Add(this.svgImageBox5);
            this.Controls.Add(this.svgImageBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.svgImageBox1);
            this.Controls.Add(this.svgTimetable);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnEditBroadcastData);
            this.Controls.Add(this.btnPaused);
            this.Controls.Add(this.lblPaused);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblServiceType);
            this.Controls.Add(this.btnHUD);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.serviceGuard1);
            this.Controls.Add(this.progressBarControl);
            this.Controls.Add(this.timeSettingControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ThirdRailsLiveEx";
            this.Size = new System.Drawing.Size(410, 295);
            this.Load += new System.EventHandler(this.ThirdRailsLiveEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditBroadcastData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgTimetable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowEbula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private System.Windows.Forms.Timer timer;
        private ServiceGuardControl serviceGuard1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.Label lblTime;
        private TimeSettingControl timeSettingControl1;
        private DevExpress.XtraEditors.SimpleButton btnHUD;
        private System.Windows.Forms.Label lblServiceType;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem btnSwitchToHUD;
        private DevExpress.XtraBars.BarButtonItem btnBroadCastData;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl lblClose;
        private DevExpress.XtraBars.BarButtonItem btnMinimize;
        private DevExpress.XtraEditors.SimpleButton btnPaused;
        private DevExpress.XtraEditors.LabelControl lblPaused;
        private DevExpress.XtraBars.BarButtonItem btnPrintReport;
        private DevExpress.XtraBars.BarButtonItem btnEditServiceAnnouncements;
        private DevExpress.XtraBars.BarButtonItem btnFinishService;
        private DevExpress.XtraBars.PopupMenu popupMenuExit;
        private DevExpress.XtraEditors.SvgImageBox btnFinish;
        private DevExpress.XtraEditors.SvgImageBox btnEditBroadcastData;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.SvgImageBox svgTimetable;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox4;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox5;
        private DevExpress.XtraEditors.SvgImageBox btnHideRight;
        private DevExpress.XtraEditors.CheckEdit chkIgnoreSchedule;
        private DevExpress.XtraEditors.SvgImageBox btnShowEbula;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.SimpleButton btnRealDriveType;
        private DevExpress.XtraEditors.SimpleButton btnCreateWeatherStory;
    }
}
