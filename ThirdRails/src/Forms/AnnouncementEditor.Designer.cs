namespace ThirdRails.Forms
{
    partial class AnnouncementEditor
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem btnNextDestination;
        private DevExpress.XtraBars.BarButtonItem btnFinalDestination;
        private DevExpress.XtraBars.BarButtonItem btnServiceName;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnCurrentAt;
        private DevExpress.XtraBars.BarButtonItem btnCurrentAtDeparture;
        private DevExpress.XtraBars.BarButtonItem btnNextArrival;
        private DevExpress.XtraBars.BarButtonItem btnFinalArrival;
        private DevExpress.XtraBars.BarButtonItem btnDelay;
        private DevExpress.XtraEditors.LabelControl lblCharCount;
        private DevExpress.XtraEditors.LabelControl lblTextOnRadar;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.BarButtonItem btnPlatform;
        private DevExpress.XtraBars.BarButtonItem btnSoundFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.MemoEdit txtAnnouncement;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem btnSSMLPauseOptions;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakWeak;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakStrong;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakXstrong;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakXweak;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakMedium;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarSubItem btnSSMLSpeakOptions;
        private DevExpress.XtraBars.BarButtonItem btnSSMLEmphasisReduced;
        private DevExpress.XtraBars.BarButtonItem btnSSMLEmphasisModerate;
        private DevExpress.XtraBars.BarButtonItem btnSSMLEmphasisStrong;
        private DevExpress.XtraBars.BarButtonItem btnSSMLParagraph;
        private DevExpress.XtraBars.BarButtonItem btnSSMLSentence;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btnTest;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakTimeOneSecond;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakTimeOnehalfSecond;
        private DevExpress.XtraBars.BarButtonItem btnSSMLBreakTimeTwoSecond;
        private DevExpress.XtraEditors.LabelControl lblBuilderHint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnouncementEditor));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnCurrentAt = new DevExpress.XtraBars.BarButtonItem();
            this.btnCurrentAtDeparture = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextDestination = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextArrival = new DevExpress.XtraBars.BarButtonItem();
            this.btnFinalDestination = new DevExpress.XtraBars.BarButtonItem();
            this.btnFinalArrival = new DevExpress.XtraBars.BarButtonItem();
            this.btnServiceName = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelay = new DevExpress.XtraBars.BarButtonItem();
            this.btnPlatform = new DevExpress.XtraBars.BarButtonItem();
            this.btnSoundFile = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnSSMLParagraph = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLSentence = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLPauseOptions = new DevExpress.XtraBars.BarSubItem();
            this.btnSSMLBreakXweak = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLBreakWeak = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLBreakMedium = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLBreakStrong = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLBreakXstrong = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLBreakTimeOneSecond = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLBreakTimeOnehalfSecond = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLBreakTimeTwoSecond = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLSpeakOptions = new DevExpress.XtraBars.BarSubItem();
            this.btnSSMLEmphasisReduced = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLEmphasisModerate = new DevExpress.XtraBars.BarButtonItem();
            this.btnSSMLEmphasisStrong = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnTest = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.lblCharCount = new DevExpress.XtraEditors.LabelControl();
            this.lblTextOnRadar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.txtAnnouncement = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblBuilderHint = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnnouncement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(345, 30);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(443, 30);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCurrentAt),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCurrentAtDeparture),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNextDestination),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNextArrival),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinalDestination),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinalArrival),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnServiceName),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelay),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPlatform),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSoundFile, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // btnCurrentAt
            // 
            this.btnCurrentAt.Caption = "Current  At Destination";
            this.btnCurrentAt.Hint = "Announce the current station you are stopped";
            this.btnCurrentAt.Id = 4;
            this.btnCurrentAt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCurrentAt.ImageOptions.Image")));
            this.btnCurrentAt.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCurrentAt.ImageOptions.LargeImage")));
            this.btnCurrentAt.Name = "btnCurrentAt";
            this.btnCurrentAt.Tag = 0;
            this.btnCurrentAt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnCurrentAtDeparture
            // 
            this.btnCurrentAtDeparture.Caption = "Current Destination Departure Time";
            this.btnCurrentAtDeparture.Hint = "Announce the scheduled departing time";
            this.btnCurrentAtDeparture.Id = 5;
            this.btnCurrentAtDeparture.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCurrentAtDeparture.ImageOptions.Image")));
            this.btnCurrentAtDeparture.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCurrentAtDeparture.ImageOptions.LargeImage")));
            this.btnCurrentAtDeparture.Name = "btnCurrentAtDeparture";
            this.btnCurrentAtDeparture.Tag = "1";
            this.btnCurrentAtDeparture.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnNextDestination
            // 
            this.btnNextDestination.Caption = "Next Destination";
            this.btnNextDestination.Hint = "Announce the next destination";
            this.btnNextDestination.Id = 0;
            this.btnNextDestination.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNextDestination.ImageOptions.Image")));
            this.btnNextDestination.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNextDestination.ImageOptions.LargeImage")));
            this.btnNextDestination.Name = "btnNextDestination";
            this.btnNextDestination.Tag = "2";
            this.btnNextDestination.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnNextArrival
            // 
            this.btnNextArrival.Caption = "Next Destination Arrival Time";
            this.btnNextArrival.Hint = "Announce the next destination arrival time";
            this.btnNextArrival.Id = 6;
            this.btnNextArrival.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNextArrival.ImageOptions.Image")));
            this.btnNextArrival.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNextArrival.ImageOptions.LargeImage")));
            this.btnNextArrival.Name = "btnNextArrival";
            this.btnNextArrival.Tag = "3";
            this.btnNextArrival.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnFinalDestination
            // 
            this.btnFinalDestination.Caption = "Final Destination";
            this.btnFinalDestination.Hint = "Announce the final destination of the train";
            this.btnFinalDestination.Id = 1;
            this.btnFinalDestination.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFinalDestination.ImageOptions.Image")));
            this.btnFinalDestination.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFinalDestination.ImageOptions.LargeImage")));
            this.btnFinalDestination.Name = "btnFinalDestination";
            this.btnFinalDestination.Tag = "4";
            this.btnFinalDestination.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnFinalArrival
            // 
            this.btnFinalArrival.Caption = "Final Destination Arrival Time";
            this.btnFinalArrival.Hint = "Announce the final destination scheduled arrival time";
            this.btnFinalArrival.Id = 7;
            this.btnFinalArrival.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFinalArrival.ImageOptions.Image")));
            this.btnFinalArrival.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFinalArrival.ImageOptions.LargeImage")));
            this.btnFinalArrival.Name = "btnFinalArrival";
            this.btnFinalArrival.Tag = "5";
            this.btnFinalArrival.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnServiceName
            // 
            this.btnServiceName.Caption = "Service name";
            this.btnServiceName.Hint = "Announce the service name";
            this.btnServiceName.Id = 2;
            this.btnServiceName.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnServiceName.ImageOptions.Image")));
            this.btnServiceName.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnServiceName.ImageOptions.LargeImage")));
            this.btnServiceName.Name = "btnServiceName";
            this.btnServiceName.Tag = "6";
            this.btnServiceName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnDelay
            // 
            this.btnDelay.Caption = "Delay";
            this.btnDelay.Hint = "Announce the current delay";
            this.btnDelay.Id = 8;
            this.btnDelay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelay.ImageOptions.Image")));
            this.btnDelay.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDelay.ImageOptions.LargeImage")));
            this.btnDelay.Name = "btnDelay";
            this.btnDelay.Tag = "7";
            this.btnDelay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnPlatform
            // 
            this.btnPlatform.Caption = "Platform";
            this.btnPlatform.Hint = "Announce next destination platform";
            this.btnPlatform.Id = 9;
            this.btnPlatform.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPlatform.ImageOptions.Image")));
            this.btnPlatform.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPlatform.ImageOptions.LargeImage")));
            this.btnPlatform.Name = "btnPlatform";
            this.btnPlatform.Tag = "8";
            this.btnPlatform.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnParamater_ItemClick);
            // 
            // btnSoundFile
            // 
            this.btnSoundFile.Caption = "Sound file...";
            this.btnSoundFile.Id = 11;
            this.btnSoundFile.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSoundFile.ImageOptions.Image")));
            this.btnSoundFile.Name = "btnSoundFile";
            this.btnSoundFile.Tag = "-1";
            this.btnSoundFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSoundFile_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNextDestination,
            this.btnFinalDestination,
            this.btnServiceName,
            this.btnCurrentAt,
            this.btnCurrentAtDeparture,
            this.btnNextArrival,
            this.btnFinalArrival,
            this.btnDelay,
            this.btnPlatform,
            this.btnSoundFile,
            this.barSubItem1,
            this.barButtonItem1,
            this.btnSSMLPauseOptions,
            this.btnSSMLBreakWeak,
            this.btnSSMLBreakStrong,
            this.btnSSMLBreakXstrong,
            this.btnSSMLBreakXweak,
            this.btnSSMLBreakMedium,
            this.btnSSMLSpeakOptions,
            this.btnSSMLEmphasisReduced,
            this.btnSSMLEmphasisModerate,
            this.btnSSMLEmphasisStrong,
            this.btnSSMLParagraph,
            this.btnSSMLSentence,
            this.btnTest,
            this.btnSSMLBreakTimeOneSecond,
            this.btnSSMLBreakTimeOnehalfSecond,
            this.btnSSMLBreakTimeTwoSecond});
            this.barManager1.MaxItemId = 38;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemSpinEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLParagraph, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLSentence),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLPauseOptions),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLSpeakOptions)});
            this.bar1.Text = "Custom 2";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Add Parameter";
            this.barSubItem1.Id = 14;
            this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCurrentAt),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCurrentAtDeparture),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNextDestination),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNextArrival),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinalArrival),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFinalDestination),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelay),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPlatform),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnServiceName),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSoundFile, true)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSSMLParagraph
            // 
            this.btnSSMLParagraph.Caption = "Paragraph";
            this.btnSSMLParagraph.Enabled = false;
            this.btnSSMLParagraph.Hint = "Paragraph";
            this.btnSSMLParagraph.Id = 28;
            this.btnSSMLParagraph.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSSMLParagraph.ImageOptions.SvgImage")));
            this.btnSSMLParagraph.Name = "btnSSMLParagraph";
            this.btnSSMLParagraph.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSSMLParagraph_ItemClick);
            // 
            // btnSSMLSentence
            // 
            this.btnSSMLSentence.Caption = "Sentence";
            this.btnSSMLSentence.Enabled = false;
            this.btnSSMLSentence.Hint = "Sentence";
            this.btnSSMLSentence.Id = 32;
            this.btnSSMLSentence.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSSMLSentence.ImageOptions.SvgImage")));
            this.btnSSMLSentence.Name = "btnSSMLSentence";
            this.btnSSMLSentence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSSMLSentence_ItemClick);
            // 
            // btnSSMLPauseOptions
            // 
            this.btnSSMLPauseOptions.Enabled = false;
            this.btnSSMLPauseOptions.Hint = "Add break (pause)";
            this.btnSSMLPauseOptions.Id = 16;
            this.btnSSMLPauseOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSSMLPauseOptions.ImageOptions.SvgImage")));
            this.btnSSMLPauseOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakXweak),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakWeak),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakMedium),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakStrong),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakXstrong),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakTimeOneSecond, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakTimeOnehalfSecond),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLBreakTimeTwoSecond)});
            this.btnSSMLPauseOptions.Name = "btnSSMLPauseOptions";
            this.btnSSMLPauseOptions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSSMLBreakXweak
            // 
            this.btnSSMLBreakXweak.Caption = "x-weak";
            this.btnSSMLBreakXweak.Id = 20;
            this.btnSSMLBreakXweak.Name = "btnSSMLBreakXweak";
            this.btnSSMLBreakXweak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.breakValue_ItemClick);
            // 
            // btnSSMLBreakWeak
            // 
            this.btnSSMLBreakWeak.Caption = "weak";
            this.btnSSMLBreakWeak.Id = 17;
            this.btnSSMLBreakWeak.Name = "btnSSMLBreakWeak";
            this.btnSSMLBreakWeak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.breakValue_ItemClick);
            // 
            // btnSSMLBreakMedium
            // 
            this.btnSSMLBreakMedium.Caption = "medium";
            this.btnSSMLBreakMedium.Id = 21;
            this.btnSSMLBreakMedium.Name = "btnSSMLBreakMedium";
            this.btnSSMLBreakMedium.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.breakValue_ItemClick);
            // 
            // btnSSMLBreakStrong
            // 
            this.btnSSMLBreakStrong.Caption = "strong";
            this.btnSSMLBreakStrong.Id = 18;
            this.btnSSMLBreakStrong.Name = "btnSSMLBreakStrong";
            this.btnSSMLBreakStrong.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.breakValue_ItemClick);
            // 
            // btnSSMLBreakXstrong
            // 
            this.btnSSMLBreakXstrong.Caption = "x-strong";
            this.btnSSMLBreakXstrong.Id = 19;
            this.btnSSMLBreakXstrong.Name = "btnSSMLBreakXstrong";
            this.btnSSMLBreakXstrong.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.breakValue_ItemClick);
            // 
            // btnSSMLBreakTimeOneSecond
            // 
            this.btnSSMLBreakTimeOneSecond.Caption = "1 Second / 1000ms";
            this.btnSSMLBreakTimeOneSecond.Id = 35;
            this.btnSSMLBreakTimeOneSecond.Name = "btnSSMLBreakTimeOneSecond";
            this.btnSSMLBreakTimeOneSecond.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSSMLBreakTimeOneSecond_ItemClick);
            // 
            // btnSSMLBreakTimeOnehalfSecond
            // 
            this.btnSSMLBreakTimeOnehalfSecond.Caption = "1,5 Seconds / 1500ms";
            this.btnSSMLBreakTimeOnehalfSecond.Id = 36;
            this.btnSSMLBreakTimeOnehalfSecond.Name = "btnSSMLBreakTimeOnehalfSecond";
            this.btnSSMLBreakTimeOnehalfSecond.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSSMLBreakTimeOnehalfSecond_ItemClick);
            // 
            // btnSSMLBreakTimeTwoSecond
            // 
            this.btnSSMLBreakTimeTwoSecond.Caption = "2 Seconds / 2000ms";
            this.btnSSMLBreakTimeTwoSecond.Id = 37;
            this.btnSSMLBreakTimeTwoSecond.Name = "btnSSMLBreakTimeTwoSecond";
            this.btnSSMLBreakTimeTwoSecond.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSSMLBreakTimeTwoSecond_ItemClick);
            // 
            // btnSSMLSpeakOptions
            // 
            this.btnSSMLSpeakOptions.Enabled = false;
            this.btnSSMLSpeakOptions.Id = 24;
            this.btnSSMLSpeakOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSSMLSpeakOptions.ImageOptions.SvgImage")));
            this.btnSSMLSpeakOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLEmphasisReduced),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLEmphasisModerate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSSMLEmphasisStrong)});
            this.btnSSMLSpeakOptions.Name = "btnSSMLSpeakOptions";
            this.btnSSMLSpeakOptions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSSMLEmphasisReduced
            // 
            this.btnSSMLEmphasisReduced.Caption = "reduced";
            this.btnSSMLEmphasisReduced.Id = 25;
            this.btnSSMLEmphasisReduced.Name = "btnSSMLEmphasisReduced";
            this.btnSSMLEmphasisReduced.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.emphasis_ItemClick);
            // 
            // btnSSMLEmphasisModerate
            // 
            this.btnSSMLEmphasisModerate.Caption = "moderate";
            this.btnSSMLEmphasisModerate.Id = 26;
            this.btnSSMLEmphasisModerate.Name = "btnSSMLEmphasisModerate";
            this.btnSSMLEmphasisModerate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.emphasis_ItemClick);
            // 
            // btnSSMLEmphasisStrong
            // 
            this.btnSSMLEmphasisStrong.Caption = "strong";
            this.btnSSMLEmphasisStrong.Id = 27;
            this.btnSSMLEmphasisStrong.Name = "btnSSMLEmphasisStrong";
            this.btnSSMLEmphasisStrong.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.emphasis_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 3";
            this.bar2.DockCol = 1;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTest)});
            this.bar2.Offset = 327;
            this.bar2.Text = "Custom 3";
            // 
            // btnTest
            // 
            this.btnTest.Caption = "Test";
            this.btnTest.Enabled = false;
            this.btnTest.Id = 33;
            this.btnTest.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnTest.ImageOptions.SvgImage")));
            this.btnTest.Name = "btnTest";
            this.btnTest.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 2);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(531, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 265);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(531, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 26);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 239);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(533, 26);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 239);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 15;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // lblCharCount
            // 
            this.lblCharCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblCharCount.Appearance.Options.UseTextOptions = true;
            this.lblCharCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCharCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCharCount.Location = new System.Drawing.Point(399, 5);
            this.lblCharCount.Name = "lblCharCount";
            this.lblCharCount.Size = new System.Drawing.Size(120, 13);
            this.lblCharCount.TabIndex = 12;
            this.lblCharCount.Text = "Length: 0";
            // 
            // lblTextOnRadar
            // 
            this.lblTextOnRadar.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblTextOnRadar.Appearance.Options.UseForeColor = true;
            this.lblTextOnRadar.Location = new System.Drawing.Point(83, 5);
            this.lblTextOnRadar.Name = "lblTextOnRadar";
            this.lblTextOnRadar.Size = new System.Drawing.Size(0, 13);
            this.lblTextOnRadar.TabIndex = 17;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(4, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 13);
            this.labelControl3.TabIndex = 18;
            this.labelControl3.Text = "Text on Radar:";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "mp3";
            this.openFileDialog.Filter = "MP3 Files|*.mp3|WAV Files|*.wav|All Files|*.*";
            // 
            // txtAnnouncement
            // 
            this.txtAnnouncement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAnnouncement.Location = new System.Drawing.Point(2, 26);
            this.txtAnnouncement.Name = "txtAnnouncement";
            this.txtAnnouncement.Properties.NullValuePrompt = "Your announcement or sound file";
            this.txtAnnouncement.Properties.Padding = new System.Windows.Forms.Padding(-1);
            this.txtAnnouncement.Size = new System.Drawing.Size(531, 180);
            this.txtAnnouncement.TabIndex = 6;
            this.txtAnnouncement.EditValueChanged += new System.EventHandler(this.txtAnnouncement_EditValueChanged);
            this.txtAnnouncement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAnnouncement_KeyDown);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblBuilderHint);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.lblTextOnRadar);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.lblCharCount);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(2, 206);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(531, 59);
            this.panelControl1.TabIndex = 23;
            // 
            // lblBuilderHint
            // 
            this.lblBuilderHint.AllowHtmlString = true;
            this.lblBuilderHint.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblBuilderHint.Appearance.Options.UseBackColor = true;
            this.lblBuilderHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBuilderHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblBuilderHint.Location = new System.Drawing.Point(6, 27);
            this.lblBuilderHint.Name = "lblBuilderHint";
            this.lblBuilderHint.Size = new System.Drawing.Size(310, 28);
            this.lblBuilderHint.TabIndex = 19;
            this.lblBuilderHint.Text = "<b>Tip:</b> To manage service announcements, use the <b>Builder Tool</b> via <b>T" +
    "ools → Announcement Builder</b> in the main menu.";
            this.lblBuilderHint.Visible = false;
            // 
            // AnnouncementEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(535, 267);
            this.Controls.Add(this.txtAnnouncement);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AnnouncementEditor";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit announcement";
            this.Load += new System.EventHandler(this.AnnouncementEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnnouncement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
