namespace ThirdRails.Forms
{
	partial class HUDForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HUDForm));
			this.lblCurrentTime = new DevExpress.XtraEditors.LabelControl();
			this.lblStation = new DevExpress.XtraEditors.LabelControl();
			this.lblExpectArrivedLabel = new DevExpress.XtraEditors.LabelControl();
			this.lblExpectedArrived = new DevExpress.XtraEditors.LabelControl();
			this.lblDepart = new DevExpress.XtraEditors.LabelControl();
			this.lblDepartLabel = new DevExpress.XtraEditors.LabelControl();
			this.btnMenu = new DevExpress.XtraEditors.SvgImageBox();
			this.radialMenu1 = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.btnHUDTopCenter = new DevExpress.XtraBars.BarButtonItem();
			this.btnHUDTopRight = new DevExpress.XtraBars.BarButtonItem();
			this.btnHUDTopLeft = new DevExpress.XtraBars.BarButtonItem();
			this.btnDoorsRight = new DevExpress.XtraBars.BarButtonItem();
			this.btnCallingAt = new DevExpress.XtraBars.BarButtonItem();
			this.btnApproach = new DevExpress.XtraBars.BarButtonItem();
			this.btnNext = new DevExpress.XtraBars.BarButtonItem();
			this.btnDoorLeft = new DevExpress.XtraBars.BarButtonItem();
			this.btnGong = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.btnServiceCall = new DevExpress.XtraBars.BarButtonItem();
			this.btnClose = new DevExpress.XtraBars.BarButtonItem();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.btnConfirmFinish = new DevExpress.XtraBars.BarButtonItem();
			this.btnCancelFinisch = new DevExpress.XtraBars.BarButtonItem();
			this.btnApproachWithCall = new DevExpress.XtraBars.BarButtonItem();
			this.lblClose = new DevExpress.XtraEditors.LabelControl();
			this.gridControlTimetable = new DevExpress.XtraGrid.GridControl();
			this.gvTimeTable = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnRealArrival = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcPlatform = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDelay = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcOperation = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lblTimetable = new DevExpress.XtraEditors.LabelControl();
			this.btnCommunicate = new DevExpress.XtraEditors.SvgImageBox();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			this.pnlTimetable = new DevExpress.XtraEditors.PanelControl();
			this.btnSetTime = new DevExpress.XtraEditors.SvgImageBox();
			this.svgImageBox4 = new DevExpress.XtraEditors.SvgImageBox();
			this.svgImageBox3 = new DevExpress.XtraEditors.SvgImageBox();
			this.pnlService = new DevExpress.XtraEditors.PanelControl();
			this.btnShowRadar = new DevExpress.XtraEditors.SvgImageBox();
			this.btnToggleAutoExecute = new DevExpress.XtraEditors.SimpleButton();
			this.btnApproachingGuid = new DevExpress.XtraEditors.SvgImageBox();
			this.btnCallingAtGuid = new DevExpress.XtraEditors.SvgImageBox();
			this.btnNextStopGuide = new DevExpress.XtraEditors.SvgImageBox();
			this.btnFinish = new DevExpress.XtraEditors.SvgImageBox();
			this.btnGSMR = new DevExpress.XtraEditors.SvgImageBox();
			this.lblPlatform = new DevExpress.XtraEditors.LabelControl();
			this.lblTimeliness = new DevExpress.XtraEditors.LabelControl();
			this.imgCouple = new DevExpress.XtraEditors.SvgImageBox();
			this.imgStop = new DevExpress.XtraEditors.SvgImageBox();
			this.imgPickupPassenger = new DevExpress.XtraEditors.SvgImageBox();
			this.btnHideRight = new DevExpress.XtraEditors.SvgImageBox();
			this.btnTimetable = new DevExpress.XtraEditors.SvgImageBox();
			this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
			this.btnHideLeft = new DevExpress.XtraEditors.SvgImageBox();
			this.pipelineRadar = new DevExpress.XtraEditors.SeparatorControl();
			this.popupMenuFinisch = new DevExpress.XtraBars.PopupMenu(this.components);
			this.announcementControl1 = new ThirdRails.Usercontrols.AnnouncementControl();
			this.pnlCommunication = new DevExpress.XtraEditors.PanelControl();
			this.popupMenuMain = new DevExpress.XtraBars.PopupMenu(this.components);
			this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.btnMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTimetable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTimeTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCommunicate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTimetable)).BeginInit();
			this.pnlTimetable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnSetTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlService)).BeginInit();
			this.pnlService.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnShowRadar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApproachingGuid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCallingAtGuid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnNextStopGuide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnFinish)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnGSMR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCouple)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgStop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgPickupPassenger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHideRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnTimetable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHideLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pipelineRadar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuFinisch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlCommunication)).BeginInit();
			this.pnlCommunication.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblCurrentTime
			// 
			this.lblCurrentTime.Appearance.Font = new System.Drawing.Font("Arial", 14F);
			this.lblCurrentTime.Appearance.ForeColor = System.Drawing.Color.Moccasin;
			this.lblCurrentTime.Appearance.Options.UseFont = true;
			this.lblCurrentTime.Appearance.Options.UseForeColor = true;
			this.lblCurrentTime.Appearance.Options.UseTextOptions = true;
			this.lblCurrentTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCurrentTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblCurrentTime.Location = new System.Drawing.Point(317, 4);
			this.lblCurrentTime.Name = "lblCurrentTime";
			this.lblCurrentTime.Size = new System.Drawing.Size(90, 22);
			this.lblCurrentTime.TabIndex = 0;
			this.lblCurrentTime.Text = "00:00:00";
			this.lblCurrentTime.Click += new System.EventHandler(this.lblCurrentTime_Click);
			// 
			// lblStation
			// 
			this.lblStation.Appearance.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lblStation.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblStation.Appearance.Options.UseFont = true;
			this.lblStation.Appearance.Options.UseForeColor = true;
			this.lblStation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblStation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblStation.Location = new System.Drawing.Point(21, 28);
			this.lblStation.Name = "lblStation";
			this.lblStation.Size = new System.Drawing.Size(330, 24);
			this.lblStation.TabIndex = 1;
			this.lblStation.Text = "Heiloo";
			this.lblStation.Click += new System.EventHandler(this.lblStation_Click);
			// 
			// lblExpectArrivedLabel
			// 
			this.lblExpectArrivedLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this.lblExpectArrivedLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblExpectArrivedLabel.Appearance.Options.UseFont = true;
			this.lblExpectArrivedLabel.Appearance.Options.UseForeColor = true;
			this.lblExpectArrivedLabel.Location = new System.Drawing.Point(45, 56);
			this.lblExpectArrivedLabel.Name = "lblExpectArrivedLabel";
			this.lblExpectArrivedLabel.Size = new System.Drawing.Size(59, 16);
			this.lblExpectArrivedLabel.TabIndex = 4;
			this.lblExpectArrivedLabel.Text = "Expected:";
			// 
			// lblExpectedArrived
			// 
			this.lblExpectedArrived.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this.lblExpectedArrived.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblExpectedArrived.Appearance.Options.UseFont = true;
			this.lblExpectedArrived.Appearance.Options.UseForeColor = true;
			this.lblExpectedArrived.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblExpectedArrived.Location = new System.Drawing.Point(104, 56);
			this.lblExpectedArrived.Name = "lblExpectedArrived";
			this.lblExpectedArrived.Size = new System.Drawing.Size(32, 16);
			this.lblExpectedArrived.TabIndex = 6;
			this.lblExpectedArrived.Text = "12:15";
			this.lblExpectedArrived.Click += new System.EventHandler(this.lblExpectedArrived_Click);
			// 
			// lblDepart
			// 
			this.lblDepart.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this.lblDepart.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblDepart.Appearance.Options.UseFont = true;
			this.lblDepart.Appearance.Options.UseForeColor = true;
			this.lblDepart.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDepart.Location = new System.Drawing.Point(376, 56);
			this.lblDepart.Name = "lblDepart";
			this.lblDepart.Size = new System.Drawing.Size(32, 16);
			this.lblDepart.TabIndex = 8;
			this.lblDepart.Text = "12:17";
			this.lblDepart.Click += new System.EventHandler(this.lblDepart_Click);
			// 
			// lblDepartLabel
			// 
			this.lblDepartLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this.lblDepartLabel.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblDepartLabel.Appearance.Options.UseFont = true;
			this.lblDepartLabel.Appearance.Options.UseForeColor = true;
			this.lblDepartLabel.Location = new System.Drawing.Point(311, 56);
			this.lblDepartLabel.Name = "lblDepartLabel";
			this.lblDepartLabel.Size = new System.Drawing.Size(60, 16);
			this.lblDepartLabel.TabIndex = 10;
			this.lblDepartLabel.Text = "Departure:";
			// 
			// btnMenu
			// 
			this.btnMenu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMenu.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnMenu.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.btnMenu.Location = new System.Drawing.Point(16, 7);
			this.btnMenu.Name = "btnMenu";
			this.btnMenu.Size = new System.Drawing.Size(18, 18);
			this.btnMenu.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnMenu.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnMenu.SvgImage")));
			this.btnMenu.TabIndex = 12;
			this.btnMenu.Text = "svgImageBox1";
			this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
			// 
			// radialMenu1
			// 
			this.radialMenu1.AlphaChannel = ((byte)(200));
			this.radialMenu1.ArcHoveredThickness = 2;
			this.radialMenu1.AutoExpand = true;
			this.radialMenu1.ButtonRadius = 20;
			this.radialMenu1.Glyph = ((System.Drawing.Image)(resources.GetObject("radialMenu1.Glyph")));
			this.radialMenu1.InnerRadius = 0;
			this.radialMenu1.ItemAutoSize = DevExpress.XtraBars.Ribbon.RadialMenuItemAutoSize.None;
			this.radialMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnDoorsRight),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnCallingAt),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnApproach),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnNext),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnDoorLeft),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnGong)});
			this.radialMenu1.Manager = this.barManager1;
			this.radialMenu1.MenuRadius = 100;
			this.radialMenu1.Name = "radialMenu1";
			this.radialMenu1.CloseUp += new System.EventHandler(this.radialMenu1_CloseUp);
			this.radialMenu1.Popup += new System.EventHandler(this.radialMenu1_Popup);
			// 
			// barSubItem1
			// 
			this.barSubItem1.Hint = "Position";
			this.barSubItem1.Id = 11;
			this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
			this.barSubItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btnHUDTopCenter),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnHUDTopRight),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnHUDTopLeft)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// btnHUDTopCenter
			// 
			this.btnHUDTopCenter.Hint = "Center";
			this.btnHUDTopCenter.Id = 14;
			this.btnHUDTopCenter.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHUDTopCenter.ImageOptions.SvgImage")));
			this.btnHUDTopCenter.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnHUDTopCenter.Name = "btnHUDTopCenter";
			this.btnHUDTopCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHUDTopCenter_ItemClick);
			// 
			// btnHUDTopRight
			// 
			this.btnHUDTopRight.Hint = "Right";
			this.btnHUDTopRight.Id = 12;
			this.btnHUDTopRight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHUDTopRight.ImageOptions.SvgImage")));
			this.btnHUDTopRight.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnHUDTopRight.Name = "btnHUDTopRight";
			this.btnHUDTopRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHUDTopRight_ItemClick);
			// 
			// btnHUDTopLeft
			// 
			this.btnHUDTopLeft.Hint = "Left";
			this.btnHUDTopLeft.Id = 13;
			this.btnHUDTopLeft.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHUDTopLeft.ImageOptions.SvgImage")));
			this.btnHUDTopLeft.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnHUDTopLeft.Name = "btnHUDTopLeft";
			this.btnHUDTopLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHUDTopLeft_ItemClick);
			// 
			// btnDoorsRight
			// 
			this.btnDoorsRight.Caption = "Door Right";
			this.btnDoorsRight.Hint = "Right";
			this.btnDoorsRight.Id = 3;
			this.btnDoorsRight.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDoorsRight.ImageOptions.Image")));
			this.btnDoorsRight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDoorsRight.ImageOptions.SvgImage")));
			this.btnDoorsRight.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnDoorsRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.OemCloseBrackets | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
			this.btnDoorsRight.Name = "btnDoorsRight";
			this.btnDoorsRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDoorsRight_ItemClick);
			// 
			// btnCallingAt
			// 
			this.btnCallingAt.Caption = "Calling At";
			this.btnCallingAt.Hint = "Calling";
			this.btnCallingAt.Id = 9;
			this.btnCallingAt.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCallingAt.ImageOptions.SvgImage")));
			this.btnCallingAt.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnCallingAt.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt));
			this.btnCallingAt.Name = "btnCallingAt";
			this.btnCallingAt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCallingAt_ItemClick);
			// 
			// btnApproach
			// 
			this.btnApproach.Caption = "Approach ";
			this.btnApproach.Hint = "Approach";
			this.btnApproach.Id = 8;
			this.btnApproach.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApproach.ImageOptions.SvgImage")));
			this.btnApproach.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnApproach.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.OemPeriod | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt));
			this.btnApproach.Name = "btnApproach";
			this.btnApproach.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnApproach_ItemClick);
			// 
			// btnNext
			// 
			this.btnNext.Caption = "Next Stop";
			this.btnNext.Hint = "Next";
			this.btnNext.Id = 7;
			this.btnNext.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnNext.ImageOptions.SvgImage")));
			this.btnNext.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Oemcomma | System.Windows.Forms.Keys.Alt));
			this.btnNext.Name = "btnNext";
			this.btnNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNext_ItemClick);
			// 
			// btnDoorLeft
			// 
			this.btnDoorLeft.Caption = "Door Left";
			this.btnDoorLeft.Hint = "Left";
			this.btnDoorLeft.Id = 2;
			this.btnDoorLeft.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDoorLeft.ImageOptions.SvgImage")));
			this.btnDoorLeft.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnDoorLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.OemOpenBrackets | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
			this.btnDoorLeft.Name = "btnDoorLeft";
			this.btnDoorLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDoorLeft_ItemClick);
			// 
			// btnGong
			// 
			this.btnGong.Caption = "Gong";
			this.btnGong.Hint = "Gong";
			this.btnGong.Id = 0;
			this.btnGong.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGong.ImageOptions.SvgImage")));
			this.btnGong.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnGong.Name = "btnGong";
			this.btnGong.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGong_ItemClick);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.btnGong,
			this.btnServiceCall,
			this.btnDoorLeft,
			this.btnDoorsRight,
			this.btnNext,
			this.btnApproach,
			this.btnCallingAt,
			this.btnClose,
			this.barSubItem1,
			this.btnHUDTopRight,
			this.btnHUDTopLeft,
			this.btnHUDTopCenter,
			this.barStaticItem1,
			this.btnConfirmFinish,
			this.btnCancelFinisch,
			this.btnApproachWithCall});
			this.barManager1.MaxItemId = 21;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(426, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 362);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(426, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 362);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(426, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 362);
			// 
			// btnServiceCall
			// 
			this.btnServiceCall.Hint = "Service";
			this.btnServiceCall.Id = 1;
			this.btnServiceCall.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnServiceCall.ImageOptions.SvgImage")));
			this.btnServiceCall.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnServiceCall.Name = "btnServiceCall";
			this.btnServiceCall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServiceCall_ItemClick);
			// 
			// btnClose
			// 
			this.btnClose.Hint = "Close";
			this.btnClose.Id = 10;
			this.btnClose.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnClose.ImageOptions.SvgImage")));
			this.btnClose.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnClose.Name = "btnClose";
			this.btnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Caption = "Are you sure?";
			this.barStaticItem1.Id = 16;
			this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
			this.barStaticItem1.Name = "barStaticItem1";
			// 
			// btnConfirmFinish
			// 
			this.btnConfirmFinish.Caption = "Yes";
			this.btnConfirmFinish.Id = 17;
			this.btnConfirmFinish.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnConfirmFinish.ImageOptions.SvgImage")));
			this.btnConfirmFinish.Name = "btnConfirmFinish";
			this.btnConfirmFinish.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConfirmFinish_ItemClick);
			// 
			// btnCancelFinisch
			// 
			this.btnCancelFinisch.Caption = "No, resume service";
			this.btnCancelFinisch.Id = 18;
			this.btnCancelFinisch.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCancelFinisch.ImageOptions.SvgImage")));
			this.btnCancelFinisch.Name = "btnCancelFinisch";
			// 
			// btnApproachWithCall
			// 
			this.btnApproachWithCall.Caption = "Approach With Call";
			this.btnApproachWithCall.Hint = "Approach with call";
			this.btnApproachWithCall.Id = 19;
			this.btnApproachWithCall.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApproachWithCall.ImageOptions.SvgImage")));
			this.btnApproachWithCall.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.OemPeriod | System.Windows.Forms.Keys.Alt));
			this.btnApproachWithCall.Name = "btnApproachWithCall";
			this.btnApproachWithCall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnApproachWithCall_ItemClick);
			// 
			// lblClose
			// 
			this.lblClose.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this.lblClose.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.lblClose.Appearance.Options.UseFont = true;
			this.lblClose.Appearance.Options.UseForeColor = true;
			this.lblClose.Appearance.Options.UseTextOptions = true;
			this.lblClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblClose.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblClose.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblClose.Location = new System.Drawing.Point(412, 1);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new System.Drawing.Size(12, 12);
			this.lblClose.TabIndex = 17;
			this.lblClose.Text = "x";
			this.lblClose.ToolTip = "Close the HUD";
			this.lblClose.Click += new System.EventHandler(this.lblCloseHUD_Click);
			// 
			// gridControlTimetable
			// 
			this.gridControlTimetable.Font = new System.Drawing.Font("Arial", 8.25F);
			this.gridControlTimetable.Location = new System.Drawing.Point(14, 20);
			this.gridControlTimetable.MainView = this.gvTimeTable;
			this.gridControlTimetable.Name = "gridControlTimetable";
			this.gridControlTimetable.Size = new System.Drawing.Size(397, 60);
			this.gridControlTimetable.TabIndex = 22;
			this.gridControlTimetable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvTimeTable});
			this.gridControlTimetable.Click += new System.EventHandler(this.gridControlTimetable_Click);
			// 
			// gvTimeTable
			// 
			this.gvTimeTable.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.Transparent;
			this.gvTimeTable.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.Transparent;
			this.gvTimeTable.Appearance.ColumnFilterButton.Options.UseBackColor = true;
			this.gvTimeTable.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.gvTimeTable.Appearance.Empty.Options.UseBackColor = true;
			this.gvTimeTable.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
			this.gvTimeTable.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gvTimeTable.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this.gvTimeTable.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gvTimeTable.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.gvTimeTable.Appearance.GroupFooter.ForeColor = System.Drawing.Color.White;
			this.gvTimeTable.Appearance.GroupFooter.Options.UseBackColor = true;
			this.gvTimeTable.Appearance.GroupFooter.Options.UseForeColor = true;
			this.gvTimeTable.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.gvTimeTable.Appearance.Preview.Options.UseBackColor = true;
			this.gvTimeTable.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.gvTimeTable.Appearance.Row.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.gvTimeTable.Appearance.Row.Font = new System.Drawing.Font("Arial", 8.25F);
			this.gvTimeTable.Appearance.Row.ForeColor = System.Drawing.Color.White;
			this.gvTimeTable.Appearance.Row.Options.UseBackColor = true;
			this.gvTimeTable.Appearance.Row.Options.UseFont = true;
			this.gvTimeTable.Appearance.Row.Options.UseForeColor = true;
			this.gvTimeTable.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gvTimeTable.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn1,
			this.gridColumn2,
			this.columnRealArrival,
			this.gcPlatform,
			this.gcDelay,
			this.gcOperation});
			this.gvTimeTable.GridControl = this.gridControlTimetable;
			this.gvTimeTable.Name = "gvTimeTable";
			this.gvTimeTable.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gvTimeTable.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gvTimeTable.OptionsBehavior.Editable = false;
			this.gvTimeTable.OptionsBehavior.ReadOnly = true;
			this.gvTimeTable.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvTimeTable.OptionsPrint.RtfPageHeader = resources.GetString("gvTimeTable.OptionsPrint.RtfPageHeader");
			this.gvTimeTable.OptionsPrint.RtfReportFooter = resources.GetString("gvTimeTable.OptionsPrint.RtfReportFooter");
			this.gvTimeTable.OptionsPrint.RtfReportHeader = resources.GetString("gvTimeTable.OptionsPrint.RtfReportHeader");
			this.gvTimeTable.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvTimeTable.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvTimeTable.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gvTimeTable.OptionsView.ShowColumnHeaders = false;
			this.gvTimeTable.OptionsView.ShowGroupPanel = false;
			this.gvTimeTable.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvTimeTable.OptionsView.ShowIndicator = false;
			this.gvTimeTable.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
			this.gvTimeTable.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvTimeTable_CustomDrawCell);
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Destination";
			this.gridColumn1.FieldName = "Destination";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 265;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Booked Arrival";
			this.gridColumn2.FieldName = "Arrival";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 83;
			// 
			// columnRealArrival
			// 
			this.columnRealArrival.Caption = "Real Arrival";
			this.columnRealArrival.FieldName = "RealArrival";
			this.columnRealArrival.Name = "columnRealArrival";
			this.columnRealArrival.Visible = true;
			this.columnRealArrival.VisibleIndex = 2;
			this.columnRealArrival.Width = 69;
			// 
			// gcPlatform
			// 
			this.gcPlatform.Caption = "Platform";
			this.gcPlatform.FieldName = "Platform";
			this.gcPlatform.Name = "gcPlatform";
			this.gcPlatform.Visible = true;
			this.gcPlatform.VisibleIndex = 3;
			this.gcPlatform.Width = 49;
			// 
			// gcDelay
			// 
			this.gcDelay.Caption = "Delay";
			this.gcDelay.FieldName = "Delay";
			this.gcDelay.Name = "gcDelay";
			this.gcDelay.OptionsColumn.AllowEdit = false;
			this.gcDelay.Visible = true;
			this.gcDelay.VisibleIndex = 5;
			this.gcDelay.Width = 45;
			// 
			// gcOperation
			// 
			this.gcOperation.Caption = "Operation";
			this.gcOperation.FieldName = "Operation";
			this.gcOperation.Name = "gcOperation";
			this.gcOperation.Visible = true;
			this.gcOperation.VisibleIndex = 4;
			this.gcOperation.Width = 199;
			// 
			// lblTimetable
			// 
			this.lblTimetable.Appearance.Font = new System.Drawing.Font("Arial", 9F);
			this.lblTimetable.Appearance.ForeColor = System.Drawing.Color.Silver;
			this.lblTimetable.Appearance.Options.UseFont = true;
			this.lblTimetable.Appearance.Options.UseForeColor = true;
			this.lblTimetable.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTimetable.Location = new System.Drawing.Point(6, 2);
			this.lblTimetable.Name = "lblTimetable";
			this.lblTimetable.Size = new System.Drawing.Size(353, 16);
			this.lblTimetable.TabIndex = 23;
			this.lblTimetable.Text = "Schedule";
			// 
			// btnCommunicate
			// 
			this.btnCommunicate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCommunicate.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnCommunicate.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnCommunicate.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.btnCommunicate.Location = new System.Drawing.Point(64, 6);
			this.btnCommunicate.Name = "btnCommunicate";
			this.btnCommunicate.Size = new System.Drawing.Size(20, 20);
			this.btnCommunicate.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnCommunicate.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCommunicate.SvgImage")));
			this.btnCommunicate.TabIndex = 33;
			this.btnCommunicate.Text = "svgImageBox2";
			this.btnCommunicate.ToolTip = "Service Announcements";
			this.btnCommunicate.ToolTipController = this.toolTipController1;
			this.btnCommunicate.Click += new System.EventHandler(this.btnCommunicate_Click);
			// 
			// toolTipController1
			// 
			this.toolTipController1.InitialDelay = 1000;
			this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
			// 
			// pnlTimetable
			// 
			this.pnlTimetable.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTimetable.Controls.Add(this.btnSetTime);
			this.pnlTimetable.Controls.Add(this.svgImageBox4);
			this.pnlTimetable.Controls.Add(this.svgImageBox3);
			this.pnlTimetable.Controls.Add(this.gridControlTimetable);
			this.pnlTimetable.Controls.Add(this.lblTimetable);
			this.pnlTimetable.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTimetable.Location = new System.Drawing.Point(0, 80);
			this.pnlTimetable.Name = "pnlTimetable";
			this.pnlTimetable.Size = new System.Drawing.Size(426, 90);
			this.pnlTimetable.TabIndex = 34;
			// 
			// btnSetTime
			// 
			this.btnSetTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.btnSetTime.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSetTime.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnSetTime.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnSetTime.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.btnSetTime.Location = new System.Drawing.Point(365, 3);
			this.btnSetTime.Name = "btnSetTime";
			this.btnSetTime.Size = new System.Drawing.Size(14, 14);
			this.btnSetTime.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnSetTime.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetTime.SvgImage")));
			this.btnSetTime.TabIndex = 58;
			this.btnSetTime.Text = "svgImageBox2";
			this.btnSetTime.ToolTip = "Set the time to the current station";
			this.btnSetTime.ToolTipController = this.toolTipController1;
			this.btnSetTime.Visible = false;
			this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
			// 
			// svgImageBox4
			// 
			this.svgImageBox4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.svgImageBox4.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.svgImageBox4.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.svgImageBox4.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.svgImageBox4.Location = new System.Drawing.Point(381, 3);
			this.svgImageBox4.Name = "svgImageBox4";
			this.svgImageBox4.Size = new System.Drawing.Size(14, 14);
			this.svgImageBox4.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.svgImageBox4.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox4.SvgImage")));
			this.svgImageBox4.TabIndex = 57;
			this.svgImageBox4.Text = "svgImageBox2";
			this.svgImageBox4.ToolTip = "Go station back without announcement";
			this.svgImageBox4.ToolTipController = this.toolTipController1;
			this.svgImageBox4.Click += new System.EventHandler(this.svgImageBox4_Click);
			// 
			// svgImageBox3
			// 
			this.svgImageBox3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.svgImageBox3.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.svgImageBox3.ItemAppearance.Hovered.BorderColor = System.Drawing.Color.White;
			this.svgImageBox3.ItemAppearance.Hovered.FillColor = System.Drawing.Color.Gray;
			this.svgImageBox3.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.svgImageBox3.Location = new System.Drawing.Point(397, 3);
			this.svgImageBox3.Name = "svgImageBox3";
			this.svgImageBox3.Size = new System.Drawing.Size(14, 14);
			this.svgImageBox3.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.svgImageBox3.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox3.SvgImage")));
			this.svgImageBox3.TabIndex = 56;
			this.svgImageBox3.Text = "svgImageBox2";
			this.svgImageBox3.ToolTip = "Go station further without announcement";
			this.svgImageBox3.ToolTipController = this.toolTipController1;
			this.svgImageBox3.Click += new System.EventHandler(this.svgImageBox3_Click);
			// 
			// pnlService
			// 
			this.pnlService.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlService.Controls.Add(this.btnShowRadar);
			this.pnlService.Controls.Add(this.btnToggleAutoExecute);
			this.pnlService.Controls.Add(this.btnApproachingGuid);
			this.pnlService.Controls.Add(this.btnCallingAtGuid);
			this.pnlService.Controls.Add(this.btnNextStopGuide);
			this.pnlService.Controls.Add(this.btnFinish);
			this.pnlService.Controls.Add(this.btnGSMR);
			this.pnlService.Controls.Add(this.lblPlatform);
			this.pnlService.Controls.Add(this.lblTimeliness);
			this.pnlService.Controls.Add(this.imgCouple);
			this.pnlService.Controls.Add(this.imgStop);
			this.pnlService.Controls.Add(this.imgPickupPassenger);
			this.pnlService.Controls.Add(this.btnHideRight);
			this.pnlService.Controls.Add(this.btnTimetable);
			this.pnlService.Controls.Add(this.lblStation);
			this.pnlService.Controls.Add(this.lblCurrentTime);
			this.pnlService.Controls.Add(this.btnCommunicate);
			this.pnlService.Controls.Add(this.lblExpectArrivedLabel);
			this.pnlService.Controls.Add(this.lblExpectedArrived);
			this.pnlService.Controls.Add(this.lblClose);
			this.pnlService.Controls.Add(this.lblDepart);
			this.pnlService.Controls.Add(this.btnMenu);
			this.pnlService.Controls.Add(this.lblDepartLabel);
			this.pnlService.Controls.Add(this.separatorControl2);
			this.pnlService.Controls.Add(this.btnHideLeft);
			this.pnlService.Controls.Add(this.pipelineRadar);
			this.pnlService.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlService.Location = new System.Drawing.Point(0, 0);
			this.pnlService.Name = "pnlService";
			this.pnlService.Size = new System.Drawing.Size(426, 80);
			this.pnlService.TabIndex = 35;
			this.pnlService.Click += new System.EventHandler(this.pnlService_Click);
			this.pnlService.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlService_Paint);
			this.pnlService.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseDown);
			this.pnlService.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseMove);
			this.pnlService.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseUp);
			// 
			// btnShowRadar
			// 
			this.btnShowRadar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnShowRadar.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnShowRadar.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnShowRadar.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
			this.btnShowRadar.Location = new System.Drawing.Point(163, 6);
			this.btnShowRadar.Name = "btnShowRadar";
			this.btnShowRadar.Size = new System.Drawing.Size(20, 20);
			this.btnShowRadar.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnShowRadar.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnShowRadar.SvgImage")));
			this.btnShowRadar.TabIndex = 96;
			this.btnShowRadar.ToolTip = "Show Radar";
			this.btnShowRadar.ToolTipController = this.toolTipController1;
			this.btnShowRadar.Visible = false;
			this.btnShowRadar.Click += new System.EventHandler(this.btnShowRadar_Click);
			// 
			// btnToggleAutoExecute
			// 
			this.btnToggleAutoExecute.AllowFocus = false;
			this.btnToggleAutoExecute.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.btnToggleAutoExecute.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
			this.btnToggleAutoExecute.Appearance.Options.UseBackColor = true;
			this.btnToggleAutoExecute.Appearance.Options.UseFont = true;
			this.btnToggleAutoExecute.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnToggleAutoExecute.ImageOptions.SvgImage")));
			this.btnToggleAutoExecute.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
			this.btnToggleAutoExecute.Location = new System.Drawing.Point(239, 8);
			this.btnToggleAutoExecute.LookAndFeel.SkinName = "WXI";
			this.btnToggleAutoExecute.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnToggleAutoExecute.Name = "btnToggleAutoExecute";
			this.btnToggleAutoExecute.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnToggleAutoExecute.Size = new System.Drawing.Size(62, 16);
			this.btnToggleAutoExecute.TabIndex = 94;
			this.btnToggleAutoExecute.Text = "Auto";
			this.btnToggleAutoExecute.ToolTip = "Load waypoints from your active schedule, or nearby if none is active.";
			this.btnToggleAutoExecute.Click += new System.EventHandler(this.btnToggleAuto_Click);
			// 
			// btnApproachingGuid
			// 
			this.btnApproachingGuid.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnApproachingGuid.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnApproachingGuid.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnApproachingGuid.ItemAppearance.Normal.FillColor = System.Drawing.Color.PeachPuff;
			this.btnApproachingGuid.Location = new System.Drawing.Point(186, 57);
			this.btnApproachingGuid.Name = "btnApproachingGuid";
			this.btnApproachingGuid.Size = new System.Drawing.Size(14, 14);
			this.btnApproachingGuid.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnApproachingGuid.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApproachingGuid.SvgImage")));
			this.btnApproachingGuid.TabIndex = 57;
			this.btnApproachingGuid.Text = "svgImageBox2";
			this.btnApproachingGuid.ToolTip = "Approach  (ALT+.  or CTRL + ALT + . for short)";
			this.btnApproachingGuid.ToolTipController = this.toolTipController1;
			this.btnApproachingGuid.Visible = false;
			this.btnApproachingGuid.Click += new System.EventHandler(this.btnApproachingGuid_Click);
			// 
			// btnCallingAtGuid
			// 
			this.btnCallingAtGuid.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCallingAtGuid.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnCallingAtGuid.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnCallingAtGuid.ItemAppearance.Normal.FillColor = System.Drawing.Color.DarkSalmon;
			this.btnCallingAtGuid.Location = new System.Drawing.Point(205, 57);
			this.btnCallingAtGuid.Name = "btnCallingAtGuid";
			this.btnCallingAtGuid.Size = new System.Drawing.Size(14, 14);
			this.btnCallingAtGuid.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnCallingAtGuid.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCallingAtGuid.SvgImage")));
			this.btnCallingAtGuid.TabIndex = 56;
			this.btnCallingAtGuid.Text = "svgImageBox2";
			this.btnCallingAtGuid.ToolTip = "Calling At (ALT+T) ";
			this.btnCallingAtGuid.ToolTipController = this.toolTipController1;
			this.btnCallingAtGuid.Visible = false;
			this.btnCallingAtGuid.Click += new System.EventHandler(this.btnCallingAtGuid_Click);
			// 
			// btnNextStopGuide
			// 
			this.btnNextStopGuide.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNextStopGuide.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnNextStopGuide.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnNextStopGuide.ItemAppearance.Normal.FillColor = System.Drawing.Color.DarkSeaGreen;
			this.btnNextStopGuide.Location = new System.Drawing.Point(225, 57);
			this.btnNextStopGuide.Name = "btnNextStopGuide";
			this.btnNextStopGuide.Size = new System.Drawing.Size(14, 14);
			this.btnNextStopGuide.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnNextStopGuide.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnNextStopGuide.SvgImage")));
			this.btnNextStopGuide.TabIndex = 55;
			this.btnNextStopGuide.Text = "svgImageBox2";
			this.btnNextStopGuide.ToolTip = "Next Stop (ALT+,)";
			this.btnNextStopGuide.ToolTipController = this.toolTipController1;
			this.btnNextStopGuide.Click += new System.EventHandler(this.btnNextStopGuide_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnFinish.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnFinish.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnFinish.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.btnFinish.Location = new System.Drawing.Point(124, 5);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(21, 21);
			this.btnFinish.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnFinish.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinish.SvgImage")));
			this.btnFinish.TabIndex = 54;
			this.btnFinish.Text = "svgImageBox2";
			this.btnFinish.ToolTip = "Finish Service";
			this.btnFinish.ToolTipController = this.toolTipController1;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnGSMR
			// 
			this.btnGSMR.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnGSMR.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnGSMR.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnGSMR.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.btnGSMR.Location = new System.Drawing.Point(97, 6);
			this.btnGSMR.Name = "btnGSMR";
			this.btnGSMR.Size = new System.Drawing.Size(20, 20);
			this.btnGSMR.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnGSMR.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGSMR.SvgImage")));
			this.btnGSMR.TabIndex = 50;
			this.btnGSMR.ToolTip = "Config Panel";
			this.btnGSMR.ToolTipController = this.toolTipController1;
			this.btnGSMR.Click += new System.EventHandler(this.btnGSMR_Click);
			// 
			// lblPlatform
			// 
			this.lblPlatform.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
			this.lblPlatform.Appearance.Font = new System.Drawing.Font("Arial", 9F);
			this.lblPlatform.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblPlatform.Appearance.Options.UseBackColor = true;
			this.lblPlatform.Appearance.Options.UseFont = true;
			this.lblPlatform.Appearance.Options.UseForeColor = true;
			this.lblPlatform.Appearance.Options.UseTextOptions = true;
			this.lblPlatform.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblPlatform.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblPlatform.Location = new System.Drawing.Point(148, 56);
			this.lblPlatform.Name = "lblPlatform";
			this.lblPlatform.Padding = new System.Windows.Forms.Padding(2, 2, 2, 4);
			this.lblPlatform.Size = new System.Drawing.Size(33, 16);
			this.lblPlatform.TabIndex = 48;
			this.lblPlatform.Text = "P1";
			this.lblPlatform.Visible = false;
			// 
			// lblTimeliness
			// 
			this.lblTimeliness.Appearance.BackColor = System.Drawing.Color.DimGray;
			this.lblTimeliness.Appearance.Font = new System.Drawing.Font("Arial", 9F);
			this.lblTimeliness.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblTimeliness.Appearance.Options.UseBackColor = true;
			this.lblTimeliness.Appearance.Options.UseFont = true;
			this.lblTimeliness.Appearance.Options.UseForeColor = true;
			this.lblTimeliness.Appearance.Options.UseTextOptions = true;
			this.lblTimeliness.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblTimeliness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTimeliness.Location = new System.Drawing.Point(188, 56);
			this.lblTimeliness.Name = "lblTimeliness";
			this.lblTimeliness.Padding = new System.Windows.Forms.Padding(2, 2, 2, 4);
			this.lblTimeliness.Size = new System.Drawing.Size(33, 16);
			this.lblTimeliness.TabIndex = 47;
			this.lblTimeliness.Text = "RT";
			this.lblTimeliness.Visible = false;
			// 
			// imgCouple
			// 
			this.imgCouple.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgCouple.ItemAppearance.Normal.FillColor = System.Drawing.Color.Linen;
			this.imgCouple.Location = new System.Drawing.Point(22, 54);
			this.imgCouple.Name = "imgCouple";
			this.imgCouple.Size = new System.Drawing.Size(19, 19);
			this.imgCouple.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.imgCouple.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imgCouple.SvgImage")));
			this.imgCouple.TabIndex = 43;
			this.imgCouple.Text = "svgImageBox3";
			this.imgCouple.Visible = false;
			// 
			// imgStop
			// 
			this.imgStop.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgStop.ItemAppearance.Normal.FillColor = System.Drawing.Color.Linen;
			this.imgStop.Location = new System.Drawing.Point(21, 57);
			this.imgStop.Name = "imgStop";
			this.imgStop.Size = new System.Drawing.Size(16, 16);
			this.imgStop.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.imgStop.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imgStop.SvgImage")));
			this.imgStop.TabIndex = 42;
			this.imgStop.Text = "svgImageBox2";
			this.imgStop.Visible = false;
			this.imgStop.Click += new System.EventHandler(this.imgStop_Click);
			// 
			// imgPickupPassenger
			// 
			this.imgPickupPassenger.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgPickupPassenger.ItemAppearance.Normal.FillColor = System.Drawing.Color.Linen;
			this.imgPickupPassenger.Location = new System.Drawing.Point(19, 53);
			this.imgPickupPassenger.Name = "imgPickupPassenger";
			this.imgPickupPassenger.Size = new System.Drawing.Size(20, 20);
			this.imgPickupPassenger.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.imgPickupPassenger.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imgPickupPassenger.SvgImage")));
			this.imgPickupPassenger.TabIndex = 41;
			this.imgPickupPassenger.Text = "svgImageBox2";
			this.imgPickupPassenger.Visible = false;
			// 
			// btnHideRight
			// 
			this.btnHideRight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHideRight.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnHideRight.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnHideRight.Location = new System.Drawing.Point(3, 20);
			this.btnHideRight.Name = "btnHideRight";
			this.btnHideRight.Size = new System.Drawing.Size(10, 40);
			this.btnHideRight.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnHideRight.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHideRight.SvgImage")));
			this.btnHideRight.TabIndex = 37;
			this.btnHideRight.Text = "svgImageBox1";
			this.btnHideRight.Click += new System.EventHandler(this.btnHideRight_Click);
			// 
			// btnTimetable
			// 
			this.btnTimetable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTimetable.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnTimetable.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnTimetable.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
			this.btnTimetable.Location = new System.Drawing.Point(39, 6);
			this.btnTimetable.Name = "btnTimetable";
			this.btnTimetable.Size = new System.Drawing.Size(20, 20);
			this.btnTimetable.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnTimetable.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnTimetable.SvgImage")));
			this.btnTimetable.TabIndex = 34;
			this.btnTimetable.Text = "svgImageBox2";
			this.btnTimetable.ToolTip = "Timetable";
			this.btnTimetable.ToolTipController = this.toolTipController1;
			this.btnTimetable.Click += new System.EventHandler(this.btnTimetable_Click);
			// 
			// separatorControl2
			// 
			this.separatorControl2.AutoSizeMode = true;
			this.separatorControl2.LineColor = System.Drawing.Color.DimGray;
			this.separatorControl2.LineOrientation = System.Windows.Forms.Orientation.Vertical;
			this.separatorControl2.Location = new System.Drawing.Point(78, 8);
			this.separatorControl2.Name = "separatorControl2";
			this.separatorControl2.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.separatorControl2.Size = new System.Drawing.Size(19, 16);
			this.separatorControl2.TabIndex = 39;
			// 
			// btnHideLeft
			// 
			this.btnHideLeft.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHideLeft.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
			this.btnHideLeft.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
			this.btnHideLeft.Location = new System.Drawing.Point(3, 20);
			this.btnHideLeft.Name = "btnHideLeft";
			this.btnHideLeft.Size = new System.Drawing.Size(10, 40);
			this.btnHideLeft.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
			this.btnHideLeft.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHideLeft.SvgImage")));
			this.btnHideLeft.TabIndex = 38;
			this.btnHideLeft.Text = "svgImageBox1";
			this.btnHideLeft.Visible = false;
			this.btnHideLeft.Click += new System.EventHandler(this.btnHideLeft_Click);
			// 
			// pipelineRadar
			// 
			this.pipelineRadar.AutoSizeMode = true;
			this.pipelineRadar.LineColor = System.Drawing.Color.DimGray;
			this.pipelineRadar.LineOrientation = System.Windows.Forms.Orientation.Vertical;
			this.pipelineRadar.Location = new System.Drawing.Point(142, 8);
			this.pipelineRadar.Name = "pipelineRadar";
			this.pipelineRadar.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.pipelineRadar.Size = new System.Drawing.Size(19, 16);
			this.pipelineRadar.TabIndex = 95;
			this.pipelineRadar.Visible = false;
			// 
			// popupMenuFinisch
			// 
			this.popupMenuFinisch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnConfirmFinish, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnCancelFinisch)});
			this.popupMenuFinisch.Manager = this.barManager1;
			this.popupMenuFinisch.Name = "popupMenuFinisch";
			// 
			// announcementControl1
			// 
			this.announcementControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.announcementControl1.Appearance.Options.UseBackColor = true;
			this.announcementControl1.AutoHide = true;
			this.announcementControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.announcementControl1.Location = new System.Drawing.Point(0, 0);
			this.announcementControl1.MostRecentTop = true;
			this.announcementControl1.Name = "announcementControl1";
			this.announcementControl1.Padding = new System.Windows.Forms.Padding(2);
			this.announcementControl1.Size = new System.Drawing.Size(426, 193);
			this.announcementControl1.TabIndex = 41;
			this.announcementControl1.OnGongPlayed += new System.EventHandler(this.announcementControl1_OnGongPlayed);
			this.announcementControl1.OnServiceCall += new System.EventHandler(this.announcementControl1_OnServiceCall);
			this.announcementControl1.OnAnnouncement += new ThirdRails.Helpers.AnnouncementEventHandler(this.announcementControl1_OnAnnouncement);
			this.announcementControl1.OnServiceAnnouncementAdded += new ThirdRails.Helpers.AnnouncementEventHandler(this.announcementControl1_OnServiceAnnouncementAdded);
			// 
			// pnlCommunication
			// 
			this.pnlCommunication.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlCommunication.Controls.Add(this.announcementControl1);
			this.pnlCommunication.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCommunication.Location = new System.Drawing.Point(0, 170);
			this.pnlCommunication.Name = "pnlCommunication";
			this.pnlCommunication.Size = new System.Drawing.Size(426, 193);
			this.pnlCommunication.TabIndex = 46;
			// 
			// popupMenuMain
			// 
			this.popupMenuMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btnNext),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnApproachWithCall),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnApproach),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnCallingAt),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnDoorLeft, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnDoorsRight),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnGong, true)});
			this.popupMenuMain.Manager = this.barManager1;
			this.popupMenuMain.Name = "popupMenuMain";
			// 
			// svgImageCollection1
			// 
			this.svgImageCollection1.Add("gear-svgrepo-com", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.gear-svgrepo-com"))));
			this.svgImageCollection1.Add("user-svgrepo-com", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.user-svgrepo-com"))));
			// 
			// HUDForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(426, 362);
			this.Controls.Add(this.pnlCommunication);
			this.Controls.Add(this.pnlTimetable);
			this.Controls.Add(this.pnlService);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "HUDForm";
			this.Opacity = 0.7D;
			this.ShowInTaskbar = false;
			this.Text = "HUDForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HUDForm_FormClosing);
			this.Load += new System.EventHandler(this.HUDForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.btnMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTimetable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTimeTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCommunicate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTimetable)).EndInit();
			this.pnlTimetable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnSetTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlService)).EndInit();
			this.pnlService.ResumeLayout(false);
			this.pnlService.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnShowRadar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApproachingGuid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCallingAtGuid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnNextStopGuide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnFinish)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnGSMR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCouple)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgPickupPassenger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHideRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnTimetable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHideLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pipelineRadar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuFinisch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlCommunication)).EndInit();
			this.pnlCommunication.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private DevExpress.XtraEditors.LabelControl lblCurrentTime;
		private DevExpress.XtraEditors.LabelControl lblStation;
		private DevExpress.XtraEditors.LabelControl lblExpectArrivedLabel;
		private DevExpress.XtraEditors.LabelControl lblExpectedArrived;
		private DevExpress.XtraEditors.LabelControl lblDepart;
		private DevExpress.XtraEditors.LabelControl lblDepartLabel;
		private DevExpress.XtraEditors.SvgImageBox btnMenu;
		private DevExpress.XtraBars.Ribbon.RadialMenu radialMenu1;
		private DevExpress.XtraBars.BarButtonItem btnGong;
		private DevExpress.XtraBars.BarButtonItem btnServiceCall;
		private DevExpress.XtraBars.BarButtonItem btnDoorLeft;
		private DevExpress.XtraBars.BarButtonItem btnDoorsRight;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem btnNext;
		private DevExpress.XtraBars.BarButtonItem btnApproach;
		private DevExpress.XtraBars.BarButtonItem btnCallingAt;
		private DevExpress.XtraBars.BarButtonItem btnClose;
		private DevExpress.XtraEditors.LabelControl lblClose;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.BarButtonItem btnHUDTopRight;
		private DevExpress.XtraBars.BarButtonItem btnHUDTopLeft;
		private DevExpress.XtraBars.BarButtonItem btnHUDTopCenter;
		private DevExpress.XtraEditors.LabelControl lblTimetable;
		private DevExpress.XtraGrid.GridControl gridControlTimetable;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTimeTable;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn columnRealArrival;
		private DevExpress.XtraGrid.Columns.GridColumn gcPlatform;
		private DevExpress.XtraGrid.Columns.GridColumn gcDelay;
		private DevExpress.XtraEditors.SvgImageBox btnCommunicate;
		private DevExpress.XtraEditors.PanelControl pnlTimetable;
		private DevExpress.XtraEditors.PanelControl pnlService;
		private DevExpress.XtraEditors.SvgImageBox btnTimetable;
		private DevExpress.XtraEditors.SvgImageBox btnHideLeft;
		private DevExpress.XtraEditors.SvgImageBox btnHideRight;
		private DevExpress.XtraEditors.SeparatorControl separatorControl2;
		private DevExpress.XtraGrid.Columns.GridColumn gcOperation;
		private DevExpress.XtraEditors.SvgImageBox imgCouple;
		private DevExpress.XtraEditors.SvgImageBox imgStop;
		private DevExpress.XtraEditors.SvgImageBox imgPickupPassenger;
		private DevExpress.XtraEditors.LabelControl lblPlatform;
		private DevExpress.XtraEditors.LabelControl lblTimeliness;
		private DevExpress.XtraEditors.SvgImageBox btnGSMR;
		private DevExpress.XtraEditors.SvgImageBox btnFinish;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraBars.BarButtonItem btnConfirmFinish;
		private DevExpress.XtraBars.BarButtonItem btnCancelFinisch;
		private DevExpress.XtraBars.PopupMenu popupMenuFinisch;
		private DevExpress.XtraEditors.SvgImageBox btnCallingAtGuid;
		private DevExpress.XtraEditors.SvgImageBox btnNextStopGuide;
		private DevExpress.XtraEditors.SvgImageBox btnApproachingGuid;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private DevExpress.XtraEditors.SvgImageBox svgImageBox4;
		private DevExpress.XtraEditors.SvgImageBox svgImageBox3;
		private DevExpress.XtraEditors.SvgImageBox btnSetTime;
		private ThirdRails.Usercontrols.AnnouncementControl announcementControl1;
		private DevExpress.XtraEditors.PanelControl pnlCommunication;
		private DevExpress.XtraBars.PopupMenu popupMenuMain;
		private DevExpress.XtraBars.BarButtonItem btnApproachWithCall;
		private DevExpress.XtraEditors.SimpleButton btnToggleAutoExecute;
		private DevExpress.Utils.SvgImageCollection svgImageCollection1;
		private DevExpress.XtraEditors.SvgImageBox btnShowRadar;
		private DevExpress.XtraEditors.SeparatorControl pipelineRadar;
	}
}
