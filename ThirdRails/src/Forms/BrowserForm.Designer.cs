namespace ThirdRails.Forms
{
    partial class BrowserForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem31 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem33 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem34 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip35 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem35 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem35 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem36 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem37 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem38 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip39 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem39 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem39 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip40 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem40 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem40 = new DevExpress.Utils.ToolTipItem();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnHome = new DevExpress.XtraBars.BarButtonItem();
            this.btnBack = new DevExpress.XtraBars.BarButtonItem();
            this.btnForward = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnOEBB = new DevExpress.XtraBars.BarButtonItem();
            this.btnSBB = new DevExpress.XtraBars.BarButtonItem();
            this.btnNS = new DevExpress.XtraBars.BarButtonItem();
            this.btnThirdRails = new DevExpress.XtraBars.BarButtonItem();
            this.btnSplitterPosition = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorld = new DevExpress.XtraBars.BarButtonItem();
            this.btnOnTop = new DevExpress.XtraBars.BarCheckItem();
            this.skinRibbonGalleryBarItem1 = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.btnUK = new DevExpress.XtraBars.BarButtonItem();
            this.btnPopBrowserOut = new DevExpress.XtraBars.BarButtonItem();
            this.btnThirdRailsRadar = new DevExpress.XtraBars.BarCheckItem();
            this.btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.lblLiveRadarUrl = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.btnCommunityRadar = new DevExpress.XtraBars.BarButtonItem();
            this.btnPersonalRadar = new DevExpress.XtraBars.BarButtonItem();
            this.btnGroupRadar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.btnReadCurrentLocation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.btnToggleColorModus = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnThirdRailsHelp = new DevExpress.XtraBars.BarButtonItem();
            this.btnThirdrailsLearn = new DevExpress.XtraBars.BarButtonItem();
            this.btnThirdrailsRoadmap = new DevExpress.XtraBars.BarButtonItem();
            this.btnManualViewer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.btnGoToTSLocation = new DevExpress.XtraBars.BarButtonItem();
            this.btnUKCRSBrowser = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.pageRttLive = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageVirtualRadars = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageRealWorldRadars = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageExplore = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageDocumentation = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageLearn = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatusbar = new DevExpress.XtraBars.Bar();
            this.btnReadCurrentLocation2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.bstName = new DevExpress.XtraBars.BarStaticItem();
            this.bstUrl = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.pdfViewerControl = new ThirdRails.Usercontrols.PDFViewerControl();
            this.ukCRSBrowserControl = new ThirdRails.Usercontrols.UKStationCRSBrowserControl();
            this.toolbarFormControl1 = new DevExpress.XtraBars.ToolbarForm.ToolbarFormControl();
            this.toolbarFormManager1 = new DevExpress.XtraBars.ToolbarForm.ToolbarFormManager(this.components);
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.btnWindowBarOpacity = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTrackBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.btnWindowBarToggleModus = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarFormManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar2)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("borderinsidehorizontal", "image://svgimages/richedit/borderinsidehorizontal.svg");
            this.svgImageCollection1.Add("borderinsidevertical", "image://svgimages/richedit/borderinsidevertical.svg");
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.ItemLinks.Add(this.barButtonItem2);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbonControl1;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Exit";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbonControl1.ApplicationCaption = "ThirdRails Live Radar";
            this.ribbonControl1.CommandLayout = DevExpress.XtraBars.Ribbon.CommandLayout.Simplified;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btnHome,
            this.btnBack,
            this.btnForward,
            this.btnRefresh,
            this.btnOEBB,
            this.btnSBB,
            this.btnNS,
            this.btnThirdRails,
            this.btnSplitterPosition,
            this.btnWorld,
            this.barButtonItem2,
            this.btnOnTop,
            this.skinRibbonGalleryBarItem1,
            this.btnUK,
            this.btnPopBrowserOut,
            this.btnThirdRailsRadar,
            this.btnAbout,
            this.lblLiveRadarUrl,
            this.barButtonItem1,
            this.barEditItem1,
            this.barCheckItem1,
            this.btnCommunityRadar,
            this.btnPersonalRadar,
            this.btnGroupRadar,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.btnReadCurrentLocation,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem9,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barButtonItem13,
            this.barStaticItem1,
            this.barEditItem2,
            this.barButtonItem14,
            this.barButtonItem15,
            this.btnToggleColorModus,
            this.barStaticItem2,
            this.btnThirdRailsHelp,
            this.btnThirdrailsLearn,
            this.btnThirdrailsRoadmap,
            this.btnManualViewer,
            this.barButtonItem17,
            this.btnGoToTSLocation,
            this.btnUKCRSBrowser,
            this.barButtonItem16,
            this.barSubItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 31);
            this.ribbonControl1.MaxItemId = 46;
            this.ribbonControl1.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.pageRttLive,
            this.pageVirtualRadars,
            this.pageRealWorldRadars,
            this.pageExplore,
            this.pageDocumentation,
            this.pageLearn});
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnHome);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnBack);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnForward);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnRefresh);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnReadCurrentLocation, true);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnPopBrowserOut);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnSplitterPosition, true);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnOnTop);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnToggleColorModus);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.barEditItem1);
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.btnAbout, true);
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemTrackBar1,
            this.repositoryItemTextEdit1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(951, 81);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // btnHome
            // 
            this.btnHome.Caption = "Home";
            this.btnHome.Id = 0;
            this.btnHome.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHome.ImageOptions.SvgImage")));
            this.btnHome.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnHome.Name = "btnHome";
            toolTipTitleItem1.Text = "Home";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Navigate to the World Radar";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnHome.SuperTip = superToolTip1;
            this.btnHome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHome_ItemClick);
            // 
            // btnBack
            // 
            this.btnBack.Caption = "Back";
            this.btnBack.Id = 1;
            this.btnBack.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBack.ImageOptions.SvgImage")));
            this.btnBack.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnBack.Name = "btnBack";
            this.btnBack.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem2.Text = "Back";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Navigate back";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnBack.SuperTip = superToolTip2;
            this.btnBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBack_ItemClick);
            // 
            // btnForward
            // 
            this.btnForward.Caption = "Forward";
            this.btnForward.Id = 2;
            this.btnForward.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnForward.ImageOptions.SvgImage")));
            this.btnForward.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnForward.Name = "btnForward";
            toolTipTitleItem3.Text = "Forward";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Navigate forward";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnForward.SuperTip = superToolTip3;
            this.btnForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForward_ItemClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "Refresh";
            this.btnRefresh.Id = 3;
            this.btnRefresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRefresh.ImageOptions.SvgImage")));
            this.btnRefresh.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnRefresh.Name = "btnRefresh";
            toolTipTitleItem4.Text = "Refresh";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Refresh the browsers";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnRefresh.SuperTip = superToolTip4;
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // btnOEBB
            // 
            this.btnOEBB.Caption = "ÖBB";
            this.btnOEBB.Id = 5;
            this.btnOEBB.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOEBB.ImageOptions.Image")));
            this.btnOEBB.Name = "btnOEBB";
            this.btnOEBB.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            toolTipTitleItem5.Text = "ÖBB";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Load the Austria Scotty/ÖBB radar powerd by ÖBB";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnOEBB.SuperTip = superToolTip5;
            this.btnOEBB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOEBB_ItemClick);
            // 
            // btnSBB
            // 
            this.btnSBB.Caption = "SBB";
            this.btnSBB.Id = 6;
            this.btnSBB.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSBB.ImageOptions.Image")));
            this.btnSBB.Name = "btnSBB";
            this.btnSBB.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            toolTipTitleItem6.Text = "SBB";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Load the Swiss SBB Radar powered by Jan Example ";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnSBB.SuperTip = superToolTip6;
            this.btnSBB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSBB_ItemClick);
            // 
            // btnNS
            // 
            this.btnNS.Caption = "NS";
            this.btnNS.Id = 7;
            this.btnNS.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNS.ImageOptions.Image")));
            this.btnNS.Name = "btnNS";
            this.btnNS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            toolTipTitleItem7.Text = "NS";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Load the Dutch NS Radar powered by railfan42";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnNS.SuperTip = superToolTip7;
            this.btnNS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNS_ItemClick);
            // 
            // btnThirdRails
            // 
            this.btnThirdRails.Caption = "Others";
            this.btnThirdRails.Id = 10;
            this.btnThirdRails.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnThirdRails.ImageOptions.SvgImage")));
            this.btnThirdRails.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnThirdRails.Name = "btnThirdRails";
            toolTipTitleItem8.Text = "Radar Portal";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Load the ThirdRails Radar portal for more radars";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnThirdRails.SuperTip = superToolTip8;
            this.btnThirdRails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdRails_ItemClick);
            // 
            // btnSplitterPosition
            // 
            this.btnSplitterPosition.Caption = "Layout Horizontal";
            this.btnSplitterPosition.Id = 14;
            this.btnSplitterPosition.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSplitterPosition.ImageOptions.SvgImage")));
            this.btnSplitterPosition.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btnSplitterPosition.Name = "btnSplitterPosition";
            toolTipTitleItem9.Text = "Layout Horizontal";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Change the layout of the live- and ThirdRails Radar";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnSplitterPosition.SuperTip = superToolTip9;
            this.btnSplitterPosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSplitterPosition_ItemClick);
            // 
            // btnWorld
            // 
            this.btnWorld.Caption = "World";
            this.btnWorld.Id = 15;
            this.btnWorld.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnWorld.ImageOptions.SvgImage")));
            this.btnWorld.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.btnWorld.Name = "btnWorld";
            toolTipTitleItem10.Text = "World";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Load the World Radar power by geOps";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnWorld.SuperTip = superToolTip10;
            this.btnWorld.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWorld_ItemClick);
            // 
            // btnOnTop
            // 
            this.btnOnTop.Caption = "Keep On Top";
            this.btnOnTop.Id = 3;
            this.btnOnTop.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOnTop.ImageOptions.SvgImage")));
            this.btnOnTop.Name = "btnOnTop";
            toolTipTitleItem11.Text = "Toggle always On Top";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Check this function if you want TLV to be always on top or Train Simulator in Borderless mode.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnOnTop.SuperTip = superToolTip11;
            this.btnOnTop.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOnTop_CheckedChanged);
            // 
            // skinRibbonGalleryBarItem1
            // 
            this.skinRibbonGalleryBarItem1.Caption = "skinRibbonGalleryBarItem1";
            this.skinRibbonGalleryBarItem1.Id = 6;
            this.skinRibbonGalleryBarItem1.Name = "skinRibbonGalleryBarItem1";
            // 
            // btnUK
            // 
            this.btnUK.Caption = "UK";
            this.btnUK.Id = 7;
            this.btnUK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUK.ImageOptions.Image")));
            this.btnUK.Name = "btnUK";
            this.btnUK.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            toolTipTitleItem12.Text = "UK";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Load UK Radar powered by RailDar";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.btnUK.SuperTip = superToolTip12;
            this.btnUK.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUK_ItemClick);
            // 
            // btnPopBrowserOut
            // 
            this.btnPopBrowserOut.Caption = "Pop out";
            this.btnPopBrowserOut.Id = 8;
            this.btnPopBrowserOut.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPopBrowserOut.ImageOptions.SvgImage")));
            this.btnPopBrowserOut.Name = "btnPopBrowserOut";
            toolTipTitleItem13.Text = "Pop out";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Open Radar in your default browser";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.btnPopBrowserOut.SuperTip = superToolTip13;
            this.btnPopBrowserOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopBrowserOut_ItemClick);
            // 
            // btnThirdRailsRadar
            // 
            this.btnThirdRailsRadar.Caption = "You";
            this.btnThirdRailsRadar.Id = 10;
            this.btnThirdRailsRadar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnThirdRailsRadar.ImageOptions.Image")));
            this.btnThirdRailsRadar.Name = "btnThirdRailsRadar";
            this.btnThirdRailsRadar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            toolTipTitleItem14.Text = "ThirdRails Radar";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Toggle visibility of ThirdRails Radar";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            this.btnThirdRailsRadar.SuperTip = superToolTip14;
            this.btnThirdRailsRadar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdRailsRadar_CheckedChanged);
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "barButtonItem1";
            this.btnAbout.Id = 11;
            this.btnAbout.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAbout.ImageOptions.SvgImage")));
            this.btnAbout.Name = "btnAbout";
            toolTipTitleItem15.Text = "Info";
            toolTipItem15.Text = "Get information about this application and the 'build' in Live Radars.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            this.btnAbout.SuperTip = superToolTip15;
            this.btnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbout_ItemClick);
            // 
            // lblLiveRadarUrl
            // 
            this.lblLiveRadarUrl.Caption = "Live Radar:";
            this.lblLiveRadarUrl.Id = 12;
            this.lblLiveRadarUrl.Name = "lblLiveRadarUrl";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 13;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Opacity";
            this.barEditItem1.Edit = this.repositoryItemTrackBar1;
            this.barEditItem1.EditValue = 100;
            this.barEditItem1.Id = 14;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            // 
            // repositoryItemTrackBar1
            // 
            this.repositoryItemTrackBar1.LabelAppearance.Options.UseTextOptions = true;
            this.repositoryItemTrackBar1.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTrackBar1.Maximum = 100;
            this.repositoryItemTrackBar1.Minimum = 20;
            this.repositoryItemTrackBar1.Name = "repositoryItemTrackBar1";
            this.repositoryItemTrackBar1.ShowLabels = true;
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "Thirdrails";
            this.barCheckItem1.Id = 15;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // btnCommunityRadar
            // 
            this.btnCommunityRadar.Caption = "Community";
            this.btnCommunityRadar.Id = 16;
            this.btnCommunityRadar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCommunityRadar.ImageOptions.SvgImage")));
            this.btnCommunityRadar.Name = "btnCommunityRadar";
            toolTipTitleItem16.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem16.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem16.Text = "ThirdRails Community Radar";
            toolTipItem16.Text = "Shows all active TS/TSW players on the radar\r\n";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            this.btnCommunityRadar.SuperTip = superToolTip16;
            this.btnCommunityRadar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCommunityRadar_ItemClick);
            // 
            // btnPersonalRadar
            // 
            this.btnPersonalRadar.Caption = "Personal";
            this.btnPersonalRadar.Id = 17;
            this.btnPersonalRadar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPersonalRadar.ImageOptions.SvgImage")));
            this.btnPersonalRadar.Name = "btnPersonalRadar";
            toolTipTitleItem17.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipTitleItem17.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem17.Text = "Your Personal Radar";
            toolTipItem17.Text = "When broadcasting you can show your tracked path optional with POI's";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            this.btnPersonalRadar.SuperTip = superToolTip17;
            this.btnPersonalRadar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPersonalRadar_ItemClick);
            // 
            // btnGroupRadar
            // 
            this.btnGroupRadar.Caption = "Group";
            this.btnGroupRadar.Id = 18;
            this.btnGroupRadar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGroupRadar.ImageOptions.SvgImage")));
            this.btnGroupRadar.Name = "btnGroupRadar";
            toolTipTitleItem18.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem18.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem18.Text = "ThirdRails Group Radar";
            toolTipItem18.Text = "When broadcasting with a group tag you will only see members of the group using the same tag here.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            this.btnGroupRadar.SuperTip = superToolTip18;
            this.btnGroupRadar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGroupRadar_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Rail Map Online UK";
            this.barButtonItem6.Id = 19;
            this.barButtonItem6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem6.ImageOptions.SvgImage")));
            this.barButtonItem6.Name = "barButtonItem6";
            toolTipTitleItem19.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage3")));
            toolTipTitleItem19.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem19.Text = "RailMapOnline UK";
            toolTipItem19.Text = "RailMapOnline is a free website that aims to provide an interactive map of all historic railways for the UK and US";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            this.barButtonItem6.SuperTip = superToolTip19;
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Rail Map Online US";
            this.barButtonItem7.Id = 20;
            this.barButtonItem7.Name = "barButtonItem7";
            toolTipTitleItem20.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage4")));
            toolTipTitleItem20.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem20.Text = "RailMapOnline US";
            toolTipItem20.Text = "RailMapOnline is a free website that aims to provide an interactive map of all historic railways for the UK and US";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            this.barButtonItem7.SuperTip = superToolTip20;
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Google StreetView";
            this.barButtonItem8.Id = 21;
            this.barButtonItem8.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem8.ImageOptions.SvgImage")));
            this.barButtonItem8.Name = "barButtonItem8";
            toolTipTitleItem21.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage5")));
            toolTipTitleItem21.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem21.Text = "Google Maps Streetview";
            toolTipItem21.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem21.Text = "Use the option <color=#1F6FE0>read your location</color> to show the nearest StreetView\r\n";
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            this.barButtonItem8.SuperTip = superToolTip21;
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // btnReadCurrentLocation
            // 
            this.btnReadCurrentLocation.Caption = "Read your Location";
            this.btnReadCurrentLocation.Id = 22;
            this.btnReadCurrentLocation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReadCurrentLocation.ImageOptions.SvgImage")));
            this.btnReadCurrentLocation.Name = "btnReadCurrentLocation";
            toolTipTitleItem22.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage6")));
            toolTipTitleItem22.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem22.Text = "Read your Location";
            toolTipItem22.Text = "Navigate the alternative map, Rail Map Online or Google StreetView, to the current location of your loco  in the simulator";
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            this.btnReadCurrentLocation.SuperTip = superToolTip22;
            this.btnReadCurrentLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReadCurrentLocation_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "RealTime Trains";
            this.barButtonItem3.Id = 23;
            this.barButtonItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem3.ImageOptions.SvgImage")));
            this.barButtonItem3.Name = "barButtonItem3";
            toolTipTitleItem23.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage7")));
            toolTipTitleItem23.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem23.Text = "RealTime Trains";
            toolTipItem23.Text = "Realtime Trains is an independent source of live realtime running information for the Great British railway network.";
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.barButtonItem3.SuperTip = superToolTip23;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "DB";
            this.barButtonItem4.Id = 24;
            this.barButtonItem4.Name = "barButtonItem4";
            toolTipTitleItem24.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage8")));
            toolTipTitleItem24.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem24.Text = "Deutsche Banh timetables";
            toolTipItem24.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipItem24.Text = "Search for timetables from a given station.";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            this.barButtonItem4.SuperTip = superToolTip24;
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "VagonWEB";
            this.barButtonItem5.Id = 25;
            this.barButtonItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem5.ImageOptions.SvgImage")));
            this.barButtonItem5.Name = "barButtonItem5";
            toolTipTitleItem25.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage9")));
            toolTipTitleItem25.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem25.Text = "vagonWEB";
            toolTipItem25.Text = "Use vagonWEB.cz to find services and driven compositions around Europe";
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            this.barButtonItem5.SuperTip = superToolTip25;
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "TSC All Routes";
            this.barButtonItem9.Id = 26;
            this.barButtonItem9.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem9.ImageOptions.Image")));
            this.barButtonItem9.Name = "barButtonItem9";
            toolTipTitleItem26.Text = "All TSC Routes Map";
            toolTipItem26.Text = "All available TS routes on the map. Powered by mapmaker7";
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            this.barButtonItem9.SuperTip = superToolTip26;
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Direkt Bahn Guru";
            this.barButtonItem11.Id = 27;
            this.barButtonItem11.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem11.ImageOptions.SvgImage")));
            this.barButtonItem11.Name = "barButtonItem11";
            toolTipTitleItem27.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage10")));
            toolTipTitleItem27.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem27.Text = "Direkt Bahn Guru";
            toolTipItem27.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipItem27.Text = "direkt.bahn.guru - Find all direct train connections from your city.";
            superToolTip27.Items.Add(toolTipTitleItem27);
            superToolTip27.Items.Add(toolTipItem27);
            this.barButtonItem11.SuperTip = superToolTip27;
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "ThirdRails Live";
            this.barButtonItem12.Id = 28;
            this.barButtonItem12.Name = "barButtonItem12";
            toolTipTitleItem28.Text = "ThirdRails Live offers additional links to radars and other interesting sites.";
            toolTipItem28.Text = "From route and scenario info to easy search Workshop scenarios powered by Example Works.";
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem28);
            this.barButtonItem12.SuperTip = superToolTip28;
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem12_ItemClick);
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "barButtonItem13";
            this.barButtonItem13.Id = 29;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Goto";
            this.barStaticItem1.Id = 30;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Caption = "Goto";
            this.barEditItem2.Edit = this.repositoryItemTextEdit1;
            this.barEditItem2.EditWidth = 200;
            this.barEditItem2.Id = 31;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.NullValuePrompt = "https://";
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "Go";
            this.barButtonItem14.Id = 32;
            this.barButtonItem14.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem14.ImageOptions.SvgImage")));
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "barButtonItem15";
            this.barButtonItem15.Id = 33;
            this.barButtonItem15.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem15.ImageOptions.SvgImage")));
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // btnToggleColorModus
            // 
            this.btnToggleColorModus.Caption = "barButtonItem16";
            this.btnToggleColorModus.Hint = "Toggle normal and cab modus";
            this.btnToggleColorModus.Id = 34;
            this.btnToggleColorModus.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnToggleColorModus.ImageOptions.SvgImage")));
            this.btnToggleColorModus.Name = "btnToggleColorModus";
            toolTipTitleItem29.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage11")));
            toolTipTitleItem29.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem29.Text = "Toggle normal and cab modus";
            toolTipItem29.Text = "Toggle between the default application look and feel and the cab modus, which is dark\r\n";
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip29.Items.Add(toolTipItem29);
            this.btnToggleColorModus.SuperTip = superToolTip29;
            this.btnToggleColorModus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToggleColorModus_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "RealTime Trains live timetable";
            this.barStaticItem2.Id = 35;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // btnThirdRailsHelp
            // 
            this.btnThirdRailsHelp.Caption = "Help";
            this.btnThirdRailsHelp.Id = 36;
            this.btnThirdRailsHelp.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnThirdRailsHelp.ImageOptions.SvgImage")));
            this.btnThirdRailsHelp.Name = "btnThirdRailsHelp";
            toolTipTitleItem30.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage12")));
            toolTipTitleItem30.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem30.Text = "ThirdRails Online Help";
            toolTipItem30.Text = "Open the ThirdRails Online Help";
            superToolTip30.Items.Add(toolTipTitleItem30);
            superToolTip30.Items.Add(toolTipItem30);
            this.btnThirdRailsHelp.SuperTip = superToolTip30;
            this.btnThirdRailsHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdRailsHelp_ItemClick);
            // 
            // btnThirdrailsLearn
            // 
            this.btnThirdrailsLearn.Caption = "Learn";
            this.btnThirdrailsLearn.Id = 37;
            this.btnThirdrailsLearn.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnThirdrailsLearn.ImageOptions.SvgImage")));
            this.btnThirdrailsLearn.Name = "btnThirdrailsLearn";
            toolTipTitleItem31.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage13")));
            toolTipTitleItem31.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem31.Text = "ThirdRails Tutorials";
            toolTipItem31.Text = "Find tutorials, videos about ThirdRails";
            superToolTip31.Items.Add(toolTipTitleItem31);
            superToolTip31.Items.Add(toolTipItem31);
            this.btnThirdrailsLearn.SuperTip = superToolTip31;
            this.btnThirdrailsLearn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdrailsLearn_ItemClick);
            // 
            // btnThirdrailsRoadmap
            // 
            this.btnThirdrailsRoadmap.Caption = "Roadmap";
            this.btnThirdrailsRoadmap.Id = 38;
            this.btnThirdrailsRoadmap.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnThirdrailsRoadmap.ImageOptions.SvgImage")));
            this.btnThirdrailsRoadmap.Name = "btnThirdrailsRoadmap";
            toolTipTitleItem32.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage14")));
            toolTipTitleItem32.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem32.Text = "Roadmap";
            toolTipItem32.Text = "Explore upcoming features, find workarounds for bugs in the Roadmap and Version history section.";
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem32);
            this.btnThirdrailsRoadmap.SuperTip = superToolTip32;
            this.btnThirdrailsRoadmap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnThirdrailsRoadmap_ItemClick);
            // 
            // btnManualViewer
            // 
            this.btnManualViewer.Caption = "Manual Viewer";
            this.btnManualViewer.Id = 40;
            this.btnManualViewer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnManualViewer.ImageOptions.SvgImage")));
            this.btnManualViewer.Name = "btnManualViewer";
            toolTipTitleItem33.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage15")));
            toolTipTitleItem33.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem33.Text = "Open ThirdRails Manual Viewer";
            toolTipItem33.Text = "Open your DLC manuals in the PDF Viewer to use in cab.";
            superToolTip33.Items.Add(toolTipTitleItem33);
            superToolTip33.Items.Add(toolTipItem33);
            this.btnManualViewer.SuperTip = superToolTip33;
            this.btnManualViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick);
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "YouTube";
            this.barButtonItem17.Id = 41;
            this.barButtonItem17.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem17.ImageOptions.SvgImage")));
            this.barButtonItem17.Name = "barButtonItem17";
            toolTipTitleItem34.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipTitleItem34.Text = "Open YouTube";
            toolTipItem34.Text = "Open YouTube in the browser to watch startup videos of your loco in the cab.";
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem34);
            this.barButtonItem17.SuperTip = superToolTip34;
            this.barButtonItem17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem17_ItemClick);
            // 
            // btnGoToTSLocation
            // 
            this.btnGoToTSLocation.Caption = "Read your location";
            this.btnGoToTSLocation.Id = 42;
            this.btnGoToTSLocation.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGoToTSLocation.ImageOptions.SvgImage")));
            this.btnGoToTSLocation.Name = "btnGoToTSLocation";
            toolTipTitleItem35.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage16")));
            toolTipTitleItem35.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem35.Text = "Read your location\r\n";
            toolTipItem35.Text = "Navigate the alternate map, Rail Map Online or Google StreetView, to the current location of your loco  in the simulator\r\n";
            superToolTip35.Items.Add(toolTipTitleItem35);
            superToolTip35.Items.Add(toolTipItem35);
            this.btnGoToTSLocation.SuperTip = superToolTip35;
            this.btnGoToTSLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReadCurrentLocation_ItemClick);
            // 
            // btnUKCRSBrowser
            // 
            this.btnUKCRSBrowser.Caption = "UK CRS Browser";
            this.btnUKCRSBrowser.Id = 43;
            this.btnUKCRSBrowser.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnUKCRSBrowser.ImageOptions.SvgImage")));
            this.btnUKCRSBrowser.Name = "btnUKCRSBrowser";
            toolTipTitleItem36.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage17")));
            toolTipTitleItem36.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem36.Text = "UK  CRS Browser";
            toolTipItem36.Text = "Search stations in the UK to find their CRS code";
            superToolTip36.Items.Add(toolTipTitleItem36);
            superToolTip36.Items.Add(toolTipItem36);
            this.btnUKCRSBrowser.SuperTip = superToolTip36;
            this.btnUKCRSBrowser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUKCRSBrowser_ItemClick);
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "TSW All Routes";
            this.barButtonItem16.Id = 44;
            this.barButtonItem16.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem16.ImageOptions.Image")));
            this.barButtonItem16.Name = "barButtonItem16";
            toolTipTitleItem37.Text = "All TSW Route Maps";
            toolTipItem37.Text = "All available routes in Train Sim World. Powered by routecollector";
            superToolTip37.Items.Add(toolTipTitleItem37);
            superToolTip37.Items.Add(toolTipItem37);
            this.barButtonItem16.SuperTip = superToolTip37;
            this.barButtonItem16.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick_1);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Railmap Online";
            this.barSubItem1.Id = 45;
            this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7)});
            this.barSubItem1.Name = "barSubItem1";
            toolTipTitleItem38.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage18")));
            toolTipTitleItem38.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem38.Text = "Railmap Online";
            toolTipItem38.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem38.Text = "View historic lines in the UK and Ireland. Use the option <color=#1F6FE0>read your location</color> to show you on the map.";
            superToolTip38.Items.Add(toolTipTitleItem38);
            superToolTip38.Items.Add(toolTipItem38);
            this.barSubItem1.SuperTip = superToolTip38;
            // 
            // pageRttLive
            // 
            this.pageRttLive.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3});
            this.pageRttLive.Name = "pageRttLive";
            this.pageRttLive.Text = "RTT Live";
            this.pageRttLive.Visible = false;
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barStaticItem2);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // pageVirtualRadars
            // 
            this.pageVirtualRadars.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup5,
            this.ribbonPageGroup7,
            this.ribbonPageGroup9});
            this.pageVirtualRadars.Name = "pageVirtualRadars";
            this.pageVirtualRadars.Text = "Map Views";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.btnCommunityRadar);
            this.ribbonPageGroup5.ItemLinks.Add(this.btnPersonalRadar);
            this.ribbonPageGroup5.ItemLinks.Add(this.btnGroupRadar);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "ThirdRails";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem8);
            this.ribbonPageGroup7.ItemLinks.Add(this.barSubItem1);
            this.ribbonPageGroup7.ItemLinks.Add(this.btnGoToTSLocation, true);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Alternative";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "Tools";
            // 
            // pageRealWorldRadars
            // 
            this.pageRealWorldRadars.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4});
            this.pageRealWorldRadars.Name = "pageRealWorldRadars";
            this.pageRealWorldRadars.Text = "Real World Radars";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnWorld);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnUK);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnOEBB);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnSBB);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnNS);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnThirdRails);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnThirdRailsRadar, true);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Available Radars";
            // 
            // pageExplore
            // 
            this.pageExplore.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup8,
            this.ribbonPageGroup2,
            this.ribbonPageGroup6});
            this.pageExplore.Name = "pageExplore";
            this.pageExplore.Text = "Explore";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem4);
            this.ribbonPageGroup8.ItemLinks.Add(this.btnUKCRSBrowser);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Service";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem11);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Composition";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem9);
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem16);
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem12);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Train Simulator";
            // 
            // pageDocumentation
            // 
            this.pageDocumentation.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup11});
            this.pageDocumentation.Name = "pageDocumentation";
            this.pageDocumentation.Text = "Documentation";
            // 
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.ItemLinks.Add(this.btnManualViewer);
            this.ribbonPageGroup11.ItemLinks.Add(this.barButtonItem17);
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.Text = "ribbonPageGroup11";
            // 
            // pageLearn
            // 
            this.pageLearn.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup10});
            this.pageLearn.Name = "pageLearn";
            this.pageLearn.Text = "Help";
            // 
            // ribbonPageGroup10
            // 
            this.ribbonPageGroup10.ItemLinks.Add(this.btnThirdRailsHelp);
            this.ribbonPageGroup10.ItemLinks.Add(this.btnThirdrailsLearn);
            this.ribbonPageGroup10.ItemLinks.Add(this.btnThirdrailsRoadmap);
            this.ribbonPageGroup10.Name = "ribbonPageGroup10";
            this.ribbonPageGroup10.Text = "ribbonPageGroup10";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Deutsche Bahn DB (www.bahn.de)"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 112);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(951, 500);
            this.splitContainer.SplitterPosition = 386;
            this.splitContainer.TabIndex = 4;
            this.splitContainer.SplitterMoved += new System.EventHandler(this.splitContainer_SplitterMoved);
            this.splitContainer.SplitterMoving += new DevExpress.XtraEditors.SplitMovingEventHandler(this.splitContainer_SplitterMoving);
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.BindableChecked = true;
            this.barCheckItem2.Caption = "ThirdRails Radar";
            this.barCheckItem2.Checked = true;
            this.barCheckItem2.Id = 10;
            this.barCheckItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItem2.ImageOptions.Image")));
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            toolTipTitleItem39.Text = "ThirdRails Radar";
            toolTipItem39.LeftIndent = 6;
            toolTipItem39.Text = "Toggle visibility of ThirdRails Radar";
            superToolTip39.Items.Add(toolTipTitleItem39);
            superToolTip39.Items.Add(toolTipItem39);
            this.barCheckItem2.SuperTip = superToolTip39;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 31);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(951, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 612);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(951, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 581);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(951, 31);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 581);
            // 
            // barManager2
            // 
            this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStatusbar});
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Form = this;
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bstName,
            this.bstUrl,
            this.barButtonItem10,
            this.btnReadCurrentLocation2});
            this.barManager2.MaxItemId = 4;
            this.barManager2.StatusBar = this.barStatusbar;
            // 
            // barStatusbar
            // 
            this.barStatusbar.BarName = "Status bar";
            this.barStatusbar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatusbar.DockCol = 0;
            this.barStatusbar.DockRow = 0;
            this.barStatusbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatusbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReadCurrentLocation2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.bstName, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bstUrl)});
            this.barStatusbar.OptionsBar.AllowQuickCustomization = false;
            this.barStatusbar.OptionsBar.DrawDragBorder = false;
            this.barStatusbar.OptionsBar.UseWholeRow = true;
            this.barStatusbar.Text = "Status bar";
            // 
            // btnReadCurrentLocation2
            // 
            this.btnReadCurrentLocation2.Caption = "Read your location";
            this.btnReadCurrentLocation2.Hint = "Read your current location";
            this.btnReadCurrentLocation2.Id = 3;
            this.btnReadCurrentLocation2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReadCurrentLocation2.ImageOptions.SvgImage")));
            this.btnReadCurrentLocation2.Name = "btnReadCurrentLocation2";
            this.btnReadCurrentLocation2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem40.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage19")));
            toolTipTitleItem40.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem40.Text = "Read your location";
            toolTipItem40.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipItem40.Text = "Navigate the alternative map, Rail Map Online or Google StreetView, to the current location of your loco  in the simulator\r\n";
            superToolTip40.Items.Add(toolTipTitleItem40);
            superToolTip40.Items.Add(toolTipItem40);
            this.btnReadCurrentLocation2.SuperTip = superToolTip40;
            this.btnReadCurrentLocation2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReadCurrentLocation_ItemClick);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Pop Out";
            this.barButtonItem10.Hint = "Pop out to your default browser";
            this.barButtonItem10.Id = 2;
            this.barButtonItem10.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem10.ImageOptions.SvgImage")));
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopBrowserOut_ItemClick);
            // 
            // bstName
            // 
            this.bstName.Id = 0;
            this.bstName.Name = "bstName";
            // 
            // bstUrl
            // 
            this.bstUrl.Id = 1;
            this.bstUrl.Name = "bstUrl";
            this.bstUrl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bstUrl_ItemClick);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 31);
            this.barDockControl1.Manager = this.barManager2;
            this.barDockControl1.Size = new System.Drawing.Size(951, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 612);
            this.barDockControl2.Manager = this.barManager2;
            this.barDockControl2.Size = new System.Drawing.Size(951, 26);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 31);
            this.barDockControl3.Manager = this.barManager2;
            this.barDockControl3.Size = new System.Drawing.Size(0, 581);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(951, 31);
            this.barDockControl4.Manager = this.barManager2;
            this.barDockControl4.Size = new System.Drawing.Size(0, 581);
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // pdfViewerControl
            // 
            this.pdfViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewerControl.Location = new System.Drawing.Point(0, 112);
            this.pdfViewerControl.Name = "pdfViewerControl";
            this.pdfViewerControl.Size = new System.Drawing.Size(951, 500);
            this.pdfViewerControl.TabIndex = 13;
            this.pdfViewerControl.OnPDFFileLoaded += new System.EventHandler(this.pdfViewerControl_OnPDFFileLoaded);
            // 
            // ukCRSBrowserControl
            // 
            this.ukCRSBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ukCRSBrowserControl.Location = new System.Drawing.Point(0, 112);
            this.ukCRSBrowserControl.Name = "ukCRSBrowserControl";
            this.ukCRSBrowserControl.Size = new System.Drawing.Size(951, 500);
            this.ukCRSBrowserControl.TabIndex = 23;
            this.ukCRSBrowserControl.ViewType = ThirdRails.Usercontrols.UKStationViewType.Compact;
            this.ukCRSBrowserControl.Visible = false;
            // 
            // toolbarFormControl1
            // 
            this.toolbarFormControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarFormControl1.Manager = this.toolbarFormManager1;
            this.toolbarFormControl1.Name = "toolbarFormControl1";
            this.toolbarFormControl1.Size = new System.Drawing.Size(951, 31);
            this.toolbarFormControl1.TabIndex = 33;
            this.toolbarFormControl1.TabStop = false;
            this.toolbarFormControl1.TitleItemLinks.Add(this.btnWindowBarOpacity);
            this.toolbarFormControl1.TitleItemLinks.Add(this.btnWindowBarToggleModus);
            this.toolbarFormControl1.ToolbarForm = this;
            // 
            // toolbarFormManager1
            // 
            this.toolbarFormManager1.DockControls.Add(this.barDockControl5);
            this.toolbarFormManager1.DockControls.Add(this.barDockControl6);
            this.toolbarFormManager1.DockControls.Add(this.barDockControl7);
            this.toolbarFormManager1.DockControls.Add(this.barDockControl8);
            this.toolbarFormManager1.Form = this;
            this.toolbarFormManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnWindowBarOpacity,
            this.btnWindowBarToggleModus});
            this.toolbarFormManager1.MaxItemId = 2;
            this.toolbarFormManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTrackBar2});
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            this.barDockControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl5.Location = new System.Drawing.Point(0, 31);
            this.barDockControl5.Manager = this.toolbarFormManager1;
            this.barDockControl5.Size = new System.Drawing.Size(951, 0);
            // 
            // barDockControl6
            // 
            this.barDockControl6.CausesValidation = false;
            this.barDockControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl6.Location = new System.Drawing.Point(0, 638);
            this.barDockControl6.Manager = this.toolbarFormManager1;
            this.barDockControl6.Size = new System.Drawing.Size(951, 0);
            // 
            // barDockControl7
            // 
            this.barDockControl7.CausesValidation = false;
            this.barDockControl7.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl7.Location = new System.Drawing.Point(0, 31);
            this.barDockControl7.Manager = this.toolbarFormManager1;
            this.barDockControl7.Size = new System.Drawing.Size(0, 607);
            // 
            // barDockControl8
            // 
            this.barDockControl8.CausesValidation = false;
            this.barDockControl8.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl8.Location = new System.Drawing.Point(951, 31);
            this.barDockControl8.Manager = this.toolbarFormManager1;
            this.barDockControl8.Size = new System.Drawing.Size(0, 607);
            // 
            // btnWindowBarOpacity
            // 
            this.btnWindowBarOpacity.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnWindowBarOpacity.Caption = "Opacity";
            this.btnWindowBarOpacity.Edit = this.repositoryItemTrackBar2;
            this.btnWindowBarOpacity.EditValue = "100";
            this.btnWindowBarOpacity.Id = 0;
            this.btnWindowBarOpacity.Name = "btnWindowBarOpacity";
            this.btnWindowBarOpacity.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnWindowBarOpacity.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnWindowBarOpacity.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            // 
            // repositoryItemTrackBar2
            // 
            this.repositoryItemTrackBar2.LabelAppearance.Options.UseTextOptions = true;
            this.repositoryItemTrackBar2.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTrackBar2.Maximum = 100;
            this.repositoryItemTrackBar2.Minimum = 20;
            this.repositoryItemTrackBar2.Name = "repositoryItemTrackBar2";
            this.repositoryItemTrackBar2.ShowLabels = true;
            // 
            // btnWindowBarToggleModus
            // 
            this.btnWindowBarToggleModus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnWindowBarToggleModus.Caption = "barButtonItem18";
            this.btnWindowBarToggleModus.Id = 1;
            this.btnWindowBarToggleModus.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnWindowBarToggleModus.ImageOptions.SvgImage")));
            this.btnWindowBarToggleModus.Name = "btnWindowBarToggleModus";
            this.btnWindowBarToggleModus.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnWindowBarToggleModus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToggleColorModus_ItemClick);
            // 
            // BrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 638);
            this.Controls.Add(this.ukCRSBrowserControl);
            this.Controls.Add(this.pdfViewerControl);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControl7);
            this.Controls.Add(this.barDockControl8);
            this.Controls.Add(this.barDockControl6);
            this.Controls.Add(this.barDockControl5);
            this.Controls.Add(this.toolbarFormControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("BrowserForm.IconOptions.Icon")));
            this.Name = "BrowserForm";
            this.Text = "ThirdRails Live Navigator";
            this.ToolbarFormControl = this.toolbarFormControl1;
            this.Load += new System.EventHandler(this.BrowserForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarFormManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem btnHome;
        private DevExpress.XtraBars.BarButtonItem btnBack;
        private DevExpress.XtraBars.BarButtonItem btnForward;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarButtonItem btnOEBB;
        private DevExpress.XtraBars.BarButtonItem btnSBB;
        private DevExpress.XtraBars.BarButtonItem btnNS;
        private DevExpress.XtraBars.BarButtonItem btnThirdRails;
        private DevExpress.XtraBars.BarButtonItem btnSplitterPosition;
        private DevExpress.XtraBars.BarButtonItem btnWorld;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarCheckItem btnOnTop;
        private DevExpress.XtraBars.SkinRibbonGalleryBarItem skinRibbonGalleryBarItem1;
        private DevExpress.XtraBars.BarButtonItem btnUK;
        private DevExpress.XtraBars.BarButtonItem btnPopBrowserOut;
        private DevExpress.XtraBars.BarCheckItem btnThirdRailsRadar;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraBars.BarStaticItem lblLiveRadarUrl;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem btnCommunityRadar;
        private DevExpress.XtraBars.BarButtonItem btnPersonalRadar;
        private DevExpress.XtraBars.BarButtonItem btnGroupRadar;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageVirtualRadars;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageRealWorldRadars;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageExplore;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem btnReadCurrentLocation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar barStatusbar;
        private DevExpress.XtraBars.BarStaticItem bstName;
        private DevExpress.XtraBars.BarStaticItem bstUrl;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem btnReadCurrentLocation2;
        private DevExpress.XtraBars.BarButtonItem btnToggleColorModus;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageRttLive;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageLearn;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.BarButtonItem btnThirdRailsHelp;
        private DevExpress.XtraBars.BarButtonItem btnThirdrailsLearn;
        private DevExpress.XtraBars.BarButtonItem btnThirdrailsRoadmap;
        private DevExpress.XtraBars.BarButtonItem btnManualViewer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageDocumentation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private ThirdRails.Usercontrols.PDFViewerControl pdfViewerControl;
        private DevExpress.XtraBars.BarButtonItem btnGoToTSLocation;
        private ThirdRails.Usercontrols.UKStationCRSBrowserControl ukCRSBrowserControl;
        private DevExpress.XtraBars.BarButtonItem btnUKCRSBrowser;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.ToolbarForm.ToolbarFormControl toolbarFormControl1;
        private DevExpress.XtraBars.ToolbarForm.ToolbarFormManager toolbarFormManager1;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraBars.BarEditItem btnWindowBarOpacity;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar2;
        private DevExpress.XtraBars.BarButtonItem btnWindowBarToggleModus;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
    }
}
