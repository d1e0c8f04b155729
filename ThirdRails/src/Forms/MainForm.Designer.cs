namespace ThirdRails.Forms
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::DevExpress.Utils.SuperToolTip superToolTip1 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem1 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip2 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem2 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.XtraMap.MiniMap miniMap2 = new global::DevExpress.XtraMap.MiniMap();
            global::DevExpress.XtraMap.DynamicMiniMapBehavior dynamicMiniMapBehavior2 = new global::DevExpress.XtraMap.DynamicMiniMapBehavior();
            global::DevExpress.Utils.SuperToolTip superToolTip3 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem3 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new global::DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new global::DevExpress.Utils.SerializableAppearanceObject();
            global::DevExpress.Utils.SuperToolTip superToolTip4 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem4 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip5 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem5 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip6 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem6 = new global::DevExpress.Utils.ToolTipItem();
            global::DevExpress.Utils.SuperToolTip superToolTip7 = new global::DevExpress.Utils.SuperToolTip();
            global::DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new global::DevExpress.Utils.ToolTipTitleItem();
            global::DevExpress.Utils.ToolTipItem toolTipItem7 = new global::DevExpress.Utils.ToolTipItem();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageTilesLayer2 = new global::DevExpress.XtraMap.ImageLayer();
            this.openStreetMapDataProvider2 = new global::DevExpress.XtraMap.OpenStreetMapDataProvider();
            this.vectorItemsLayer3 = new global::DevExpress.XtraMap.VectorItemsLayer();
            this.vectorItemsLayer4 = new global::DevExpress.XtraMap.VectorItemsLayer();
            this.barManager = new global::DevExpress.XtraBars.BarManager(this.components);
            this.barFollow = new global::DevExpress.XtraBars.Bar();
            this.btnFollow = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnKeepCentre = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnBroadCastEx = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnGPSR = new global::DevExpress.XtraBars.BarButtonItem();
            this.chkQuickPOI = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnLayers = new global::DevExpress.XtraBars.BarSubItem();
            this.btnOSMLayers = new global::DevExpress.XtraBars.BarSubItem();
            this.btnBingLayers = new global::DevExpress.XtraBars.BarSubItem();
            this.barStaticItem2 = new global::DevExpress.XtraBars.BarStaticItem();
            this.chkORMNone = new global::DevExpress.XtraBars.BarCheckItem();
            this.chkORMStandard = new global::DevExpress.XtraBars.BarCheckItem();
            this.chkORMSpeed = new global::DevExpress.XtraBars.BarCheckItem();
            this.chkORMSignals = new global::DevExpress.XtraBars.BarCheckItem();
            this.chkORMElectrification = new global::DevExpress.XtraBars.BarCheckItem();
            this.chkORMTrackGauge = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnShareUrl = new global::DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new global::DevExpress.XtraBars.Bar();
            this.btnFile = new global::DevExpress.XtraBars.BarSubItem();
            this.btnProjectMenu = new global::DevExpress.XtraBars.BarSubItem();
            this.btnOpenProject = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnSaveProject = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnClearMap = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnSettings = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnYourWBAccount = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnView = new global::DevExpress.XtraBars.BarSubItem();
            this.chkHudMode = new global::DevExpress.XtraBars.BarCheckItem();
            this.chkClassicMode = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnViews = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnTabPages = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnViewMap = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnViewMultiplayer = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnViewWB = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnOverlays = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnTotalDistanceIndicator = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnMapControls = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnAppearance = new global::DevExpress.XtraBars.BarStaticItem();
            this.skinBarSubItem1 = new global::DevExpress.XtraBars.SkinBarSubItem();
            this.skinPaletteDropDownButtonItem1 = new global::DevExpress.XtraBars.SkinPaletteDropDownButtonItem();
            this.barSubItem1 = new global::DevExpress.XtraBars.BarSubItem();
            this.btnTopMost = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnNormalWindow = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnMinimizeWindow = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnExploreSize = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnFullScreen = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnWindowLeft = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnWindowRight = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnTracking = new global::DevExpress.XtraBars.BarSubItem();
            this.chkSuspendLineRender = new global::DevExpress.XtraBars.BarCheckItem();
            this.barStaticItem4 = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnSetRouteOffset = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnClearRouteOffset = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnLoadRouteOffset = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnSaveRouteOffset = new global::DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem5 = new global::DevExpress.XtraBars.BarStaticItem();
            this.chkAccuracyCircle = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnTrainLength = new global::DevExpress.XtraBars.BarEditItem();
            this.seTrainLength = new global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.btnExtra = new global::DevExpress.XtraBars.BarSubItem();
            this.btnSpeedometer = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnTimetableEditor = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnLogbook = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnAnnouncementBuilder = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnMenuLiveBrowser = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new global::DevExpress.XtraBars.BarSubItem();
            this.btnHelpOnline = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnCheckNewVersion = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnDonate = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnThirdRailsInfo = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnThirdRailsFriend = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnAbout = new global::DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new global::DevExpress.XtraBars.Bar();
            this.btnUIModeRadar = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnUIModeClassic = new global::DevExpress.XtraBars.BarButtonItem();
            this.imgSimulatorTSC = new global::DevExpress.XtraBars.BarStaticItem();
            this.imgSimulatorTSW = new global::DevExpress.XtraBars.BarStaticItem();
            this.txtStatusBar = new global::DevExpress.XtraBars.BarStaticItem();
            this.txtBroadCastInfo = new global::DevExpress.XtraBars.BarStaticItem();
            this.txtOffsetInfo = new global::DevExpress.XtraBars.BarStaticItem();
            this.txtActiveAnnouncements = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnExpandForExploration = new global::DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new global::DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dpnlRoutePath = new global::DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new global::DevExpress.XtraBars.Docking.ControlContainer();
            this.gridControl1 = new global::DevExpress.XtraGrid.GridControl();
            this.gvLoactions = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.dpnlPOI = new global::DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new global::DevExpress.XtraBars.Docking.ControlContainer();
            this.gridControlPOIS = new global::DevExpress.XtraGrid.GridControl();
            this.gvPOIS = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddPOI = new global::DevExpress.XtraBars.BarButtonItem();
            this.lblMao = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnDeletePOI = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnStopBroadcast = new global::DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new global::DevExpress.XtraBars.BarSubItem();
            this.btnPOIStyleDefault = new global::DevExpress.XtraBars.BarCheckItem();
            this.btnPOIStyleOnlyIcon = new global::DevExpress.XtraBars.BarCheckItem();
            this.barStaticItem1 = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnToggleRender = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnRouteOffsetMenu = new global::DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new global::DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new global::DevExpress.XtraBars.BarSubItem();
            this.btnRealDriveUK = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnRealDriveEurope = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnTSScenarioCatalog = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnViewChart = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnORMLayers = new global::DevExpress.XtraBars.BarSubItem();
            this.barStaticItem3 = new global::DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem5 = new global::DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemComboBox1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemPopupContainerEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemTextEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemPictureEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.timer1 = new global::System.Windows.Forms.Timer(this.components);
            this.mapControl1 = new global::DevExpress.XtraMap.MapControl();
            this.imageLayer1 = new global::DevExpress.XtraMap.ImageLayer();
            this.bingMapDataProvider1 = new global::DevExpress.XtraMap.BingMapDataProvider();
            this.imageLayer2 = new global::DevExpress.XtraMap.ImageLayer();
            this.openStreetMapDataProvider1 = new global::DevExpress.XtraMap.OpenStreetMapDataProvider();
            this.toolTipController1 = new global::DevExpress.Utils.ToolTipController(this.components);
            this.imageCollectionCommon = new global::DevExpress.Utils.SvgImageCollection(this.components);
            this.imageListPOI = new global::System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new global::System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new global::System.Windows.Forms.OpenFileDialog();
            this.flyoutPanelPOI = new global::DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new global::DevExpress.Utils.FlyoutPanelControl();
            this.lblGuardLanguage = new global::DevExpress.XtraEditors.LabelControl();
            this.lblTimeStamp = new global::DevExpress.XtraEditors.LabelControl();
            this.btnPlacePOI = new global::DevExpress.XtraEditors.SimpleButton();
            this.txtDescription = new global::DevExpress.XtraEditors.TextEdit();
            this.rgType = new global::DevExpress.XtraEditors.RadioGroup();
            this.txtExtraInfo = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.imageCollection1 = new global::DevExpress.Utils.ImageCollection(this.components);
            this.popupMenuPOI = new global::DevExpress.XtraBars.PopupMenu(this.components);
            this.announcementTimer = new global::System.Windows.Forms.Timer(this.components);
            this.popupMenuMain = new global::DevExpress.XtraBars.PopupMenu(this.components);
            this.toolTipControllerDistance = new global::DevExpress.Utils.ToolTipController(this.components);
            this.alertControl = new global::DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.pageControl = new global::DevExpress.XtraTab.XtraTabControl();
            this.tabRadar = new global::DevExpress.XtraTab.XtraTabPage();
            this.tabMap = new global::DevExpress.XtraTab.XtraTabPage();
            this.tabWhistleBoard = new global::DevExpress.XtraTab.XtraTabPage();
            this.tabChart = new global::DevExpress.XtraTab.XtraTabPage();
            this.toolTipControllerPageControl = new global::DevExpress.Utils.ToolTipController(this.components);
            this.toolbarFormControl1 = new global::DevExpress.XtraBars.ToolbarForm.ToolbarFormControl();
            this.toolbarFormManager1 = new global::DevExpress.XtraBars.ToolbarForm.ToolbarFormManager(this.components);
            this.barDockControl1 = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new global::DevExpress.XtraBars.BarDockControl();
            this.barSubItem3 = new global::DevExpress.XtraBars.BarSubItem();
            this.btnSelectFromRouteX = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnFormOnlyAnnouncements = new global::DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem6 = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnFormUK = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnFormEU = new global::DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem7 = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnFormTS = new global::DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem9 = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnFormLogbook = new global::DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new global::DevExpress.XtraBars.BarSubItem();
            this.btnFormServiceFile = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnFormTimetableFile = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnFormNewService = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnYourActivities = new global::DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem8 = new global::DevExpress.XtraBars.BarStaticItem();
            this.btnLiveBrowser = new global::DevExpress.XtraBars.BarButtonItem();
            this.adornerUIManager1 = new global::DevExpress.Utils.VisualEffects.AdornerUIManager(this.components);
            this.imageCollectionPlay = new global::DevExpress.Utils.SvgImageCollection(this.components);
            this.btnWeatherPresetWorkshop = new global::DevExpress.XtraBars.BarButtonItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.seTrainLength)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dpnlRoutePath.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvLoactions)).BeginInit();
            this.dpnlPOI.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlPOIS)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvPOIS)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.mapControl1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imageCollectionCommon)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.flyoutPanelPOI)).BeginInit();
            this.flyoutPanelPOI.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtExtraInfo.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.popupMenuPOI)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pageControl)).BeginInit();
            this.pageControl.SuspendLayout();
            this.tabMap.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.toolbarFormControl1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.toolbarFormManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.adornerUIManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imageCollectionPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // imageTilesLayer2
            // 
            this.imageTilesLayer2.DataProvider = this.openStreetMapDataProvider2;
            this.imageTilesLayer2.Visible = false;
            this.imageTilesLayer2.RequestDataLoading += new global::System.EventHandler(this.layer_requestDataLoading);
            this.imageTilesLayer2.DataLoaded += new global::DevExpress.XtraMap.DataLoadedEventHandler(this.layer_dataLoaded);
            this.openStreetMapDataProvider2.WebRequest += new global::DevExpress.XtraMap.MapWebRequestEventHandler(this.openStreetMapDataProvider2_WebRequest_1);
            // 
            // vectorItemsLayer3
            // 
            this.vectorItemsLayer3.Name = "routeVectorlayer";
            // 
            // vectorItemsLayer4
            // 
            this.vectorItemsLayer4.Name = "poiLayer";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] {
            this.barFollow,
            this.bar2,
            this.bar3});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager1;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.btnFollow,
            this.btnAddPOI,
            this.btnFile,
            this.btnHelp,
            this.btnAbout,
            this.btnSaveProject,
            this.btnOpenProject,
            this.btnSettings,
            this.barButtonItem3,
            this.btnPrint,
            this.btnView,
            this.btnMapControls,
            this.skinBarSubItem1,
            this.chkQuickPOI,
            this.lblMao,
            this.barSubItem1,
            this.btnWindowLeft,
            this.btnWindowRight,
            this.btnMinimizeWindow,
            this.txtStatusBar,
            this.btnHelpOnline,
            this.btnClearMap,
            this.btnDeletePOI,
            this.btnNormalWindow,
            this.btnTopMost,
            this.btnThirdRailsInfo,
            this.btnCheckNewVersion,
            this.barButtonItem1,
            this.btnBroadCastEx,
            this.btnStopBroadcast,
            this.btnGPSR,
            this.btnKeepCentre,
            this.barSubItem2,
            this.btnPOIStyleDefault,
            this.btnPOIStyleOnlyIcon,
            this.btnFullScreen,
            this.barStaticItem1,
            this.btnTimetableEditor,
            this.btnExtra,
            this.btnToggleRender,
            this.chkSuspendLineRender,
            this.txtBroadCastInfo,
            this.btnTotalDistanceIndicator,
            this.btnRouteOffsetMenu,
            this.btnSaveRouteOffset,
            this.btnLoadRouteOffset,
            this.barSubItem4,
            this.btnTrainLength,
            this.chkAccuracyCircle,
            this.btnSetRouteOffset,
            this.btnClearRouteOffset,
            this.txtOffsetInfo,
            this.btnDonate,
            this.btnLogbook,
            this.btnTracking,
            this.btnTabPages,
            this.btnYourWBAccount,
            this.btnThirdRailsFriend,
            this.btnSpeedometer,
            this.barSubItem6,
            this.btnRealDriveUK,
            this.btnRealDriveEurope,
            this.btnAnnouncementBuilder,
            this.barStaticItem4,
            this.barStaticItem5,
            this.txtActiveAnnouncements,
            this.btnTSScenarioCatalog,
            this.skinPaletteDropDownButtonItem1,
            this.btnMenuLiveBrowser,
            this.btnViewMap,
            this.btnViewMultiplayer,
            this.btnViewWB,
            this.btnViewChart,
            this.barButtonItem2,
            this.barButtonItem4,
            this.imgSimulatorTSC,
            this.imgSimulatorTSW,
            this.btnLayers,
            this.btnOSMLayers,
            this.btnBingLayers,
            this.btnORMLayers,
            this.chkORMNone,
            this.chkORMStandard,
            this.chkORMSignals,
            this.chkORMSpeed,
            this.barStaticItem2,
            this.chkORMElectrification,
            this.chkORMTrackGauge,
            this.btnProjectMenu,
            this.btnShareUrl,
            this.barStaticItem3,
            this.barButtonItem5,
            this.chkHudMode,
            this.chkClassicMode,
            this.btnUIModeRadar,
            this.btnUIModeClassic,
            this.btnViews,
            this.btnOverlays,
            this.btnAppearance,
            this.btnExploreSize,
            this.btnExpandForExploration,
            this.btnWeatherPresetWorkshop});
            this.barManager.MainMenu = this.bar2;
            this.barManager.MaxItemId = 156;
            this.barManager.OptionsLayout.AllowRemoveOldItems = true;
            this.barManager.OptionsLayout.LayoutVersion = "X.7";
            this.barManager.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemPopupContainerEdit1,
            this.seTrainLength,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemPictureEdit1});
            this.barManager.StatusBar = this.bar3;
            this.barManager.LayoutUpgrade += new global::DevExpress.Utils.LayoutUpgradeEventHandler(this.barManager_LayoutUpgrade);
            // 
            // barFollow
            // 
            this.barFollow.BarName = "Tools";
            this.barFollow.DockCol = 0;
            this.barFollow.DockRow = 1;
            this.barFollow.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.barFollow.FloatLocation = new global::System.Drawing.Point(361, 156);
            this.barFollow.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFollow),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnKeepCentre),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnBroadCastEx),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnGPSR, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkQuickPOI, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnLayers),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnShareUrl, true)});
            this.barFollow.Text = "Tools";
            // 
            // btnFollow
            // 
            this.btnFollow.Caption = "Track";
            this.btnFollow.Hint = "Start or stop tracking your train and share your live position on the ThirdRails " +
    "network.";
            this.btnFollow.Id = 1;
            this.btnFollow.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFollow.ImageOptions.SvgImage")));
            this.btnFollow.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut(global::System.Windows.Forms.Keys.F7);
            this.btnFollow.Name = "btnFollow";
            this.btnFollow.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnFollow.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnFollow_CheckedChanged);
            // 
            // btnKeepCentre
            // 
            this.btnKeepCentre.BindableChecked = true;
            this.btnKeepCentre.Caption = "Keep center";
            this.btnKeepCentre.Checked = true;
            this.btnKeepCentre.Hint = "Keep train in center of the map";
            this.btnKeepCentre.Id = 47;
            this.btnKeepCentre.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnKeepCentre.ImageOptions.Image")));
            this.btnKeepCentre.Name = "btnKeepCentre";
            // 
            // btnBroadCastEx
            // 
            this.btnBroadCastEx.Caption = "Service Context";
            this.btnBroadCastEx.Hint = "Set up your service, train details and weather forecast";
            this.btnBroadCastEx.Id = 44;
            this.btnBroadCastEx.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBroadCastEx.ImageOptions.SvgImage")));
            this.btnBroadCastEx.Name = "btnBroadCastEx";
            this.btnBroadCastEx.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBroadCastEx.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnBroadCastEx_ItemClick);
            // 
            // btnGPSR
            // 
            this.btnGPSR.Caption = "Open HUD";
            this.btnGPSR.Enabled = false;
            this.btnGPSR.Hint = "Open the HUD for live driving information";
            this.btnGPSR.Id = 46;
            this.btnGPSR.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGPSR.ImageOptions.SvgImage")));
            this.btnGPSR.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.btnGPSR.Name = "btnGPSR";
            this.btnGPSR.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnGPSR.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnGPSR_ItemClick);
            // 
            // chkQuickPOI
            // 
            this.chkQuickPOI.Caption = "POI";
            this.chkQuickPOI.Enabled = false;
            this.chkQuickPOI.Hint = "Show the Quick POI panel";
            this.chkQuickPOI.Id = 19;
            this.chkQuickPOI.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkQuickPOI.ImageOptions.SvgImage")));
            this.chkQuickPOI.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.L | global::System.Windows.Forms.Keys.Control));
            this.chkQuickPOI.Name = "chkQuickPOI";
            this.chkQuickPOI.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkQuickPOI_CheckedChanged);
            // 
            // btnLayers
            // 
            this.btnLayers.Caption = "Layers";
            this.btnLayers.Hint = "Choose a background layer from OpenStreetMap, and optionally overlay OpenRailwayM" +
    "ap info such as speed or track gauge";
            this.btnLayers.Id = 125;
            this.btnLayers.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLayers.ImageOptions.SvgImage")));
            this.btnLayers.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.btnLayers.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnOSMLayers),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnBingLayers),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkORMNone),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkORMStandard),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkORMSpeed),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkORMSignals),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkORMElectrification),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkORMTrackGauge)});
            this.btnLayers.Name = "btnLayers";
            this.btnLayers.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnOSMLayers
            // 
            this.btnOSMLayers.Caption = "OpenStreetMap";
            this.btnOSMLayers.Id = 126;
            this.btnOSMLayers.Name = "btnOSMLayers";
            // 
            // btnBingLayers
            // 
            this.btnBingLayers.Caption = "Bing Maps";
            this.btnBingLayers.Id = 127;
            this.btnBingLayers.Name = "btnBingLayers";
            this.btnBingLayers.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "OpenRailwayMap Layer";
            this.barStaticItem2.Id = 137;
            this.barStaticItem2.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem2.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // chkORMNone
            // 
            this.chkORMNone.BindableChecked = true;
            this.chkORMNone.Caption = "None";
            this.chkORMNone.Checked = true;
            this.chkORMNone.GroupIndex = 100;
            this.chkORMNone.Id = 133;
            this.chkORMNone.Name = "chkORMNone";
            this.chkORMNone.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkORM_CheckedChanged);
            // 
            // chkORMStandard
            // 
            this.chkORMStandard.Caption = "Infrastructure";
            this.chkORMStandard.GroupIndex = 100;
            this.chkORMStandard.Id = 134;
            this.chkORMStandard.Name = "chkORMStandard";
            this.chkORMStandard.Tag = "standard";
            this.chkORMStandard.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkORM_CheckedChanged);
            // 
            // chkORMSpeed
            // 
            this.chkORMSpeed.Caption = "Max Speeds";
            this.chkORMSpeed.GroupIndex = 100;
            this.chkORMSpeed.Id = 136;
            this.chkORMSpeed.Name = "chkORMSpeed";
            this.chkORMSpeed.Tag = "maxspeed";
            this.chkORMSpeed.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkORM_CheckedChanged);
            // 
            // chkORMSignals
            // 
            this.chkORMSignals.Caption = "Signals and train protection";
            this.chkORMSignals.GroupIndex = 100;
            this.chkORMSignals.Id = 135;
            this.chkORMSignals.Name = "chkORMSignals";
            this.chkORMSignals.Tag = "signals";
            this.chkORMSignals.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkORM_CheckedChanged);
            // 
            // chkORMElectrification
            // 
            this.chkORMElectrification.Caption = "Electrification";
            this.chkORMElectrification.GroupIndex = 100;
            this.chkORMElectrification.Id = 138;
            this.chkORMElectrification.Name = "chkORMElectrification";
            this.chkORMElectrification.Tag = "electrified";
            this.chkORMElectrification.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkORM_CheckedChanged);
            // 
            // chkORMTrackGauge
            // 
            this.chkORMTrackGauge.Caption = "Track gauge";
            this.chkORMTrackGauge.GroupIndex = 100;
            this.chkORMTrackGauge.Id = 140;
            this.chkORMTrackGauge.Name = "chkORMTrackGauge";
            this.chkORMTrackGauge.Tag = "gauge";
            this.chkORMTrackGauge.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkORM_CheckedChanged);
            // 
            // btnShareUrl
            // 
            this.btnShareUrl.Caption = "Share";
            this.btnShareUrl.Hint = "Share your current drive with the community using a QR Code";
            this.btnShareUrl.Id = 143;
            this.btnShareUrl.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnShareUrl.ImageOptions.SvgImage")));
            this.btnShareUrl.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.btnShareUrl.Name = "btnShareUrl";
            this.btnShareUrl.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnShareUrl_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFile),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnView),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnTracking),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnExtra),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnHelp)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // btnFile
            // 
            this.btnFile.Caption = "File";
            this.btnFile.Id = 3;
            this.btnFile.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFollow),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnProjectMenu),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnClearMap),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSettings, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnYourWBAccount),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true)});
            this.btnFile.Name = "btnFile";
            // 
            // btnProjectMenu
            // 
            this.btnProjectMenu.Caption = "Project";
            this.btnProjectMenu.Id = 141;
            this.btnProjectMenu.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.btnProjectMenu.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnOpenProject),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSaveProject),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnPrint, true)});
            this.btnProjectMenu.Name = "btnProjectMenu";
            this.btnProjectMenu.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.Caption = "Open project...";
            this.btnOpenProject.Id = 7;
            this.btnOpenProject.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnOpenProject.ImageOptions.Image")));
            this.btnOpenProject.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnOpenProject.ImageOptions.LargeImage")));
            this.btnOpenProject.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.O | global::System.Windows.Forms.Keys.Control));
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenProject_ItemClick);
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.Caption = "Save project...";
            this.btnSaveProject.Id = 6;
            this.btnSaveProject.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnSaveProject.ImageOptions.Image")));
            this.btnSaveProject.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnSaveProject.ImageOptions.LargeImage")));
            this.btnSaveProject.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.S | global::System.Windows.Forms.Keys.Control));
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveProject_ItemClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print...";
            this.btnPrint.Id = 10;
            this.btnPrint.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.LargeImage")));
            this.btnPrint.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.P | global::System.Windows.Forms.Keys.Control));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
            // 
            // btnClearMap
            // 
            this.btnClearMap.Caption = "Clear map";
            this.btnClearMap.Id = 31;
            this.btnClearMap.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnClearMap.ImageOptions.Image")));
            this.btnClearMap.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnClearMap.ImageOptions.LargeImage")));
            this.btnClearMap.Name = "btnClearMap";
            this.btnClearMap.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnClearProject_ItemClick);
            // 
            // btnSettings
            // 
            this.btnSettings.Caption = "Settings...";
            this.btnSettings.Id = 8;
            this.btnSettings.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnSettings.ImageOptions.Image")));
            this.btnSettings.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnSettings.ImageOptions.LargeImage")));
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnSettings_ItemClick);
            // 
            // btnYourWBAccount
            // 
            this.btnYourWBAccount.Caption = "Your Whistle Board account...";
            this.btnYourWBAccount.Id = 93;
            this.btnYourWBAccount.Name = "btnYourWBAccount";
            this.btnYourWBAccount.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnYourWBAccount_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Exit";
            this.barButtonItem3.Id = 9;
            this.barButtonItem3.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.F4 | global::System.Windows.Forms.Keys.Alt));
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // btnView
            // 
            this.btnView.Caption = "View";
            this.btnView.Id = 11;
            this.btnView.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkHudMode),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkClassicMode),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnViews),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnTabPages, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnViewMap),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnViewMultiplayer),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnViewWB),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnOverlays),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnTotalDistanceIndicator, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnMapControls),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnAppearance),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.skinBarSubItem1, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.skinPaletteDropDownButtonItem1)});
            this.btnView.Name = "btnView";
            this.btnView.Popup += new global::System.EventHandler(this.btnView_Popup);
            // 
            // chkHudMode
            // 
            this.chkHudMode.Caption = "Radar First (HUD) – Driving focus";
            this.chkHudMode.Id = 146;
            this.chkHudMode.Name = "chkHudMode";
            this.chkHudMode.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkHudMode_ItemClick);
            // 
            // chkClassicMode
            // 
            this.chkClassicMode.Caption = "Classic";
            this.chkClassicMode.Id = 147;
            this.chkClassicMode.Name = "chkClassicMode";
            this.chkClassicMode.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkClassicMode_ItemClick);
            // 
            // btnViews
            // 
            this.btnViews.Caption = "Views";
            this.btnViews.Id = 150;
            this.btnViews.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.btnViews.ItemAppearance.Normal.Options.UseFont = true;
            this.btnViews.Name = "btnViews";
            // 
            // btnTabPages
            // 
            this.btnTabPages.BindableChecked = true;
            this.btnTabPages.Caption = "Tab Pages";
            this.btnTabPages.Checked = true;
            this.btnTabPages.Id = 84;
            this.btnTabPages.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut(((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.F8)));
            this.btnTabPages.Name = "btnTabPages";
            this.btnTabPages.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnTabPages_CheckedChanged);
            // 
            // btnViewMap
            // 
            this.btnViewMap.Caption = "Map View";
            this.btnViewMap.Id = 115;
            this.btnViewMap.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnViewMap.ImageOptions.SvgImage")));
            this.btnViewMap.Name = "btnViewMap";
            this.btnViewMap.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnViewMap_ItemClick);
            // 
            // btnViewMultiplayer
            // 
            this.btnViewMultiplayer.Caption = "Multiplayer Radar View";
            this.btnViewMultiplayer.Id = 116;
            this.btnViewMultiplayer.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnViewMultiplayer.ImageOptions.SvgImage")));
            this.btnViewMultiplayer.Name = "btnViewMultiplayer";
            this.btnViewMultiplayer.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnViewMultiplayer_ItemClick);
            // 
            // btnViewWB
            // 
            this.btnViewWB.Caption = "Whistleboard View";
            this.btnViewWB.Id = 117;
            this.btnViewWB.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnViewWB.ImageOptions.SvgImage")));
            this.btnViewWB.Name = "btnViewWB";
            this.btnViewWB.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnViewWB_ItemClick);
            // 
            // btnOverlays
            // 
            this.btnOverlays.Caption = "Overlays";
            this.btnOverlays.Id = 151;
            this.btnOverlays.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.btnOverlays.ItemAppearance.Normal.Options.UseFont = true;
            this.btnOverlays.Name = "btnOverlays";
            // 
            // btnTotalDistanceIndicator
            // 
            this.btnTotalDistanceIndicator.BindableChecked = true;
            this.btnTotalDistanceIndicator.Caption = "Total distance indicator";
            this.btnTotalDistanceIndicator.Checked = true;
            this.btnTotalDistanceIndicator.Id = 61;
            this.btnTotalDistanceIndicator.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnTotalDistanceIndicator.ImageOptions.Image")));
            this.btnTotalDistanceIndicator.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnTotalDistanceIndicator.ImageOptions.LargeImage")));
            this.btnTotalDistanceIndicator.Name = "btnTotalDistanceIndicator";
            this.btnTotalDistanceIndicator.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnTotalDistanceIndicator_CheckedChanged);
            // 
            // btnMapControls
            // 
            this.btnMapControls.Caption = "Map Controls (GPS)";
            this.btnMapControls.Id = 17;
            this.btnMapControls.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnMapControls.ImageOptions.Image")));
            this.btnMapControls.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnMapControls.ImageOptions.LargeImage")));
            this.btnMapControls.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.btnMapControls.Name = "btnMapControls";
            this.btnMapControls.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // btnAppearance
            // 
            this.btnAppearance.Caption = "Appearance";
            this.btnAppearance.Id = 152;
            this.btnAppearance.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.btnAppearance.ItemAppearance.Normal.Options.UseFont = true;
            this.btnAppearance.Name = "btnAppearance";
            // 
            // skinBarSubItem1
            // 
            this.skinBarSubItem1.Caption = "Skin";
            this.skinBarSubItem1.Id = 18;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // skinPaletteDropDownButtonItem1
            // 
            this.skinPaletteDropDownButtonItem1.Id = 113;
            this.skinPaletteDropDownButtonItem1.Name = "skinPaletteDropDownButtonItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Window";
            this.barSubItem1.Id = 25;
            this.barSubItem1.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnTopMost),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnNormalWindow, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnMinimizeWindow),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnExploreSize),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFullScreen),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnWindowLeft, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnWindowRight),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnTopMost
            // 
            this.btnTopMost.BindableChecked = true;
            this.btnTopMost.Caption = "Always on top";
            this.btnTopMost.Checked = true;
            this.btnTopMost.Hint = "Keep TRM on top of TS";
            this.btnTopMost.Id = 38;
            this.btnTopMost.Name = "btnTopMost";
            this.btnTopMost.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnTopMost_CheckedChanged);
            // 
            // btnNormalWindow
            // 
            this.btnNormalWindow.Caption = "Normal size";
            this.btnNormalWindow.Hint = "Start size";
            this.btnNormalWindow.Id = 36;
            this.btnNormalWindow.ImageOptions.Image = global::ThirdRails.Properties.Resources.application;
            this.btnNormalWindow.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.N)));
            this.btnNormalWindow.Name = "btnNormalWindow";
            this.btnNormalWindow.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnNormalWindow_ItemClick);
            // 
            // btnMinimizeWindow
            // 
            this.btnMinimizeWindow.Caption = "Compact size ";
            this.btnMinimizeWindow.Id = 28;
            this.btnMinimizeWindow.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnMinimizeWindow.ImageOptions.Image")));
            this.btnMinimizeWindow.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.M)));
            this.btnMinimizeWindow.Name = "btnMinimizeWindow";
            this.btnMinimizeWindow.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnMinimizeWindow_ItemClick);
            // 
            // btnExploreSize
            // 
            this.btnExploreSize.Caption = "Explore Size";
            this.btnExploreSize.Id = 153;
            this.btnExploreSize.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExploreSize.ImageOptions.SvgImage")));
            this.btnExploreSize.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.V)));
            this.btnExploreSize.Name = "btnExploreSize";
            this.btnExploreSize.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnExploreSize_ItemClick);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.Caption = "Full screen";
            this.btnFullScreen.Id = 52;
            this.btnFullScreen.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFullScreen.ImageOptions.SvgImage")));
            this.btnFullScreen.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut(global::System.Windows.Forms.Keys.F11);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnFullScreen_ItemClick);
            // 
            // btnWindowLeft
            // 
            this.btnWindowLeft.Caption = "Snap Left";
            this.btnWindowLeft.Hint = "Application full left positioned";
            this.btnWindowLeft.Id = 26;
            this.btnWindowLeft.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnWindowLeft.ImageOptions.Image")));
            this.btnWindowLeft.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.L)));
            this.btnWindowLeft.Name = "btnWindowLeft";
            this.btnWindowLeft.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnWindowLeft_ItemClick);
            // 
            // btnWindowRight
            // 
            this.btnWindowRight.Caption = "Snap Right";
            this.btnWindowRight.Hint = "Application full right positioned";
            this.btnWindowRight.Id = 27;
            this.btnWindowRight.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnWindowRight.ImageOptions.Image")));
            this.btnWindowRight.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.R)));
            this.btnWindowRight.Name = "btnWindowRight";
            this.btnWindowRight.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnWindowRight_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "BroadCast Info";
            this.barButtonItem1.Id = 43;
            this.barButtonItem1.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.F3 | global::System.Windows.Forms.Keys.Control));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick_1);
            // 
            // btnTracking
            // 
            this.btnTracking.Caption = "Tracking";
            this.btnTracking.Hint = "Tracking tools";
            this.btnTracking.Id = 81;
            this.btnTracking.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkSuspendLineRender),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSetRouteOffset, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnClearRouteOffset),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnLoadRouteOffset, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSaveRouteOffset),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkAccuracyCircle, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(global::DevExpress.XtraBars.BarLinkUserDefines.Width, this.btnTrainLength, "", false, true, true, 34)});
            this.btnTracking.Name = "btnTracking";
            this.btnTracking.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // chkSuspendLineRender
            // 
            this.chkSuspendLineRender.Caption = "Suspend drawing route path";
            this.chkSuspendLineRender.Id = 59;
            this.chkSuspendLineRender.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("chkSuspendLineRender.ImageOptions.Image")));
            this.chkSuspendLineRender.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("chkSuspendLineRender.ImageOptions.LargeImage")));
            this.chkSuspendLineRender.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.F7 | global::System.Windows.Forms.Keys.Control));
            this.chkSuspendLineRender.Name = "chkSuspendLineRender";
            this.chkSuspendLineRender.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkSuspendLineRender_CheckedChanged);
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Caption = "Route Offset";
            this.barStaticItem4.Id = 106;
            this.barStaticItem4.ItemInMenuAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem4.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barStaticItem4.Name = "barStaticItem4";
            // 
            // btnSetRouteOffset
            // 
            this.btnSetRouteOffset.Caption = "Set GPS Offset";
            this.btnSetRouteOffset.Enabled = false;
            this.btnSetRouteOffset.Id = 70;
            this.btnSetRouteOffset.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnSetRouteOffset.ImageOptions.Image")));
            this.btnSetRouteOffset.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.G)));
            this.btnSetRouteOffset.Name = "btnSetRouteOffset";
            this.btnSetRouteOffset.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnSetRouteOffset_ItemClick);
            // 
            // btnClearRouteOffset
            // 
            this.btnClearRouteOffset.Caption = "Clear Offset";
            this.btnClearRouteOffset.Enabled = false;
            this.btnClearRouteOffset.Id = 71;
            this.btnClearRouteOffset.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnClearRouteOffset.ImageOptions.Image")));
            this.btnClearRouteOffset.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.C)));
            this.btnClearRouteOffset.Name = "btnClearRouteOffset";
            this.btnClearRouteOffset.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnClearRouteOffset_ItemClick);
            // 
            // btnLoadRouteOffset
            // 
            this.btnLoadRouteOffset.Caption = "Load Route Offset...";
            this.btnLoadRouteOffset.Enabled = false;
            this.btnLoadRouteOffset.Id = 65;
            this.btnLoadRouteOffset.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnLoadRouteOffset.ImageOptions.Image")));
            this.btnLoadRouteOffset.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnLoadRouteOffset.ImageOptions.LargeImage")));
            this.btnLoadRouteOffset.Name = "btnLoadRouteOffset";
            this.btnLoadRouteOffset.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadRouteOffset_ItemClick);
            // 
            // btnSaveRouteOffset
            // 
            this.btnSaveRouteOffset.Caption = "Save Route Offset...";
            this.btnSaveRouteOffset.Enabled = false;
            this.btnSaveRouteOffset.Id = 64;
            this.btnSaveRouteOffset.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnSaveRouteOffset.ImageOptions.Image")));
            this.btnSaveRouteOffset.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnSaveRouteOffset.ImageOptions.LargeImage")));
            this.btnSaveRouteOffset.Name = "btnSaveRouteOffset";
            this.btnSaveRouteOffset.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveRouteOffset_ItemClick);
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Caption = "Location Accuracy";
            this.barStaticItem5.Id = 107;
            this.barStaticItem5.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem5.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // chkAccuracyCircle
            // 
            this.chkAccuracyCircle.Caption = "Show Accuracy Circle";
            this.chkAccuracyCircle.Enabled = false;
            this.chkAccuracyCircle.Id = 68;
            this.chkAccuracyCircle.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("chkAccuracyCircle.ImageOptions.Image")));
            this.chkAccuracyCircle.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.A)));
            this.chkAccuracyCircle.Name = "chkAccuracyCircle";
            this.chkAccuracyCircle.CheckedChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.chkAccuracyCircle_CheckedChanged);
            // 
            // btnTrainLength
            // 
            this.btnTrainLength.Caption = "Train Length (meter)";
            this.btnTrainLength.Edit = this.seTrainLength;
            this.btnTrainLength.EditValue = 100D;
            this.btnTrainLength.Id = 67;
            this.btnTrainLength.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnTrainLength.ImageOptions.Image")));
            this.btnTrainLength.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnTrainLength.ImageOptions.LargeImage")));
            this.btnTrainLength.Name = "btnTrainLength";
            // 
            // seTrainLength
            // 
            this.seTrainLength.AutoHeight = false;
            this.seTrainLength.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seTrainLength.Name = "seTrainLength";
            // 
            // btnExtra
            // 
            this.btnExtra.Caption = "Tools";
            this.btnExtra.Id = 56;
            this.btnExtra.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSpeedometer),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnTimetableEditor, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnAnnouncementBuilder),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnWeatherPresetWorkshop),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnLogbook, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnMenuLiveBrowser),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true)});
            this.btnExtra.Name = "btnExtra";
            // 
            // btnSpeedometer
            // 
            this.btnSpeedometer.Caption = "Speedometer";
            this.btnSpeedometer.Enabled = false;
            this.btnSpeedometer.Hint = "Open the speedometer for your second screen";
            this.btnSpeedometer.Id = 95;
            this.btnSpeedometer.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnSpeedometer.ImageOptions.Image")));
            this.btnSpeedometer.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnSpeedometer.ImageOptions.LargeImage")));
            this.btnSpeedometer.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.S)));
            this.btnSpeedometer.Name = "btnSpeedometer";
            this.btnSpeedometer.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnSpeedometer.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_2);
            // 
            // btnTimetableEditor
            // 
            this.btnTimetableEditor.Caption = "Timetable Editor";
            this.btnTimetableEditor.Id = 55;
            this.btnTimetableEditor.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnTimetableEditor.ImageOptions.Image")));
            this.btnTimetableEditor.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnTimetableEditor.ImageOptions.LargeImage")));
            this.btnTimetableEditor.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnTimetableEditor.ImageOptions.SvgImage")));
            this.btnTimetableEditor.Name = "btnTimetableEditor";
            this.btnTimetableEditor.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnTimetableEditor_ItemClick);
            // 
            // btnLogbook
            // 
            this.btnLogbook.Caption = "Activity Logbook";
            this.btnLogbook.Id = 80;
            this.btnLogbook.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLogbook.ImageOptions.SvgImage")));
            this.btnLogbook.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.btnLogbook.Name = "btnLogbook";
            this.btnLogbook.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnLogbook_ItemClick);
            // 
            // btnAnnouncementBuilder
            // 
            this.btnAnnouncementBuilder.Caption = "Announcement Builder";
            this.btnAnnouncementBuilder.Id = 99;
            this.btnAnnouncementBuilder.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnAnnouncementBuilder.ImageOptions.Image")));
            this.btnAnnouncementBuilder.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnAnnouncementBuilder.ImageOptions.LargeImage")));
            this.btnAnnouncementBuilder.Name = "btnAnnouncementBuilder";
            this.btnAnnouncementBuilder.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnAnnouncementBuilder_ItemClick);
            // 
            // btnMenuLiveBrowser
            // 
            this.btnMenuLiveBrowser.Caption = "Live Navigator";
            this.btnMenuLiveBrowser.Id = 114;
            this.btnMenuLiveBrowser.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnMenuLiveBrowser.ImageOptions.SvgImage")));
            this.btnMenuLiveBrowser.Name = "btnMenuLiveBrowser";
            this.btnMenuLiveBrowser.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnLiveBrowser_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Manual Viewer";
            this.barButtonItem4.Id = 120;
            this.barButtonItem4.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem4.ImageOptions.SvgImage")));
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Quick Drive Scenario Editor";
            this.barButtonItem2.Id = 119;
            this.barButtonItem2.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "Help";
            this.btnHelp.Id = 4;
            this.btnHelp.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnHelpOnline),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnCheckNewVersion),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnDonate),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnThirdRailsInfo),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnThirdRailsFriend, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnAbout, true)});
            this.btnHelp.Name = "btnHelp";
            // 
            // btnHelpOnline
            // 
            this.btnHelpOnline.Caption = "View Help";
            this.btnHelpOnline.Id = 30;
            this.btnHelpOnline.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnHelpOnline.ImageOptions.Image")));
            this.btnHelpOnline.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnHelpOnline.ImageOptions.LargeImage")));
            this.btnHelpOnline.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(global::System.Windows.Forms.Keys.F1));
            this.btnHelpOnline.Name = "btnHelpOnline";
            this.btnHelpOnline.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnHelpOnline_ItemClick);
            // 
            // btnCheckNewVersion
            // 
            this.btnCheckNewVersion.Caption = "Check for new version";
            this.btnCheckNewVersion.Id = 42;
            this.btnCheckNewVersion.Name = "btnCheckNewVersion";
            this.btnCheckNewVersion.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckNewVersion_ItemClick);
            // 
            // btnDonate
            // 
            this.btnDonate.Caption = "Donate";
            this.btnDonate.Id = 74;
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnDonate_ItemClick);
            // 
            // btnThirdRailsInfo
            // 
            this.btnThirdRailsInfo.Caption = "ThirdRails";
            this.btnThirdRailsInfo.Id = 41;
            this.btnThirdRailsInfo.Name = "btnThirdRailsInfo";
            this.btnThirdRailsInfo.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnThirdRailsInfo.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdRailsInfo_ItemClick);
            // 
            // btnThirdRailsFriend
            // 
            this.btnThirdRailsFriend.Caption = "Become ThirdRails Friend";
            this.btnThirdRailsFriend.Id = 94;
            this.btnThirdRailsFriend.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnThirdRailsFriend.ImageOptions.Image")));
            this.btnThirdRailsFriend.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnThirdRailsFriend.ImageOptions.LargeImage")));
            this.btnThirdRailsFriend.Name = "btnThirdRailsFriend";
            this.btnThirdRailsFriend.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdRailsFriend_ItemClick);
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "About...";
            this.btnAbout.Id = 5;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = global::DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnUIModeRadar),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnUIModeClassic),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.imgSimulatorTSC),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.imgSimulatorTSW),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.txtStatusBar),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.txtBroadCastInfo, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.txtOffsetInfo),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.txtActiveAnnouncements),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnExpandForExploration)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // btnUIModeRadar
            // 
            this.btnUIModeRadar.Caption = "Radar First";
            this.btnUIModeRadar.Hint = "Toggle Mode to Classic";
            this.btnUIModeRadar.Id = 148;
            this.btnUIModeRadar.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnUIModeRadar.ImageOptions.SvgImage")));
            this.btnUIModeRadar.Name = "btnUIModeRadar";
            this.btnUIModeRadar.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnUIModeRadar.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnUIModeRadar_ItemClick);
            // 
            // btnUIModeClassic
            // 
            this.btnUIModeClassic.Caption = "Classic";
            this.btnUIModeClassic.Hint = "Toggle Mode to Radar First";
            this.btnUIModeClassic.Id = 149;
            this.btnUIModeClassic.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnUIModeClassic.ImageOptions.SvgImage")));
            this.btnUIModeClassic.Name = "btnUIModeClassic";
            this.btnUIModeClassic.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnUIModeClassic.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnUIModeClassic_ItemClick);
            // 
            // imgSimulatorTSC
            // 
            this.imgSimulatorTSC.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.imgSimulatorTSC.Hint = "Train Simulator is the active simulator";
            this.imgSimulatorTSC.Id = 123;
            this.imgSimulatorTSC.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("imgSimulatorTSC.ImageOptions.Image")));
            this.imgSimulatorTSC.Name = "imgSimulatorTSC";
            this.imgSimulatorTSC.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.imgSimulatorTSC.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // imgSimulatorTSW
            // 
            this.imgSimulatorTSW.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.imgSimulatorTSW.Hint = "Train Sim World is the active simulator";
            this.imgSimulatorTSW.Id = 124;
            this.imgSimulatorTSW.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("imgSimulatorTSW.ImageOptions.Image")));
            this.imgSimulatorTSW.Name = "imgSimulatorTSW";
            this.imgSimulatorTSW.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.imgSimulatorTSW.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // txtStatusBar
            // 
            this.txtStatusBar.Caption = DefaultStatusText;
            this.txtStatusBar.Id = 29;
            this.txtStatusBar.Name = "txtStatusBar";
            // 
            // txtBroadCastInfo
            // 
            this.txtBroadCastInfo.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.txtBroadCastInfo.Caption = "Broadcasting";
            this.txtBroadCastInfo.Hint = "Broadcast Info, click to open";
            this.txtBroadCastInfo.Id = 60;
            this.txtBroadCastInfo.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("txtBroadCastInfo.ImageOptions.Image")));
            this.txtBroadCastInfo.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("txtBroadCastInfo.ImageOptions.LargeImage")));
            this.txtBroadCastInfo.Name = "txtBroadCastInfo";
            this.txtBroadCastInfo.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.txtBroadCastInfo.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.txtBroadCastInfo.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.txtBroadCastInfo_ItemClick);
            // 
            // txtOffsetInfo
            // 
            this.txtOffsetInfo.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.txtOffsetInfo.Hint = "Clear Route Offset";
            this.txtOffsetInfo.Id = 73;
            this.txtOffsetInfo.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("txtOffsetInfo.ImageOptions.Image")));
            this.txtOffsetInfo.Name = "txtOffsetInfo";
            this.txtOffsetInfo.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.txtOffsetInfo.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.txtOffsetInfo.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.txtOffsetInfo_ItemClick);
            // 
            // txtActiveAnnouncements
            // 
            this.txtActiveAnnouncements.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.txtActiveAnnouncements.Id = 109;
            this.txtActiveAnnouncements.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("txtActiveAnnouncements.ImageOptions.Image")));
            this.txtActiveAnnouncements.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("txtActiveAnnouncements.ImageOptions.LargeImage")));
            this.txtActiveAnnouncements.Name = "txtActiveAnnouncements";
            this.txtActiveAnnouncements.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem1.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("resource.Image1")));
            toolTipTitleItem1.Text = "Automatic Announcements Active";
            toolTipItem1.Text = "There are Announcement POI\'s on the map which will be played when you pass them. I" +
    "f you want spoken or parameterized announcements, make sure that you have activa" +
    "ted the Service Guard.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.txtActiveAnnouncements.SuperTip = superToolTip1;
            this.txtActiveAnnouncements.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnExpandForExploration
            // 
            this.btnExpandForExploration.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnExpandForExploration.Caption = "Expand";
            this.btnExpandForExploration.Hint = "Expand form for Community Route exploration";
            this.btnExpandForExploration.Id = 154;
            this.btnExpandForExploration.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExpandForExploration.ImageOptions.SvgImage")));
            this.btnExpandForExploration.Name = "btnExpandForExploration";
            this.btnExpandForExploration.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExpandForExploration.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnExpandForExploration_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 31);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new global::System.Drawing.Size(491, 45);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 593);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new global::System.Drawing.Size(491, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 76);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 517);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(491, 76);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 517);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new global::DevExpress.XtraBars.Docking.DockPanel[] {
            this.dpnlRoutePath,
            this.dpnlPOI});
            this.dockManager1.MenuManager = this.barManager;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // dpnlRoutePath
            // 
            this.dpnlRoutePath.Controls.Add(this.dockPanel1_Container);
            this.dpnlRoutePath.Dock = global::DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dpnlRoutePath.ID = new global::System.Guid("92ae1e6b-34fd-4d19-9966-8ece088399d7");
            this.dpnlRoutePath.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("dpnlRoutePath.ImageOptions.Image")));
            this.dpnlRoutePath.Location = new global::System.Drawing.Point(0, 0);
            this.dpnlRoutePath.Name = "dpnlRoutePath";
            this.dpnlRoutePath.OriginalSize = new global::System.Drawing.Size(200, 200);
            this.dpnlRoutePath.SavedDock = global::DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dpnlRoutePath.SavedIndex = 0;
            this.dpnlRoutePath.Size = new global::System.Drawing.Size(398, 200);
            this.dpnlRoutePath.Text = "Route path";
            this.dpnlRoutePath.Visibility = global::DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dpnlRoutePath.Click += new global::System.EventHandler(this.dpnlLocations_Click);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.gridControl1);
            this.dockPanel1_Container.Location = new global::System.Drawing.Point(3, 27);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new global::System.Drawing.Size(392, 170);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new global::System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvLoactions;
            this.gridControl1.MenuManager = this.barManager;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new global::System.Drawing.Size(392, 170);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLoactions});
            // 
            // gvLoactions
            // 
            this.gvLoactions.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn13});
            this.gvLoactions.GridControl = this.gridControl1;
            this.gvLoactions.Name = "gvLoactions";
            this.gvLoactions.OptionsBehavior.Editable = false;
            this.gvLoactions.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Lat";
            this.gridColumn1.FieldName = "Lat";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Long";
            this.gridColumn2.FieldName = "Long";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Speed";
            this.gridColumn3.FieldName = "Speed";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Time";
            this.gridColumn4.DisplayFormat.FormatString = "t";
            this.gridColumn4.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "TimeStamp";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Elapsed";
            this.gridColumn13.FieldName = "TimeFromStart";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 4;
            // 
            // dpnlPOI
            // 
            this.dpnlPOI.Controls.Add(this.controlContainer1);
            this.dpnlPOI.Dock = global::DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dpnlPOI.ID = new global::System.Guid("d5715978-ced8-4506-9768-49df161305d2");
            this.dpnlPOI.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("dpnlPOI.ImageOptions.Image")));
            this.dpnlPOI.Location = new global::System.Drawing.Point(0, 0);
            this.dpnlPOI.Name = "dpnlPOI";
            this.dpnlPOI.OriginalSize = new global::System.Drawing.Size(392, 143);
            this.dpnlPOI.SavedDock = global::DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpnlPOI.SavedIndex = 0;
            this.dpnlPOI.SavedParent = this.dpnlRoutePath;
            this.dpnlPOI.SavedTabbed = true;
            this.dpnlPOI.Size = new global::System.Drawing.Size(398, 143);
            this.dpnlPOI.Text = "POI";
            this.dpnlPOI.Visibility = global::DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.gridControlPOIS);
            this.controlContainer1.Location = new global::System.Drawing.Point(3, 27);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new global::System.Drawing.Size(392, 113);
            this.controlContainer1.TabIndex = 0;
            // 
            // gridControlPOIS
            // 
            this.gridControlPOIS.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridControlPOIS.Location = new global::System.Drawing.Point(0, 0);
            this.gridControlPOIS.MainView = this.gvPOIS;
            this.gridControlPOIS.MenuManager = this.barManager;
            this.gridControlPOIS.Name = "gridControlPOIS";
            this.gridControlPOIS.Size = new global::System.Drawing.Size(392, 113);
            this.gridControlPOIS.TabIndex = 0;
            this.gridControlPOIS.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPOIS});
            // 
            // gvPOIS
            // 
            this.gvPOIS.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn12});
            this.gvPOIS.GridControl = this.gridControlPOIS;
            this.gvPOIS.Name = "gvPOIS";
            this.gvPOIS.OptionsView.ShowGroupPanel = false;
            this.gvPOIS.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPOIS_FocusedRowChanged);
            this.gvPOIS.RowUpdated += new global::DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvPOIS_RowUpdated);
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Id";
            this.gridColumn11.FieldName = "Id";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Width = 62;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Type";
            this.gridColumn5.FieldName = "POIType";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 125;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Description";
            this.gridColumn6.FieldName = "Description";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 123;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Latitude";
            this.gridColumn7.FieldName = "Lat";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 127;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Longitude";
            this.gridColumn8.FieldName = "Long";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            this.gridColumn8.Width = 92;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Time";
            this.gridColumn9.FieldName = "TimeStamp";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 5;
            this.gridColumn9.Width = 64;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Elapsed";
            this.gridColumn10.FieldName = "TimeFromStart";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 6;
            this.gridColumn10.Width = 80;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Info";
            this.gridColumn12.FieldName = "ExtraInfo";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 2;
            this.gridColumn12.Width = 238;
            // 
            // btnAddPOI
            // 
            this.btnAddPOI.Caption = "Add POI";
            this.btnAddPOI.Enabled = false;
            this.btnAddPOI.Hint = "Add a Point Of Interest on the current location in the map";
            this.btnAddPOI.Id = 2;
            this.btnAddPOI.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnAddPOI.ImageOptions.Image")));
            this.btnAddPOI.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnAddPOI.ImageOptions.LargeImage")));
            this.btnAddPOI.Name = "btnAddPOI";
            this.btnAddPOI.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAddPOI.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnAddPOI_ItemClick);
            // 
            // lblMao
            // 
            this.lblMao.Id = 23;
            this.lblMao.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("lblMao.ImageOptions.Image")));
            this.lblMao.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("lblMao.ImageOptions.LargeImage")));
            this.lblMao.Name = "lblMao";
            this.lblMao.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeletePOI
            // 
            this.btnDeletePOI.Caption = "Delete POI";
            this.btnDeletePOI.Hint = "Delete the selected POI";
            this.btnDeletePOI.Id = 32;
            this.btnDeletePOI.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnDeletePOI.ImageOptions.Image")));
            this.btnDeletePOI.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject("btnDeletePOI.ImageOptions.LargeImage")));
            this.btnDeletePOI.Name = "btnDeletePOI";
            this.btnDeletePOI.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnDeletePOI_ItemClick);
            // 
            // btnStopBroadcast
            // 
            this.btnStopBroadcast.Caption = "Stop broadcast";
            this.btnStopBroadcast.Enabled = false;
            this.btnStopBroadcast.Hint = "Stop the active broadcast";
            this.btnStopBroadcast.Id = 45;
            this.btnStopBroadcast.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnStopBroadcast.ImageOptions.SvgImage")));
            this.btnStopBroadcast.ImageOptions.SvgImageSize = new global::System.Drawing.Size(14, 14);
            this.btnStopBroadcast.Name = "btnStopBroadcast";
            toolTipTitleItem2.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage3")));
            toolTipTitleItem2.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            toolTipTitleItem2.Text = "Stop your Broadcast";
            toolTipItem2.AllowHtmlText = global::DevExpress.Utils.DefaultBoolean.True;
            toolTipItem2.Text = "End your current broadcast. Rides over 2 miles will be saved to your <color=#1F6FE" +
    "0>Logbook</color>; rides over 5 miles can be posted to the <color=#1F6FE0>Whistl" +
    "e Board</color>.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnStopBroadcast.SuperTip = superToolTip2;
            this.btnStopBroadcast.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnStopBroadcast_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "POI style";
            this.barSubItem2.Id = 48;
            this.barSubItem2.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnPOIStyleDefault),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnPOIStyleOnlyIcon)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // btnPOIStyleDefault
            // 
            this.btnPOIStyleDefault.BindableChecked = true;
            this.btnPOIStyleDefault.Caption = "Default";
            this.btnPOIStyleDefault.Checked = true;
            this.btnPOIStyleDefault.GroupIndex = 1;
            this.btnPOIStyleDefault.Id = 49;
            this.btnPOIStyleDefault.Name = "btnPOIStyleDefault";
            this.btnPOIStyleDefault.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPOIStyle_ItemClick);
            // 
            // btnPOIStyleOnlyIcon
            // 
            this.btnPOIStyleOnlyIcon.Caption = "Only icon";
            this.btnPOIStyleOnlyIcon.GroupIndex = 1;
            this.btnPOIStyleOnlyIcon.Id = 50;
            this.btnPOIStyleOnlyIcon.Name = "btnPOIStyleOnlyIcon";
            this.btnPOIStyleOnlyIcon.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPOIStyle_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "POI Style";
            this.barStaticItem1.Id = 54;
            this.barStaticItem1.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // btnToggleRender
            // 
            this.btnToggleRender.Caption = "Suspend Render";
            this.btnToggleRender.Id = 58;
            this.btnToggleRender.Name = "btnToggleRender";
            // 
            // btnRouteOffsetMenu
            // 
            this.btnRouteOffsetMenu.Caption = "Route Offset";
            this.btnRouteOffsetMenu.Id = 63;
            this.btnRouteOffsetMenu.Name = "btnRouteOffsetMenu";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "Location Accuracy";
            this.barSubItem4.Id = 66;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "Drive";
            this.barSubItem6.Id = 96;
            this.barSubItem6.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnRealDriveUK),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnRealDriveEurope),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnTSScenarioCatalog, true)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // btnRealDriveUK
            // 
            this.btnRealDriveUK.Caption = "Real Drive United Kingdom";
            this.btnRealDriveUK.Id = 97;
            this.btnRealDriveUK.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnRealDriveUK.ImageOptions.Image")));
            this.btnRealDriveUK.Name = "btnRealDriveUK";
            this.btnRealDriveUK.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnRealDriveUK_ItemClick);
            // 
            // btnRealDriveEurope
            // 
            this.btnRealDriveEurope.Caption = "Real Drive Europe";
            this.btnRealDriveEurope.Id = 98;
            this.btnRealDriveEurope.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnRealDriveEurope.ImageOptions.Image")));
            this.btnRealDriveEurope.Name = "btnRealDriveEurope";
            this.btnRealDriveEurope.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnRealDriveEurope_ItemClick);
            // 
            // btnTSScenarioCatalog
            // 
            this.btnTSScenarioCatalog.Caption = "Train Simulator Scenario";
            this.btnTSScenarioCatalog.Id = 111;
            this.btnTSScenarioCatalog.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnTSScenarioCatalog.ImageOptions.Image")));
            this.btnTSScenarioCatalog.Name = "btnTSScenarioCatalog";
            this.btnTSScenarioCatalog.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnTSScenarioCatalog_ItemClick);
            // 
            // btnViewChart
            // 
            this.btnViewChart.Caption = "Chart";
            this.btnViewChart.Id = 118;
            this.btnViewChart.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnViewChart.ImageOptions.SvgImage")));
            this.btnViewChart.Name = "btnViewChart";
            this.btnViewChart.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnViewChart_ItemClick);
            // 
            // btnORMLayers
            // 
            this.btnORMLayers.Caption = "OpenRailwayMap";
            this.btnORMLayers.Id = 128;
            this.btnORMLayers.Name = "btnORMLayers";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "Mode";
            this.barStaticItem3.Id = 144;
            this.barStaticItem3.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "barButtonItem5";
            this.barButtonItem5.Id = 145;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "OpenStreetMap",
            "Bing Map"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Go", -1, true, true, false, editorButtonImageOptions2, new global::DevExpress.Utils.KeyShortcut(global::System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, global::DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
            // 
            // mapControl1
            // 
            this.mapControl1.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mapControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.mapControl1.Layers.Add(this.imageTilesLayer2);
            this.mapControl1.Layers.Add(this.imageLayer1);
            this.mapControl1.Layers.Add(this.imageLayer2);
            this.mapControl1.Layers.Add(this.vectorItemsLayer3);
            this.mapControl1.Layers.Add(this.vectorItemsLayer4);
            this.mapControl1.Location = new global::System.Drawing.Point(0, 0);
            this.mapControl1.Measurements.ToolbarOptions.ShowAreaButton = false;
            miniMap2.Behavior = dynamicMiniMapBehavior2;
            miniMap2.Visible = false;
            this.mapControl1.MiniMap = miniMap2;
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.NavigationPanelOptions.Height = 60;
            this.mapControl1.NavigationPanelOptions.Visible = false;
            this.mapControl1.Size = new global::System.Drawing.Size(463, 515);
            this.mapControl1.TabIndex = 5;
            this.mapControl1.ToolTipController = this.toolTipController1;
            this.mapControl1.MapItemClick += new global::DevExpress.XtraMap.MapItemClickEventHandler(this.mapControl1_MapItemClick);
            this.mapControl1.Click += new global::System.EventHandler(this.mapControl1_Click);
            this.mapControl1.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.mapControl1_KeyDown);
            this.mapControl1.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.mapControl1_MouseDown);
            this.mapControl1.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.mapControl1_MouseMove);
            this.mapControl1.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.mapControl1_MouseUp);
            // 
            // imageLayer1
            // 
            this.imageLayer1.DataProvider = this.bingMapDataProvider1;
            this.imageLayer1.Visible = false;
            this.imageLayer1.RequestDataLoading += new global::System.EventHandler(this.layer_requestDataLoading);
            this.imageLayer1.DataLoaded += new global::DevExpress.XtraMap.DataLoadedEventHandler(this.layer_dataLoaded);
            // 
            // bingMapDataProvider1
            // 
            this.bingMapDataProvider1.BingKey = "YOUR_BING_MAPS_KEY";
            // 
            // imageLayer2
            // 
            this.imageLayer2.DataProvider = this.openStreetMapDataProvider1;
            this.imageLayer2.Visible = false;
            this.imageLayer2.RequestDataLoading += new global::System.EventHandler(this.layer_requestDataLoading);
            this.imageLayer2.DataLoaded += new global::DevExpress.XtraMap.DataLoadedEventHandler(this.layer_dataLoaded);
            // 
            // openStreetMapDataProvider1
            // 
            this.openStreetMapDataProvider1.TileUriTemplate = "http://{0}.tiles.openrailwaymap.org/standard/{1}/{2}/{3}.png";
            this.openStreetMapDataProvider1.WebRequest += new global::DevExpress.XtraMap.MapWebRequestEventHandler(this.openStreetMapDataProvider1_WebRequest);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AllowHtmlText = true;
            this.toolTipController1.ImageList = this.imageCollectionCommon;
            this.toolTipController1.Rounded = true;
            this.toolTipController1.ShowBeak = true;
            this.toolTipController1.ToolTipType = global::DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController1.BeforeShow += new global::DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
            // 
            // imageCollectionCommon
            // 
            this.imageCollectionCommon.Add("Iconplaygreen", ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imageCollectionCommon.Iconplaygreen"))));
            this.imageCollectionCommon.Add("Iconpausegreen", ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imageCollectionCommon.Iconpausegreen"))));
            this.imageCollectionCommon.Add("filldown", "image://svgimages/spreadsheet/filldown.svg");
            this.imageCollectionCommon.Add("fillup", "image://svgimages/spreadsheet/fillup.svg");
            this.imageCollectionCommon.Add("rulerhorizontal", "image://svgimages/richedit/rulerhorizontal.svg");
            // 
            // imageListPOI
            // 
            this.imageListPOI.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPOI.ImageStream")));
            this.imageListPOI.TransparentColor = global::System.Drawing.Color.Transparent;
            this.imageListPOI.Images.SetKeyName(0, "speedometer_2.png");
            this.imageListPOI.Images.SetKeyName(1, "destination.png");
            this.imageListPOI.Images.SetKeyName(2, "info_1.png");
            this.imageListPOI.Images.SetKeyName(3, "Transport-Train-icon.png");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "trp";
            this.saveFileDialog.Filter = "ThirdRails Project files|*.trp";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "trp";
            this.openFileDialog.Filter = "ThirdRails Project files|*.trp";
            // 
            // flyoutPanelPOI
            // 
            this.flyoutPanelPOI.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanelPOI.Location = new global::System.Drawing.Point(17, 303);
            this.flyoutPanelPOI.Name = "flyoutPanelPOI";
            this.flyoutPanelPOI.OwnerControl = this.mapControl1;
            this.flyoutPanelPOI.Size = new global::System.Drawing.Size(450, 87);
            this.flyoutPanelPOI.TabIndex = 11;
            this.flyoutPanelPOI.Shown += new DevExpress.Utils.FlyoutPanelEventHandler(this.flyoutPanelPOI_Shown);
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Controls.Add(this.lblGuardLanguage);
            this.flyoutPanelControl1.Controls.Add(this.lblTimeStamp);
            this.flyoutPanelControl1.Controls.Add(this.btnPlacePOI);
            this.flyoutPanelControl1.Controls.Add(this.txtDescription);
            this.flyoutPanelControl1.Controls.Add(this.rgType);
            this.flyoutPanelControl1.Controls.Add(this.txtExtraInfo);
            this.flyoutPanelControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanelPOI;
            this.flyoutPanelControl1.Location = new global::System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new global::System.Drawing.Size(450, 87);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // lblGuardLanguage
            // 
            this.lblGuardLanguage.Location = new global::System.Drawing.Point(116, 69);
            this.lblGuardLanguage.Name = "lblGuardLanguage";
            this.lblGuardLanguage.Size = new global::System.Drawing.Size(81, 13);
            toolTipTitleItem3.Text = "Guard Language";
            toolTipItem3.Text = "Shows the active language in the GSM-R device which is used for the announcements" +
    ". Change or set the desired voice for this announcement in the GSM-R device.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.lblGuardLanguage.SuperTip = superToolTip3;
            this.lblGuardLanguage.TabIndex = 20;
            this.lblGuardLanguage.Text = "Guard: No Guard";
            this.lblGuardLanguage.Visible = false;
            // 
            // lblTimeStamp
            // 
            this.lblTimeStamp.Location = new global::System.Drawing.Point(116, 55);
            this.lblTimeStamp.Name = "lblTimeStamp";
            this.lblTimeStamp.Size = new global::System.Drawing.Size(57, 13);
            this.lblTimeStamp.TabIndex = 19;
            this.lblTimeStamp.Text = "@ 00:00:00";
            // 
            // btnPlacePOI
            // 
            this.btnPlacePOI.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnPlacePOI.ImageOptions.Image")));
            this.btnPlacePOI.Location = new global::System.Drawing.Point(260, 54);
            this.btnPlacePOI.Name = "btnPlacePOI";
            this.btnPlacePOI.Size = new global::System.Drawing.Size(80, 23);
            this.btnPlacePOI.TabIndex = 18;
            this.btnPlacePOI.Text = "Add POI";
            this.btnPlacePOI.Click += new global::System.EventHandler(this.btnPlacePOI_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new global::System.Drawing.Point(116, 7);
            this.txtDescription.MenuManager = this.barManager;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.NullValuePrompt = "Description";
            this.txtDescription.Size = new global::System.Drawing.Size(224, 20);
            this.txtDescription.TabIndex = 14;
            // 
            // rgType
            // 
            this.rgType.Location = new global::System.Drawing.Point(5, 6);
            this.rgType.MenuManager = this.barManager;
            this.rgType.Name = "rgType";
            this.rgType.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Speed"),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Destination"),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Info"),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Announcement")});
            this.rgType.Size = new global::System.Drawing.Size(105, 78);
            this.rgType.TabIndex = 0;
            this.rgType.SelectedIndexChanged += new global::System.EventHandler(this.rgType_SelectedIndexChanged);
            // 
            // txtExtraInfo
            // 
            this.txtExtraInfo.Location = new global::System.Drawing.Point(116, 31);
            this.txtExtraInfo.MenuManager = this.barManager;
            this.txtExtraInfo.Name = "txtExtraInfo";
            this.txtExtraInfo.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new global::DevExpress.Utils.KeyShortcut(global::System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, global::DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtExtraInfo.Properties.MaxLength = 100;
            this.txtExtraInfo.Properties.NullValuePrompt = "Optional extra info";
            this.txtExtraInfo.Size = new global::System.Drawing.Size(224, 20);
            this.txtExtraInfo.TabIndex = 16;
            this.txtExtraInfo.QueryPopUp += new global::System.ComponentModel.CancelEventHandler(this.txtExtraInfo_QueryPopUp);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new global::System.Drawing.Size(24, 24);
            this.imageCollection1.ImageStream = ((global::DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Transport-Train-icon24.png");
            // 
            // popupMenuPOI
            // 
            this.popupMenuPOI.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnDeletePOI)});
            this.popupMenuPOI.Manager = this.barManager;
            this.popupMenuPOI.Name = "popupMenuPOI";
            // 
            // announcementTimer
            // 
            this.announcementTimer.Interval = 15000;
            this.announcementTimer.Tick += new global::System.EventHandler(this.announcementTimer_Tick);
            // 
            // popupMenuMain
            // 
            this.popupMenuMain.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFollow),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnKeepCentre),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkSuspendLineRender),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSetRouteOffset),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkAccuracyCircle),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnBroadCastEx, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnStopBroadcast),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnGPSR),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnTabPages, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.chkQuickPOI),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFullScreen, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnPOIStyleDefault),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnPOIStyleOnlyIcon)});
            this.popupMenuMain.Manager = this.barManager;
            this.popupMenuMain.Name = "popupMenuMain";
            // 
            // toolTipControllerDistance
            // 
            this.toolTipControllerDistance.AutoPopDelay = 2000;
            this.toolTipControllerDistance.ImageList = this.imageCollectionCommon;
            this.toolTipControllerDistance.Rounded = true;
            this.toolTipControllerDistance.BeforeShow += new global::DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipControllerDistance_BeforeShow);
            // 
            // alertControl
            // 
            this.alertControl.AllowHtmlText = true;
            this.alertControl.ShowAnimationType = global::DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideVertical;
            this.alertControl.ShowCloseButton = false;
            this.alertControl.ShowPinButton = false;
            this.alertControl.ShowToolTips = false;
            this.alertControl.HtmlElementMouseClick += new global::DevExpress.XtraBars.Alerter.AlertHtmlElementMouseClickEventHandler(this.alertControl_HtmlElementMouseClick);
            // 
            // pageControl
            // 
            this.pageControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pageControl.BorderStylePage = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pageControl.ClosePageButtonShowMode = global::DevExpress.XtraTab.ClosePageButtonShowMode.InTabControlHeader;
            this.pageControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pageControl.HeaderAutoFill = global::DevExpress.Utils.DefaultBoolean.False;
            this.pageControl.HeaderButtons = global::DevExpress.XtraTab.TabButtons.Close;
            this.pageControl.HeaderButtonsShowMode = global::DevExpress.XtraTab.TabButtonShowMode.Always;
            this.pageControl.HeaderLocation = global::DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.pageControl.Location = new global::System.Drawing.Point(0, 76);
            this.pageControl.Name = "pageControl";
            this.pageControl.SelectedTabPage = this.tabRadar;
            this.pageControl.ShowTabHeader = global::DevExpress.Utils.DefaultBoolean.True;
            this.pageControl.Size = new global::System.Drawing.Size(491, 517);
            this.pageControl.TabIndex = 23;
            this.pageControl.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.tabMap,
            this.tabRadar,
            this.tabWhistleBoard,
            this.tabChart});
            this.pageControl.ToolTipController = this.toolTipControllerPageControl;
            this.pageControl.SelectedPageChanged += new global::DevExpress.XtraTab.TabPageChangedEventHandler(this.pageControl_SelectedPageChanged);
            this.pageControl.HeaderButtonClick += new global::DevExpress.XtraTab.ViewInfo.HeaderButtonEventHandler(this.PageControl_HeaderButtonClick);
            // 
            // tabRadar
            // 
            this.tabRadar.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabRadar.ImageOptions.SvgImage")));
            this.tabRadar.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.tabRadar.Name = "tabRadar";
            this.tabRadar.Size = new global::System.Drawing.Size(463, 515);
            toolTipTitleItem4.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem4.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            toolTipTitleItem4.Text = "Radar";
            toolTipItem4.Text = "Multiplayer Radar shows all players currently broadcasting.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.tabRadar.SuperTip = superToolTip4;
            this.tabRadar.Tooltip = "Multiplayer Radar";
            // 
            // tabMap
            // 
            this.tabMap.Controls.Add(this.mapControl1);
            this.tabMap.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabMap.ImageOptions.SvgImage")));
            this.tabMap.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.tabMap.Name = "tabMap";
            this.tabMap.Size = new global::System.Drawing.Size(463, 515);
            toolTipTitleItem5.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipTitleItem5.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            toolTipTitleItem5.Text = "Map";
            toolTipItem5.Text = "Your local map to track your rides and add POI\'s";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.tabMap.SuperTip = superToolTip5;
            // 
            // tabWhistleBoard
            // 
            this.tabWhistleBoard.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("tabWhistleBoard.ImageOptions.Image")));
            this.tabWhistleBoard.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.tabWhistleBoard.Name = "tabWhistleBoard";
            this.tabWhistleBoard.Size = new global::System.Drawing.Size(463, 515);
            toolTipTitleItem6.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipTitleItem6.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            toolTipTitleItem6.Text = "Feed";
            toolTipItem6.Text = "Whistle Board the social feed for TS";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.tabWhistleBoard.SuperTip = superToolTip6;
            this.tabWhistleBoard.Tooltip = "Whistle Board";
            // 
            // tabChart
            // 
            this.tabChart.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabChart.ImageOptions.SvgImage")));
            this.tabChart.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            this.tabChart.Name = "tabChart";
            this.tabChart.PageVisible = false;
            this.tabChart.Size = new global::System.Drawing.Size(463, 515);
            toolTipTitleItem7.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem7.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            toolTipTitleItem7.Text = "Chart";
            toolTipItem7.ImageOptions.SvgImageSize = new global::System.Drawing.Size(16, 16);
            toolTipItem7.Text = "Shows your ride speed and elevation profile";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.tabChart.SuperTip = superToolTip7;
            this.tabChart.Tooltip = "Chart";
            // 
            // toolTipControllerPageControl
            // 
            this.toolTipControllerPageControl.GetActiveObjectInfo += new global::DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.ToolTipControllerPageControl_GetActiveObjectInfo);
            // 
            // toolbarFormControl1
            // 
            this.toolbarFormControl1.Location = new global::System.Drawing.Point(0, 0);
            this.toolbarFormControl1.Manager = this.toolbarFormManager1;
            this.toolbarFormControl1.Name = "toolbarFormControl1";
            this.toolbarFormControl1.Size = new global::System.Drawing.Size(491, 31);
            this.toolbarFormControl1.TabIndex = 29;
            this.toolbarFormControl1.TabStop = false;
            this.toolbarFormControl1.TitleItemLinks.Add(this.barSubItem3);
            this.toolbarFormControl1.TitleItemLinks.Add(this.btnYourActivities, true);
            this.toolbarFormControl1.TitleItemLinks.Add(this.btnLiveBrowser);
            this.toolbarFormControl1.ToolbarForm = this;
            // 
            // toolbarFormManager1
            // 
            this.toolbarFormManager1.DockControls.Add(this.barDockControl1);
            this.toolbarFormManager1.DockControls.Add(this.barDockControl2);
            this.toolbarFormManager1.DockControls.Add(this.barDockControl3);
            this.toolbarFormManager1.DockControls.Add(this.barDockControl4);
            this.toolbarFormManager1.Form = this;
            this.toolbarFormManager1.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.barSubItem3,
            this.btnFormUK,
            this.btnFormEU,
            this.btnFormTS,
            this.barStaticItem6,
            this.barStaticItem7,
            this.btnYourActivities,
            this.btnFormServiceFile,
            this.barStaticItem8,
            this.btnFormTimetableFile,
            this.btnFormNewService,
            this.barSubItem5,
            this.barStaticItem9,
            this.btnLiveBrowser,
            this.btnFormLogbook,
            this.btnFormOnlyAnnouncements,
            this.btnSelectFromRouteX});
            this.toolbarFormManager1.MaxItemId = 22;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new global::System.Drawing.Point(0, 31);
            this.barDockControl1.Manager = this.toolbarFormManager1;
            this.barDockControl1.Size = new global::System.Drawing.Size(491, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new global::System.Drawing.Point(0, 619);
            this.barDockControl2.Manager = this.toolbarFormManager1;
            this.barDockControl2.Size = new global::System.Drawing.Size(491, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new global::System.Drawing.Point(0, 31);
            this.barDockControl3.Manager = this.toolbarFormManager1;
            this.barDockControl3.Size = new global::System.Drawing.Size(0, 588);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new global::System.Drawing.Point(491, 31);
            this.barDockControl4.Manager = this.toolbarFormManager1;
            this.barDockControl4.Size = new global::System.Drawing.Size(0, 588);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barSubItem3.Caption = "Start Service";
            this.barSubItem3.Hint = "Prepare and start a service";
            this.barSubItem3.Id = 0;
            this.barSubItem3.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem3.ImageOptions.SvgImage")));
            this.barSubItem3.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSelectFromRouteX),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormOnlyAnnouncements),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem6),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormUK, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormEU),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem7),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormTS, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem9),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormLogbook, true),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormNewService)});
            this.barSubItem3.Name = "barSubItem3";
            this.barSubItem3.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSelectFromRouteX
            // 
            this.btnSelectFromRouteX.Caption = "ThirdRails Community Service";
            this.btnSelectFromRouteX.Id = 21;
            this.btnSelectFromRouteX.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSelectFromRouteX.ImageOptions.SvgImage")));
            this.btnSelectFromRouteX.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.X)));
            this.btnSelectFromRouteX.Name = "btnSelectFromRouteX";
            this.btnSelectFromRouteX.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectFromRouteX_ItemClick);
            // 
            // btnFormOnlyAnnouncements
            // 
            this.btnFormOnlyAnnouncements.Caption = "Waypoint Service";
            this.btnFormOnlyAnnouncements.Id = 20;
            this.btnFormOnlyAnnouncements.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFormOnlyAnnouncements.ImageOptions.SvgImage")));
            this.btnFormOnlyAnnouncements.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.W)));
            this.btnFormOnlyAnnouncements.Name = "btnFormOnlyAnnouncements";
            this.btnFormOnlyAnnouncements.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnFormOnlyAnnouncements_ItemClick);
            // 
            // barStaticItem6
            // 
            this.barStaticItem6.Caption = "Live Service";
            this.barStaticItem6.Id = 4;
            this.barStaticItem6.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem6.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem6.Name = "barStaticItem6";
            // 
            // btnFormUK
            // 
            this.btnFormUK.Caption = "United Kingdom";
            this.btnFormUK.Id = 1;
            this.btnFormUK.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnFormUK.ImageOptions.Image")));
            this.btnFormUK.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.U)));
            this.btnFormUK.Name = "btnFormUK";
            this.btnFormUK.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnRealDriveUK_ItemClick);
            // 
            // btnFormEU
            // 
            this.btnFormEU.Caption = "Europe";
            this.btnFormEU.Id = 2;
            this.btnFormEU.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnFormEU.ImageOptions.Image")));
            this.btnFormEU.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.E)));
            this.btnFormEU.Name = "btnFormEU";
            this.btnFormEU.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnRealDriveEurope_ItemClick);
            // 
            // barStaticItem7
            // 
            this.barStaticItem7.Caption = "Simulator";
            this.barStaticItem7.Id = 5;
            this.barStaticItem7.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem7.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem7.Name = "barStaticItem7";
            // 
            // btnFormTS
            // 
            this.btnFormTS.Caption = "TSC Scenario";
            this.btnFormTS.Id = 3;
            this.btnFormTS.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnFormTS.ImageOptions.Image")));
            this.btnFormTS.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift) 
            | global::System.Windows.Forms.Keys.T)));
            this.btnFormTS.Name = "btnFormTS";
            this.btnFormTS.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnTSScenarioCatalog_ItemClick);
            // 
            // barStaticItem9
            // 
            this.barStaticItem9.Caption = "Your Services";
            this.barStaticItem9.Id = 17;
            this.barStaticItem9.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem9.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem9.Name = "barStaticItem9";
            // 
            // btnFormLogbook
            // 
            this.btnFormLogbook.Caption = "Recent Activity";
            this.btnFormLogbook.Id = 19;
            this.btnFormLogbook.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFormLogbook.ImageOptions.SvgImage")));
            this.btnFormLogbook.Name = "btnFormLogbook";
            this.btnFormLogbook.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnFormLogbook_ItemClick);
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Service File or Timetable";
            this.barSubItem5.Id = 16;
            this.barSubItem5.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormServiceFile),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnFormTimetableFile)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // btnFormServiceFile
            // 
            this.btnFormServiceFile.Caption = "Service File...";
            this.btnFormServiceFile.Id = 12;
            this.btnFormServiceFile.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFormServiceFile.ImageOptions.SvgImage")));
            this.btnFormServiceFile.Name = "btnFormServiceFile";
            this.btnFormServiceFile.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnFormServiceFile_ItemClick);
            // 
            // btnFormTimetableFile
            // 
            this.btnFormTimetableFile.Caption = "TimeTable File...";
            this.btnFormTimetableFile.Id = 14;
            this.btnFormTimetableFile.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFormTimetableFile.ImageOptions.SvgImage")));
            this.btnFormTimetableFile.Name = "btnFormTimetableFile";
            this.btnFormTimetableFile.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnFormTimetableFile_ItemClick);
            // 
            // btnFormNewService
            // 
            this.btnFormNewService.Caption = "Prepare New Service";
            this.btnFormNewService.Id = 15;
            this.btnFormNewService.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFormNewService.ImageOptions.SvgImage")));
            this.btnFormNewService.Name = "btnFormNewService";
            this.btnFormNewService.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnFormNewService_ItemClick);
            // 
            // btnYourActivities
            // 
            this.btnYourActivities.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnYourActivities.Caption = "Your Activities";
            this.btnYourActivities.Hint = "View your recorded drives and activity";
            this.btnYourActivities.Id = 11;
            this.btnYourActivities.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnYourActivities.ImageOptions.SvgImage")));
            this.btnYourActivities.Name = "btnYourActivities";
            this.btnYourActivities.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnYourActivities_ItemClick);
            // 
            // barStaticItem8
            // 
            this.barStaticItem8.Caption = "ThirdRails";
            this.barStaticItem8.Id = 13;
            this.barStaticItem8.ItemAppearance.Normal.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.barStaticItem8.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem8.Name = "barStaticItem8";
            // 
            // btnLiveBrowser
            // 
            this.btnLiveBrowser.Alignment = global::DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnLiveBrowser.Caption = "Live Navigator";
            this.btnLiveBrowser.Hint = "View your real-time service and consult manuals from the cab";
            this.btnLiveBrowser.Id = 18;
            this.btnLiveBrowser.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLiveBrowser.ImageOptions.SvgImage")));
            this.btnLiveBrowser.Name = "btnLiveBrowser";
            this.btnLiveBrowser.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnLiveBrowser_ItemClick);
            // 
            // adornerUIManager1
            // 
            this.adornerUIManager1.Owner = this;
            // 
            // imageCollectionPlay
            // 
            this.imageCollectionPlay.Add("play-1001-svgrepo-com green", ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imageCollectionPlay.play-1001-svgrepo-com green"))));
            this.imageCollectionPlay.Add("pause-svgrepo-com green", ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imageCollectionPlay.pause-svgrepo-com green"))));
            this.imageCollectionPlay.Add("play-1001-svgrepo-com blue", ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imageCollectionPlay.play-1001-svgrepo-com blue"))));
            this.imageCollectionPlay.Add("pause-svgrepo-com blue", ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imageCollectionPlay.pause-svgrepo-com blue"))));
            // 
            // btnWeatherPresetWorkshop
            // 
            this.btnWeatherPresetWorkshop.Caption = "Weather Preset Workshop";
            this.btnWeatherPresetWorkshop.Id = 155;
            this.btnWeatherPresetWorkshop.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnWeatherPresetWorkshop.ImageOptions.SvgImage")));
            this.btnWeatherPresetWorkshop.Name = "btnWeatherPresetWorkshop";
            this.btnWeatherPresetWorkshop.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnWeatherPresetWorkshop_ItemClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(491, 619);
            this.Controls.Add(this.flyoutPanelPOI);
            this.Controls.Add(this.pageControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.toolbarFormControl1);
            this.IconOptions.Icon = ((global::System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.Name = "MainForm";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ThirdRails";
            this.ToolbarFormControl = this.toolbarFormControl1;
            this.TopMost = true;
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new global::System.EventHandler(this.MainForm_Load);
            this.Shown += new global::System.EventHandler(this.MainForm_Shown);
            this.Resize += new global::System.EventHandler(this.MainForm_Resize);
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.seTrainLength)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dpnlRoutePath.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvLoactions)).EndInit();
            this.dpnlPOI.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControlPOIS)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvPOIS)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.mapControl1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imageCollectionCommon)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.flyoutPanelPOI)).EndInit();
            this.flyoutPanelPOI.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            this.flyoutPanelControl1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rgType.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtExtraInfo.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.popupMenuPOI)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.popupMenuMain)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pageControl)).EndInit();
            this.pageControl.ResumeLayout(false);
            this.tabMap.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.toolbarFormControl1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.toolbarFormManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.adornerUIManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.imageCollectionPlay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
