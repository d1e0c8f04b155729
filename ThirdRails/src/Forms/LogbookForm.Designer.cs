namespace ThirdRails.Forms
{
    partial class LogbookForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraMap.ImageLayer imageLayer1 = new DevExpress.XtraMap.ImageLayer();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.btnLogbookInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnSaveLayout = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenLayout = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomization = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowFindPanel = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.btnPrintGrid = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintChart = new DevExpress.XtraBars.BarButtonItem();
            this.btnBackUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnUploadStations = new DevExpress.XtraBars.BarButtonItem();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.mnuPeriod = new DevExpress.XtraBars.BarSubItem();
            this.btnPeriodCurrentYear = new DevExpress.XtraBars.BarButtonItem();
            this.btnLastYear = new DevExpress.XtraBars.BarButtonItem();
            this.btnAllTime = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnShare = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnReplay = new DevExpress.XtraBars.BarButtonItem();
            this.btnPause = new DevExpress.XtraBars.BarButtonItem();
            this.btnStop = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.btnKeepCentre = new DevExpress.XtraBars.BarCheckItem();
            this.bar7 = new DevExpress.XtraBars.Bar();
            this.cboMapType = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.btnMilesPerLoco = new DevExpress.XtraBars.BarButtonItem();
            this.btnMilesPerClass = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.btnTimePerloco = new DevExpress.XtraBars.BarButtonItem();
            this.btnTimePerClass = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.chkShowLabel = new DevExpress.XtraBars.BarCheckItem();
            this.chkShowExploded = new DevExpress.XtraBars.BarCheckItem();
            this.standaloneBarDockControl4 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar6 = new DevExpress.XtraBars.Bar();
            this.btnOpenMenu = new DevExpress.XtraBars.BarSubItem();
            this.btnViewDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenTRMDefault = new DevExpress.XtraBars.BarButtonItem();
            this.btnDesignDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl3 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.timerReplay = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.cboGridDataLookup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabYourActivities = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gvActivities = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrigin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDestination = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTOC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSimulator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabMap = new DevExpress.XtraTab.XtraTabPage();
            this.mapControl1 = new DevExpress.XtraMap.MapControl();
            this.routeLayer = new DevExpress.XtraMap.VectorItemsLayer();
            this.openStreetMapDataProvider1 = new DevExpress.XtraMap.OpenStreetMapDataProvider();
            this.pnlZeus = new DevExpress.XtraEditors.PanelControl();
            this.weatherStoryStripControl = new ThirdRails.Usercontrols.WeatherStoryStripControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblZeusInfo = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.splitterControl4 = new DevExpress.XtraEditors.SplitterControl();
            this.pnlPlayChart = new DevExpress.XtraEditors.PanelControl();
            this.tabInfo = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lblGPSPositions = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.lblTimetableStops = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.ratingControl = new DevExpress.XtraEditors.RatingControl();
            this.lblScore = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnPostToRouteX = new DevExpress.XtraEditors.SimpleButton();
            this.tabTimetable = new DevExpress.XtraTab.XtraTabPage();
            this.tabChart = new DevExpress.XtraTab.XtraTabPage();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.pnlChart = new DevExpress.XtraEditors.PanelControl();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            this.splitterControl3 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblRides = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblLocoCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalDistance = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tabCommunityActivity = new DevExpress.XtraTab.XtraTabPage();
            this.webBrowser = new CefSharp.WinForms.ChromiumWebBrowser("about:blank");
            this.tabDashboard = new DevExpress.XtraTab.XtraTabPage();
            this.dashboardViewer1 = new DevExpress.DashboardWin.DashboardViewer();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGridDataLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabYourActivities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3,
            this.bar5,
            this.bar1,
            this.bar2,
            this.bar7,
            this.bar4,
            this.bar6});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl3);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnLogbookInfo,
            this.barSubItem1,
            this.btnSaveLayout,
            this.btnOpenLayout,
            this.btnCustomization,
            this.btnShowFindPanel,
            this.barSubItem5,
            this.btnPrintGrid,
            this.btnPrintChart,
            this.btnBackUp,
            this.btnUploadStations,
            this.mnuPeriod,
            this.btnPeriodCurrentYear,
            this.btnLastYear,
            this.btnAllTime,
            this.btnEdit,
            this.btnDelete,
            this.btnShare,
            this.btnReplay,
            this.btnPause,
            this.btnStop,
            this.barEditItem1,
            this.btnKeepCentre,
            this.cboMapType,
            this.barSubItem2,
            this.btnMilesPerLoco,
            this.btnMilesPerClass,
            this.barSubItem6,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barSubItem4,
            this.btnTimePerloco,
            this.btnTimePerClass,
            this.barSubItem3,
            this.chkShowLabel,
            this.chkShowExploded,
            this.btnOpenMenu,
            this.btnViewDashboard,
            this.btnOpenTRMDefault,
            this.btnDesignDashboard,
            this.btnEditDashboard,
            this.barStaticItem1,
            this.btnHelp});
            this.barManager1.MaxItemId = 43;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTrackBar1,
            this.repositoryItemComboBox2});
            // 
            // bar3
            // 
            this.bar3.BarName = "Logbook";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLogbookInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBackUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUploadStations)});
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Logbook";
            // 
            // btnLogbookInfo
            // 
            this.btnLogbookInfo.Caption = "Logbook";
            this.btnLogbookInfo.Hint = "Facts about your logbook";
            this.btnLogbookInfo.Id = 0;
            this.btnLogbookInfo.Name = "btnLogbookInfo";
            this.btnLogbookInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLogbookInfo_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Layout";
            this.barSubItem1.Id = 1;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCustomization, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowFindPanel)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnSaveLayout
            // 
            this.btnSaveLayout.Caption = "Save Layout...";
            this.btnSaveLayout.Id = 2;
            this.btnSaveLayout.Name = "btnSaveLayout";
            this.btnSaveLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveLayout_ItemClick_1);
            // 
            // btnOpenLayout
            // 
            this.btnOpenLayout.Caption = "Open Layout...";
            this.btnOpenLayout.Id = 3;
            this.btnOpenLayout.Name = "btnOpenLayout";
            this.btnOpenLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenLayout_ItemClick);
            // 
            // btnCustomization
            // 
            this.btnCustomization.Caption = "Column Chooser";
            this.btnCustomization.Id = 4;
            this.btnCustomization.Name = "btnCustomization";
            this.btnCustomization.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomization_ItemClick);
            // 
            // btnShowFindPanel
            // 
            this.btnShowFindPanel.Caption = "Find Panel";
            this.btnShowFindPanel.Id = 5;
            this.btnShowFindPanel.Name = "btnShowFindPanel";
            this.btnShowFindPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowFindPanel_ItemClick);
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Print";
            this.barSubItem5.Id = 6;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintGrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintChart)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // btnPrintGrid
            // 
            this.btnPrintGrid.Caption = "Print Activities...";
            this.btnPrintGrid.Id = 7;
            this.btnPrintGrid.Name = "btnPrintGrid";
            this.btnPrintGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintGrid_ItemClick);
            // 
            // btnPrintChart
            // 
            this.btnPrintChart.Caption = "Print Chart...";
            this.btnPrintChart.Id = 8;
            this.btnPrintChart.Name = "btnPrintChart";
            this.btnPrintChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintChart_ItemClick);
            // 
            // btnBackUp
            // 
            this.btnBackUp.Caption = "Backup";
            this.btnBackUp.Hint = "Make a backup copy of your logbook";
            this.btnBackUp.Id = 9;
            this.btnBackUp.Name = "btnBackUp";
            this.btnBackUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBackUp_ItemClick);
            // 
            // btnUploadStations
            // 
            this.btnUploadStations.Caption = "Upload Stations";
            this.btnUploadStations.Id = 10;
            this.btnUploadStations.Name = "btnUploadStations";
            this.btnUploadStations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUploadStations_ItemClick);
            // 
            // bar5
            // 
            this.bar5.BarName = "Period";
            this.bar5.DockCol = 1;
            this.bar5.DockRow = 0;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPeriod)});
            this.bar5.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar5.Text = "Period";
            // 
            // mnuPeriod
            // 
            this.mnuPeriod.Caption = "Period: Current Year";
            this.mnuPeriod.Id = 11;
            this.mnuPeriod.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPeriodCurrentYear),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLastYear),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAllTime)});
            this.mnuPeriod.Name = "mnuPeriod";
            // 
            // btnPeriodCurrentYear
            // 
            this.btnPeriodCurrentYear.Caption = "Current Year";
            this.btnPeriodCurrentYear.Id = 12;
            this.btnPeriodCurrentYear.Name = "btnPeriodCurrentYear";
            this.btnPeriodCurrentYear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPeriodCurrentYear_ItemClick);
            // 
            // btnLastYear
            // 
            this.btnLastYear.Caption = "Last Year";
            this.btnLastYear.Id = 13;
            this.btnLastYear.Name = "btnLastYear";
            this.btnLastYear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLastYear_ItemClick);
            // 
            // btnAllTime
            // 
            this.btnAllTime.Caption = "All Time";
            this.btnAllTime.Id = 14;
            this.btnAllTime.Name = "btnAllTime";
            this.btnAllTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAllTime_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Activities";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShare, true)});
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Activities";
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "Edit";
            this.btnEdit.Hint = "Edit the selected activity";
            this.btnEdit.Id = 15;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Hint = "Delete the selected activity";
            this.btnDelete.Id = 16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnShare
            // 
            this.btnShare.Caption = "Publish";
            this.btnShare.Enabled = false;
            this.btnShare.Hint = "Publish the selected activity on the Whistle Board";
            this.btnShare.Id = 17;
            this.btnShare.Name = "btnShare";
            this.btnShare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShare_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AutoSize = true;
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(700, 24);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Replay";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReplay),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnStop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnKeepCentre)});
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar2.Text = "Replay";
            // 
            // btnReplay
            // 
            this.btnReplay.Caption = "Replay";
            this.btnReplay.Hint = "Replay the ride on the map";
            this.btnReplay.Id = 18;
            this.btnReplay.Name = "btnReplay";
            this.btnReplay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReplay_ItemClick);
            // 
            // btnPause
            // 
            this.btnPause.Caption = "Pause";
            this.btnPause.Id = 19;
            this.btnPause.Name = "btnPause";
            this.btnPause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPause_ItemClick);
            // 
            // btnStop
            // 
            this.btnStop.Caption = "Stop";
            this.btnStop.Id = 20;
            this.btnStop.Name = "btnStop";
            this.btnStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnStop_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Interval";
            this.barEditItem1.Edit = this.repositoryItemTrackBar1;
            this.barEditItem1.EditValue = 100;
            this.barEditItem1.EditWidth = 100;
            this.barEditItem1.Hint = "Time between two positions of the replay (ms)";
            this.barEditItem1.Id = 21;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            // 
            // repositoryItemTrackBar1
            // 
            this.repositoryItemTrackBar1.LabelAppearance.Options.UseTextOptions = true;
            this.repositoryItemTrackBar1.Maximum = 1000;
            this.repositoryItemTrackBar1.Minimum = 10;
            this.repositoryItemTrackBar1.Name = "repositoryItemTrackBar1";
            // 
            // btnKeepCentre
            // 
            this.btnKeepCentre.Caption = "Keep Centre";
            this.btnKeepCentre.Checked = true;
            this.btnKeepCentre.Hint = "Keep the replayed train in the centre of the map";
            this.btnKeepCentre.Id = 22;
            this.btnKeepCentre.Name = "btnKeepCentre";
            // 
            // bar7
            // 
            this.bar7.BarName = "Map";
            this.bar7.DockCol = 1;
            this.bar7.DockRow = 0;
            this.bar7.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cboMapType)});
            this.bar7.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar7.Text = "Map";
            // 
            // cboMapType
            // 
            this.cboMapType.Caption = "Map";
            this.cboMapType.Edit = this.repositoryItemComboBox2;
            this.cboMapType.EditWidth = 110;
            this.cboMapType.Id = 23;
            this.cboMapType.Name = "cboMapType";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(500, 24);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // bar4
            // 
            this.bar4.BarName = "Statistics";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3, true)});
            this.bar4.StandaloneBarDockControl = this.standaloneBarDockControl4;
            this.bar4.Text = "Statistics";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Miles";
            this.barSubItem2.Id = 24;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMilesPerLoco),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMilesPerClass)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // btnMilesPerLoco
            // 
            this.btnMilesPerLoco.Caption = "Miles per Loco";
            this.btnMilesPerLoco.Id = 25;
            this.btnMilesPerLoco.Name = "btnMilesPerLoco";
            this.btnMilesPerLoco.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMilesPerLoco_ItemClick);
            // 
            // btnMilesPerClass
            // 
            this.btnMilesPerClass.Caption = "Miles per Class";
            this.btnMilesPerClass.Id = 26;
            this.btnMilesPerClass.Name = "btnMilesPerClass";
            this.btnMilesPerClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMilesPerClass_ItemClick);
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "Kilometers";
            this.barSubItem6.Id = 27;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Kilometers per Loco";
            this.barButtonItem1.Id = 28;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Kilometers per Class";
            this.barButtonItem2.Id = 29;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "Time";
            this.barSubItem4.Id = 30;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTimePerloco),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTimePerClass)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // btnTimePerloco
            // 
            this.btnTimePerloco.Caption = "Time per Loco";
            this.btnTimePerloco.Id = 31;
            this.btnTimePerloco.Name = "btnTimePerloco";
            this.btnTimePerloco.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTimePerloco_ItemClick);
            // 
            // btnTimePerClass
            // 
            this.btnTimePerClass.Caption = "Time per Class";
            this.btnTimePerClass.Id = 32;
            this.btnTimePerClass.Name = "btnTimePerClass";
            this.btnTimePerClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTimePerClass_ItemClick);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "View";
            this.barSubItem3.Id = 33;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkShowLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkShowExploded)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // chkShowLabel
            // 
            this.chkShowLabel.Caption = "Show Labels";
            this.chkShowLabel.Checked = true;
            this.chkShowLabel.Id = 34;
            this.chkShowLabel.Name = "chkShowLabel";
            this.chkShowLabel.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkShowLabel_CheckedChanged);
            // 
            // chkShowExploded
            // 
            this.chkShowExploded.Caption = "Exploded";
            this.chkShowExploded.Id = 35;
            this.chkShowExploded.Name = "chkShowExploded";
            this.chkShowExploded.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkShowExploded_CheckedChanged);
            // 
            // standaloneBarDockControl4
            // 
            this.standaloneBarDockControl4.AutoSize = true;
            this.standaloneBarDockControl4.CausesValidation = false;
            this.standaloneBarDockControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl4.Manager = this.barManager1;
            this.standaloneBarDockControl4.Name = "standaloneBarDockControl4";
            this.standaloneBarDockControl4.Size = new System.Drawing.Size(700, 24);
            this.standaloneBarDockControl4.Text = "standaloneBarDockControl4";
            // 
            // bar6
            // 
            this.bar6.BarName = "Dashboard";
            this.bar6.DockCol = 0;
            this.bar6.DockRow = 0;
            this.bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDesignDashboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditDashboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHelp)});
            this.bar6.StandaloneBarDockControl = this.standaloneBarDockControl3;
            this.bar6.Text = "Dashboard";
            // 
            // btnOpenMenu
            // 
            this.btnOpenMenu.Caption = "Open";
            this.btnOpenMenu.Id = 36;
            this.btnOpenMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewDashboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenTRMDefault)});
            this.btnOpenMenu.Name = "btnOpenMenu";
            this.btnOpenMenu.Popup += new System.EventHandler(this.btnOpenMenu_Popup);
            // 
            // btnViewDashboard
            // 
            this.btnViewDashboard.Caption = "Open Dashboard File...";
            this.btnViewDashboard.Id = 37;
            this.btnViewDashboard.Name = "btnViewDashboard";
            this.btnViewDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnViewDashboard_ItemClick);
            // 
            // btnOpenTRMDefault
            // 
            this.btnOpenTRMDefault.Caption = "ThirdRails Default Dashboard";
            this.btnOpenTRMDefault.Id = 38;
            this.btnOpenTRMDefault.Name = "btnOpenTRMDefault";
            this.btnOpenTRMDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenTRMDefault_ItemClick);
            // 
            // btnDesignDashboard
            // 
            this.btnDesignDashboard.Caption = "New Dashboard";
            this.btnDesignDashboard.Id = 39;
            this.btnDesignDashboard.Name = "btnDesignDashboard";
            this.btnDesignDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDesignDashboard_ItemClick);
            // 
            // btnEditDashboard
            // 
            this.btnEditDashboard.Caption = "Edit Dashboard";
            this.btnEditDashboard.Id = 40;
            this.btnEditDashboard.Name = "btnEditDashboard";
            this.btnEditDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditDashboard_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Dashboards are for ThirdRails Friends";
            this.barStaticItem1.Id = 41;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "Help";
            this.btnHelp.Id = 42;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
            // 
            // standaloneBarDockControl3
            // 
            this.standaloneBarDockControl3.AutoSize = true;
            this.standaloneBarDockControl3.CausesValidation = false;
            this.standaloneBarDockControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl3.Manager = this.barManager1;
            this.standaloneBarDockControl3.Name = "standaloneBarDockControl3";
            this.standaloneBarDockControl3.Size = new System.Drawing.Size(1000, 24);
            this.standaloneBarDockControl3.Text = "standaloneBarDockControl3";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1200, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1200, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 776);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 776);
            // 
            // timerReplay
            // 
            this.timerReplay.Interval = 100;
            this.timerReplay.Tick += new System.EventHandler(this.timerReplay_Tick);
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // cboGridDataLookup
            // 
            this.cboGridDataLookup.AutoHeight = false;
            this.cboGridDataLookup.Name = "cboGridDataLookup";
            this.cboGridDataLookup.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboGridDataLookup_QueryPopUp);
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabYourActivities;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabYourActivities,
            this.tabCommunityActivity,
            this.tabDashboard});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // tabYourActivities
            // 
            this.tabYourActivities.Controls.Add(this.panelControl1);
            this.tabYourActivities.Controls.Add(this.splitterControl2);
            this.tabYourActivities.Controls.Add(this.pnlChart);
            this.tabYourActivities.Name = "tabYourActivities";
            this.tabYourActivities.Text = "Your Activities";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gridControl);
            this.panelControl1.Controls.Add(this.standaloneBarDockControl1);
            this.panelControl1.Controls.Add(this.splitterControl1);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.MainView = this.gvActivities;
            this.gridControl.MenuManager = this.barManager1;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit2,
            this.repositoryItemTimeEdit1,
            this.cboGridDataLookup,
            this.repositoryItemMemoEdit1});
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvActivities,
            this.gridView1});
            this.gridControl.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.gridControl_ViewRegistered);
            // 
            // gvActivities
            // 
            this.gvActivities.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colType,
            this.colDescription,
            this.colOrigin,
            this.colDestination,
            this.gridColumn4,
            this.colClass,
            this.colStock,
            this.colTOC,
            this.colCountry,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn14,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn11,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.colSimulator});
            this.gvActivities.GridControl = this.gridControl;
            this.gvActivities.Name = "gvActivities";
            this.gvActivities.OptionsView.ShowGroupPanel = false;
            this.gvActivities.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvActivities_FocusedRowChanged);
            this.gvActivities.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvActivities_RowUpdated);
            this.gvActivities.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvActivities_PopupMenuShowing);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl;
            this.gridView1.Name = "gridView1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Date";
            this.gridColumn1.ColumnEdit = this.repositoryItemDateEdit2;
            this.gridColumn1.FieldName = "Date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "ActivityType";
            this.colType.Name = "colType";
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.ColumnEdit = this.cboGridDataLookup;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            // 
            // colOrigin
            // 
            this.colOrigin.Caption = "Origin";
            this.colOrigin.ColumnEdit = this.cboGridDataLookup;
            this.colOrigin.FieldName = "Origin";
            this.colOrigin.Name = "colOrigin";
            this.colOrigin.Visible = true;
            this.colOrigin.VisibleIndex = 2;
            // 
            // colDestination
            // 
            this.colDestination.Caption = "Destination";
            this.colDestination.ColumnEdit = this.cboGridDataLookup;
            this.colDestination.FieldName = "Destination";
            this.colDestination.Name = "colDestination";
            this.colDestination.Visible = true;
            this.colDestination.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Loco";
            this.gridColumn4.FieldName = "Loco";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            // 
            // colClass
            // 
            this.colClass.Caption = "Class";
            this.colClass.ColumnEdit = this.cboGridDataLookup;
            this.colClass.FieldName = "Class";
            this.colClass.Name = "colClass";
            this.colClass.Visible = true;
            this.colClass.VisibleIndex = 5;
            // 
            // colStock
            // 
            this.colStock.Caption = "Stock";
            this.colStock.ColumnEdit = this.cboGridDataLookup;
            this.colStock.FieldName = "Stock";
            this.colStock.Name = "colStock";
            this.colStock.Visible = true;
            this.colStock.VisibleIndex = 6;
            // 
            // colTOC
            // 
            this.colTOC.Caption = "TOC";
            this.colTOC.ColumnEdit = this.cboGridDataLookup;
            this.colTOC.FieldName = "TOC";
            this.colTOC.Name = "colTOC";
            this.colTOC.Visible = true;
            this.colTOC.VisibleIndex = 7;
            // 
            // colCountry
            // 
            this.colCountry.Caption = "Country";
            this.colCountry.ColumnEdit = this.cboGridDataLookup;
            this.colCountry.FieldName = "Country";
            this.colCountry.Name = "colCountry";
            this.colCountry.Visible = true;
            this.colCountry.VisibleIndex = 8;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Route";
            this.gridColumn2.ColumnEdit = this.cboGridDataLookup;
            this.gridColumn2.FieldName = "Route";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 9;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Scenario";
            this.gridColumn3.ColumnEdit = this.cboGridDataLookup;
            this.gridColumn3.FieldName = "Scenario";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 10;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Source";
            this.gridColumn14.ColumnEdit = this.cboGridDataLookup;
            this.gridColumn14.FieldName = "ScenarioSource";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 11;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Miles";
            this.gridColumn5.DisplayFormat.FormatString = "n2";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Distance";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 12;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Km";
            this.gridColumn6.DisplayFormat.FormatString = "n2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "DistanceKm";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 13;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Duration";
            this.gridColumn11.FieldName = "Duration";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 14;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "To Publish";
            this.gridColumn15.FieldName = "Republish";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Id";
            this.gridColumn16.FieldName = "Id";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Year";
            this.gridColumn17.FieldName = "Date.Year";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Month";
            this.gridColumn18.FieldName = "Date.Month";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowEdit = false;
            // 
            // colSimulator
            // 
            this.colSimulator.Caption = "Simulator";
            this.colSimulator.FieldName = "Simulator";
            this.colSimulator.Name = "colSimulator";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 400);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.xtraTabControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(480, 400);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabMap;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabMap,
            this.tabInfo,
            this.tabTimetable,
            this.tabChart});
            // 
            // tabMap
            // 
            this.tabMap.Controls.Add(this.mapControl1);
            this.tabMap.Controls.Add(this.pnlZeus);
            this.tabMap.Controls.Add(this.standaloneBarDockControl2);
            this.tabMap.Controls.Add(this.splitterControl4);
            this.tabMap.Controls.Add(this.pnlPlayChart);
            this.tabMap.Name = "tabMap";
            this.tabMap.Text = "Map";
            // 
            // mapControl1
            // 
            this.mapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            imageLayer1.DataProvider = this.openStreetMapDataProvider1;
            this.imageLayer1 = imageLayer1;
            this.mapControl1.Layers.Add(this.imageLayer1);
            this.mapControl1.Layers.Add(this.routeLayer);
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.ZoomLevel = 10D;
            // 
            // openStreetMapDataProvider1
            // 
            this.openStreetMapDataProvider1.WebRequest += new DevExpress.XtraMap.MapWebRequestEventHandler(this.openStreetMapDataProvider1_WebRequest);
            // 
            // pnlZeus
            // 
            this.pnlZeus.Controls.Add(this.weatherStoryStripControl);
            this.pnlZeus.Controls.Add(this.lblZeusInfo);
            this.pnlZeus.Controls.Add(this.labelControl7);
            this.pnlZeus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZeus.Name = "pnlZeus";
            this.pnlZeus.Size = new System.Drawing.Size(480, 70);
            // 
            // weatherStoryStripControl
            // 
            this.weatherStoryStripControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weatherStoryStripControl.Name = "weatherStoryStripControl";
            // 
            // labelControl7
            // 
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Weather story (Zeus)";
            // 
            // lblZeusInfo
            // 
            this.lblZeusInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblZeusInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblZeusInfo.Name = "lblZeusInfo";
            this.lblZeusInfo.Text = "What is Zeus?";
            this.lblZeusInfo.Click += new System.EventHandler(this.lblZeusInfo_Click);
            // 
            // splitterControl4
            // 
            this.splitterControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl4.Name = "splitterControl4";
            this.splitterControl4.Size = new System.Drawing.Size(480, 5);
            this.splitterControl4.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterControl4_SplitterMoved);
            // 
            // pnlPlayChart
            // 
            this.pnlPlayChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPlayChart.Name = "pnlPlayChart";
            this.pnlPlayChart.Size = new System.Drawing.Size(480, 120);
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.labelControl12);
            this.tabInfo.Controls.Add(this.lblGPSPositions);
            this.tabInfo.Controls.Add(this.labelControl13);
            this.tabInfo.Controls.Add(this.lblTimetableStops);
            this.tabInfo.Controls.Add(this.labelControl9);
            this.tabInfo.Controls.Add(this.panelControl5);
            this.tabInfo.Controls.Add(this.panelControl4);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Text = "Info";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(12, 12);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Text = "GPS positions:";
            // 
            // lblGPSPositions
            // 
            this.lblGPSPositions.Location = new System.Drawing.Point(130, 12);
            this.lblGPSPositions.Name = "lblGPSPositions";
            this.lblGPSPositions.Text = "0";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(12, 36);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "Timetable stops:";
            // 
            // lblTimetableStops
            // 
            this.lblTimetableStops.Location = new System.Drawing.Point(130, 36);
            this.lblTimetableStops.Name = "lblTimetableStops";
            this.lblTimetableStops.Text = "0";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 60);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Punctuality:";
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.ratingControl);
            this.panelControl5.Controls.Add(this.lblScore);
            this.panelControl5.Location = new System.Drawing.Point(12, 80);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(440, 50);
            // 
            // ratingControl
            // 
            this.ratingControl.Location = new System.Drawing.Point(320, 4);
            this.ratingControl.Name = "ratingControl";
            this.ratingControl.Size = new System.Drawing.Size(120, 20);
            // 
            // lblScore
            // 
            this.lblScore.Location = new System.Drawing.Point(0, 6);
            this.lblScore.Name = "lblScore";
            this.lblScore.Text = "Score: N.A.";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.btnPostToRouteX);
            this.panelControl4.Location = new System.Drawing.Point(12, 140);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(440, 40);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(0, 10);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "RouteX";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // btnPostToRouteX
            // 
            this.btnPostToRouteX.Location = new System.Drawing.Point(100, 5);
            this.btnPostToRouteX.Name = "btnPostToRouteX";
            this.btnPostToRouteX.Size = new System.Drawing.Size(120, 23);
            this.btnPostToRouteX.Text = "Post to RouteX";
            this.btnPostToRouteX.Click += new System.EventHandler(this.btnPostToRouteX_Click);
            // 
            // tabTimetable
            // 
            this.tabTimetable.Name = "tabTimetable";
            this.tabTimetable.Text = "Timetable";
            // 
            // tabChart
            // 
            this.tabChart.Name = "tabChart";
            this.tabChart.Text = "Chart";
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(1200, 5);
            // 
            // pnlChart
            // 
            this.pnlChart.Controls.Add(this.chartControl);
            this.pnlChart.Controls.Add(this.standaloneBarDockControl4);
            this.pnlChart.Controls.Add(this.splitterControl3);
            this.pnlChart.Controls.Add(this.panelControl3);
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(1200, 230);
            // 
            // chartControl
            // 
            this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl.Name = "chartControl";
            // 
            // splitterControl3
            // 
            this.splitterControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl3.Name = "splitterControl3";
            this.splitterControl3.Size = new System.Drawing.Size(5, 230);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.groupControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(260, 230);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lblRides);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.lblLocoCount);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.lblTotalTime);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.lblTotalDistance);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Totals";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 30);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Rides:";
            // 
            // lblRides
            // 
            this.lblRides.Location = new System.Drawing.Point(100, 30);
            this.lblRides.Name = "lblRides";
            this.lblRides.Text = "0";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 54);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Locos:";
            // 
            // lblLocoCount
            // 
            this.lblLocoCount.Location = new System.Drawing.Point(100, 54);
            this.lblLocoCount.Name = "lblLocoCount";
            this.lblLocoCount.Text = "0";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 78);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Time:";
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.Location = new System.Drawing.Point(100, 78);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Text = "0";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 102);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Distance:";
            // 
            // lblTotalDistance
            // 
            this.lblTotalDistance.Location = new System.Drawing.Point(100, 102);
            this.lblTotalDistance.Name = "lblTotalDistance";
            this.lblTotalDistance.Text = "0";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 130);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Totals of the period shown";
            // 
            // tabCommunityActivity
            // 
            this.tabCommunityActivity.Controls.Add(this.webBrowser);
            this.tabCommunityActivity.Name = "tabCommunityActivity";
            this.tabCommunityActivity.Text = "Community Activity";
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            // 
            // tabDashboard
            // 
            this.tabDashboard.Controls.Add(this.dashboardViewer1);
            this.tabDashboard.Controls.Add(this.standaloneBarDockControl3);
            this.tabDashboard.Name = "tabDashboard";
            this.tabDashboard.Text = "Dashboard";
            // 
            // dashboardViewer1
            // 
            this.dashboardViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewer1.Name = "dashboardViewer1";
            this.dashboardViewer1.Load += new System.EventHandler(this.dashboardViewer1_Load);
            this.dashboardViewer1.DataLoading += new DevExpress.DashboardCommon.DataLoadingEventHandler(this.dashboardViewer1_DataLoading);
            // 
            // saveFileDialog / openFileDialog
            // 
            this.saveFileDialog.RestoreDirectory = true;
            this.openFileDialog.RestoreDirectory = true;
            // 
            // LogbookForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "LogbookForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Your Activities";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogbookForm_FormClosing);
            this.Load += new System.EventHandler(this.LogbookForm_Load);
            this.Shown += new System.EventHandler(this.LogbookForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGridDataLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.tabYourActivities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
