namespace ThirdRails.Usercontrols
{
    partial class WeatherEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherEditorControl));
            this.btnRemoveAnchor = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddAnchor = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlAnchors = new DevExpress.XtraGrid.GridControl();
            this.gvAnchors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeather = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxWeather = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.rgTriggerBy = new DevExpress.XtraEditors.RadioGroup();
            this.cboSeason = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnBack = new DevExpress.XtraBars.BarButtonItem();
            this.btnLoadStory = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveStory = new DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateStory = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.seLength = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.btnFit = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.svgImageCollectionWeather = new DevExpress.Utils.SvgImageCollection(this.components);
            this.lblValidationError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateSpan = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cboDefaultAnchorStep = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.pnlGridContent = new DevExpress.XtraEditors.PanelControl();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            this.pnlGridBottom = new DevExpress.XtraEditors.PanelControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAnchors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnchors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxWeather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTriggerBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionWeather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDefaultAnchorStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGridContent)).BeginInit();
            this.pnlGridContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGridBottom)).BeginInit();
            this.pnlGridBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRemoveAnchor
            // 
            this.btnRemoveAnchor.Location = new System.Drawing.Point(9, 63);
            this.btnRemoveAnchor.Name = "btnRemoveAnchor";
            this.btnRemoveAnchor.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveAnchor.TabIndex = 17;
            this.btnRemoveAnchor.Text = "Remove";
            // 
            // btnAddAnchor
            // 
            this.btnAddAnchor.Location = new System.Drawing.Point(9, 5);
            this.btnAddAnchor.Name = "btnAddAnchor";
            this.btnAddAnchor.Size = new System.Drawing.Size(75, 23);
            this.btnAddAnchor.TabIndex = 16;
            this.btnAddAnchor.Text = "Add";
            // 
            // gridControlAnchors
            // 
            this.gridControlAnchors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlAnchors.Location = new System.Drawing.Point(5, 5);
            this.gridControlAnchors.MainView = this.gvAnchors;
            this.gridControlAnchors.Name = "gridControlAnchors";
            this.gridControlAnchors.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxWeather});
            this.gridControlAnchors.Size = new System.Drawing.Size(512, 204);
            this.gridControlAnchors.TabIndex = 15;
            this.gridControlAnchors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAnchors});
            // 
            // gvAnchors
            // 
            this.gvAnchors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAt,
            this.colWeather});
            this.gvAnchors.GridControl = this.gridControlAnchors;
            this.gvAnchors.Name = "gvAnchors";
            this.gvAnchors.OptionsView.ShowGroupPanel = false;
            // 
            // colAt
            // 
            this.colAt.Caption = "At";
            this.colAt.FieldName = "TriggerValue";
            this.colAt.Name = "colAt";
            this.colAt.Visible = true;
            this.colAt.VisibleIndex = 0;
            // 
            // colWeather
            // 
            this.colWeather.Caption = "Weather";
            this.colWeather.ColumnEdit = this.repositoryItemComboBoxWeather;
            this.colWeather.Name = "colWeather";
            this.colWeather.Visible = true;
            this.colWeather.VisibleIndex = 1;
            // 
            // repositoryItemComboBoxWeather
            // 
            this.repositoryItemComboBoxWeather.AutoHeight = false;
            this.repositoryItemComboBoxWeather.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxWeather.Name = "repositoryItemComboBoxWeather";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(259, 53);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(61, 13);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "Triggered by";
            // 
            // rgTriggerBy
            // 
            this.rgTriggerBy.EditValue = 0;
            this.rgTriggerBy.Location = new System.Drawing.Point(326, 43);
            this.rgTriggerBy.Name = "rgTriggerBy";
            this.rgTriggerBy.Size = new System.Drawing.Size(184, 34);
            this.rgTriggerBy.TabIndex = 13;
            // 
            // cboSeason
            // 
            this.cboSeason.Location = new System.Drawing.Point(71, 52);
            this.cboSeason.Name = "cboSeason";
            this.cboSeason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSeason.Size = new System.Drawing.Size(131, 20);
            this.cboSeason.TabIndex = 12;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(14, 104);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(39, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Anchors";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 53);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(35, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "Season";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnLoadStory,
            this.btnSaveStory,
            this.btnGenerateStory,
            this.btnFit,
            this.seLength,
            this.barStaticItem1,
            this.btnBack});
            this.barManager1.MaxItemId = 7;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLoadStory, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveStory),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGenerateStory, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.seLength, "", false, true, true, 66),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFit)});
            this.bar1.Text = "Tools";
            // 
            // btnBack
            // 
            this.btnBack.Caption = "Back";
            this.btnBack.Hint = "Go back to the preset selection panel";
            this.btnBack.Id = 6;
            this.btnBack.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBack.ImageOptions.SvgImage")));
            this.btnBack.Name = "btnBack";
            this.btnBack.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnLoadStory
            // 
            this.btnLoadStory.Caption = "Load Story";
            this.btnLoadStory.Hint = "Load a story from file";
            this.btnLoadStory.Id = 0;
            this.btnLoadStory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLoadStory.ImageOptions.SvgImage")));
            this.btnLoadStory.Name = "btnLoadStory";
            // 
            // btnSaveStory
            // 
            this.btnSaveStory.Caption = "Save Story";
            this.btnSaveStory.Hint = "Save a story to file";
            this.btnSaveStory.Id = 1;
            this.btnSaveStory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSaveStory.ImageOptions.SvgImage")));
            this.btnSaveStory.Name = "btnSaveStory";
            // 
            // btnGenerateStory
            // 
            this.btnGenerateStory.Caption = "Generate Story";
            this.btnGenerateStory.Hint = "Generate a Weather Story based on your selected character and story length.";
            this.btnGenerateStory.Id = 2;
            this.btnGenerateStory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGenerateStory.ImageOptions.SvgImage")));
            this.btnGenerateStory.Name = "btnGenerateStory";
            this.btnGenerateStory.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnGenerateStory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGenerateStory_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Length";
            this.barStaticItem1.Id = 5;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // seLength
            // 
            this.seLength.Caption = "barEditItem1";
            this.seLength.Edit = this.repositoryItemSpinEdit1;
            this.seLength.Hint = "Target story duration (minutes) or distance (km).";
            this.seLength.Id = 4;
            this.seLength.Name = "seLength";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // btnFit
            // 
            this.btnFit.Caption = "Fit";
            this.btnFit.Hint = "Scale all weather anchors proportionally to the specified story length";
            this.btnFit.Id = 3;
            this.btnFit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFit.ImageOptions.SvgImage")));
            this.btnFit.Name = "btnFit";
            this.btnFit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(615, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 392);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(615, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 368);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(615, 24);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 368);
            // 
            // svgImageCollectionWeather
            // 
            this.svgImageCollectionWeather.Add("weather_sunny", "image://svgimages/icon builder/weather_sunny.svg");
            this.svgImageCollectionWeather.Add("weather_partlycloudyday", "image://svgimages/icon builder/weather_partlycloudyday.svg");
            this.svgImageCollectionWeather.Add("weather_cloudy", "image://svgimages/icon builder/weather_cloudy.svg");
            this.svgImageCollectionWeather.Add("weather_rainlight", "image://svgimages/icon builder/weather_rainlight.svg");
            this.svgImageCollectionWeather.Add("weather_rainheavy", "image://svgimages/icon builder/weather_rainheavy.svg");
            this.svgImageCollectionWeather.Add("weather_storm", "image://svgimages/icon builder/weather_storm.svg");
            this.svgImageCollectionWeather.Add("weather_snowfalllight", "image://svgimages/icon builder/weather_snowfalllight.svg");
            this.svgImageCollectionWeather.Add("weather_snowfallheavy", "image://svgimages/icon builder/weather_snowfallheavy.svg");
            // 
            // lblValidationError
            // 
            this.lblValidationError.Location = new System.Drawing.Point(5, 5);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Size = new System.Drawing.Size(70, 13);
            this.lblValidationError.TabIndex = 27;
            this.lblValidationError.Text = "Story not valid";
            this.lblValidationError.Visible = false;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Location = new System.Drawing.Point(9, 11);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(83, 13);
            this.labelControl18.TabIndex = 89;
            this.labelControl18.Text = "Weather Story";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(9, 185);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 95;
            this.btnClear.Text = "Clear";
            // 
            // btnCreateSpan
            // 
            this.btnCreateSpan.Location = new System.Drawing.Point(9, 34);
            this.btnCreateSpan.Name = "btnCreateSpan";
            this.btnCreateSpan.Size = new System.Drawing.Size(75, 23);
            this.btnCreateSpan.TabIndex = 111;
            this.btnCreateSpan.Text = "Create Span";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.cboDefaultAnchorStep);
            this.panelControl1.Controls.Add(this.rgTriggerBy);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.cboSeason);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 24);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(615, 124);
            this.panelControl1.TabIndex = 116;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl5.Location = new System.Drawing.Point(347, 104);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(59, 13);
            this.labelControl5.TabIndex = 92;
            this.labelControl5.Text = "Default step";
            this.labelControl5.Click += new System.EventHandler(this.labelControl5_Click);
            // 
            // cboDefaultAnchorStep
            // 
            this.cboDefaultAnchorStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDefaultAnchorStep.Location = new System.Drawing.Point(412, 101);
            this.cboDefaultAnchorStep.Name = "cboDefaultAnchorStep";
            this.cboDefaultAnchorStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDefaultAnchorStep.Size = new System.Drawing.Size(105, 20);
            this.cboDefaultAnchorStep.TabIndex = 91;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.pnlGridContent);
            this.pnlMain.Controls.Add(this.pnlButtons);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 148);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(615, 244);
            this.pnlMain.TabIndex = 117;
            // 
            // pnlGridContent
            // 
            this.pnlGridContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGridContent.Controls.Add(this.pnlGrid);
            this.pnlGridContent.Controls.Add(this.pnlGridBottom);
            this.pnlGridContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContent.Location = new System.Drawing.Point(0, 0);
            this.pnlGridContent.Name = "pnlGridContent";
            this.pnlGridContent.Size = new System.Drawing.Size(522, 244);
            this.pnlGridContent.TabIndex = 1;
            // 
            // pnlGrid
            // 
            this.pnlGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGrid.Controls.Add(this.gridControlAnchors);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(5);
            this.pnlGrid.Size = new System.Drawing.Size(522, 214);
            this.pnlGrid.TabIndex = 1;
            // 
            // pnlGridBottom
            // 
            this.pnlGridBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGridBottom.Controls.Add(this.lblValidationError);
            this.pnlGridBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridBottom.Location = new System.Drawing.Point(0, 214);
            this.pnlGridBottom.Name = "pnlGridBottom";
            this.pnlGridBottom.Size = new System.Drawing.Size(522, 30);
            this.pnlGridBottom.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnAddAnchor);
            this.pnlButtons.Controls.Add(this.btnRemoveAnchor);
            this.pnlButtons.Controls.Add(this.btnCreateSpan);
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(522, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(93, 244);
            this.pnlButtons.TabIndex = 0;
            // 
            // WeatherEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WeatherEditorControl";
            this.Size = new System.Drawing.Size(615, 392);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAnchors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnchors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxWeather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTriggerBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionWeather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDefaultAnchorStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlGridContent)).EndInit();
            this.pnlGridContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlGridBottom)).EndInit();
            this.pnlGridBottom.ResumeLayout(false);
            this.pnlGridBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnRemoveAnchor;
        private DevExpress.XtraEditors.SimpleButton btnAddAnchor;
        private DevExpress.XtraGrid.GridControl gridControlAnchors;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAnchors;
        private DevExpress.XtraGrid.Columns.GridColumn colAt;
        private DevExpress.XtraGrid.Columns.GridColumn colWeather;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.RadioGroup rgTriggerBy;
        private DevExpress.XtraEditors.ComboBoxEdit cboSeason;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemComboBoxWeather;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnLoadStory;
        private DevExpress.XtraBars.BarButtonItem btnSaveStory;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.SvgImageCollection svgImageCollectionWeather;
        private DevExpress.XtraEditors.LabelControl lblValidationError;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnCreateSpan;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pnlGridContent;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        private DevExpress.XtraEditors.PanelControl pnlGridBottom;
        private DevExpress.XtraBars.BarButtonItem btnGenerateStory;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cboDefaultAnchorStep;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem seLength;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem btnFit;
        private DevExpress.XtraBars.BarButtonItem btnBack;
    }
}
