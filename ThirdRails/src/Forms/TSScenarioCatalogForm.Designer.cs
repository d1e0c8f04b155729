namespace ThirdRails.Forms
{
    partial class TSScenarioCatalogForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSScenarioCatalogForm));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataBar formatConditionRuleDataBar1 = new DevExpress.XtraEditors.FormatConditionRuleDataBar();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRule3ColorScale formatConditionRule3ColorScale1 = new DevExpress.XtraEditors.FormatConditionRule3ColorScale();
            this.colDuration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRating = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.pnlScenarios = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintScenario = new DevExpress.XtraEditors.SvgImageBox();
            this.btnScenarioSearch = new DevExpress.XtraEditors.SvgImageBox();
            this.lblCompressed = new DevExpress.XtraEditors.LabelControl();
            this.gridControlScenarios = new DevExpress.XtraGrid.GridControl();
            this.gvScenarios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.memoDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblScenarioName = new DevExpress.XtraEditors.LabelControl();
            this.picLoco = new DevExpress.XtraEditors.PictureEdit();
            this.lblScenarios = new DevExpress.XtraEditors.LabelControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.pnlRoute = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintRoutes = new DevExpress.XtraEditors.SvgImageBox();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnToggleRouteSearch = new DevExpress.XtraEditors.SvgImageBox();
            this.lblRoute = new DevExpress.XtraEditors.LabelControl();
            this.gridControlRoute = new DevExpress.XtraGrid.GridControl();
            this.gvRoute = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.pnlTimetable = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.gridControlTimetable = new DevExpress.XtraGrid.GridControl();
            this.gvTimetable = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPlatform = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblTimetableHeader = new DevExpress.XtraEditors.LabelControl();
            this.lblConvertToPassenger = new DevExpress.XtraEditors.LabelControl();
            this.lblServiceType = new DevExpress.XtraEditors.LabelControl();
            this.splPlayerDrivers = new DevExpress.XtraEditors.SplitterControl();
            this.pnlPlayerDrivers = new DevExpress.XtraEditors.PanelControl();
            this.lbPlayerDrivers = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pnlServiceMode = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lblOpenFolder = new DevExpress.XtraEditors.LabelControl();
            this.chkChangeStartTime = new DevExpress.XtraEditors.CheckEdit();
            this.lblChangeWarning = new DevExpress.XtraEditors.LabelControl();
            this.lblChangeWarningInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblServiceModeTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlMenuBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnOpenTimetable = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveTimetable = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMenu = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblActualTimetable = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.txtService = new DevExpress.XtraEditors.ButtonEdit();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScenarios)).BeginInit();
            this.pnlScenarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintScenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScenarioSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlScenarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScenarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRoute)).BeginInit();
            this.pnlRoute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintRoutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToggleRouteSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRoute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRoute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTimetable)).BeginInit();
            this.pnlTimetable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTimetable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimetable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerDrivers)).BeginInit();
            this.pnlPlayerDrivers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbPlayerDrivers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServiceMode)).BeginInit();
            this.pnlServiceMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMenuBottom)).BeginInit();
            this.pnlMenuBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMenu)).BeginInit();
            this.pnlMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtService.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colDuration
            // 
            this.colDuration.Caption = "Duration";
            this.colDuration.FieldName = "Duration";
            this.colDuration.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colDuration.ImageOptions.SvgImage")));
            this.colDuration.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colDuration.Name = "colDuration";
            this.colDuration.Visible = true;
            this.colDuration.VisibleIndex = 4;
            this.colDuration.Width = 52;
            // 
            // colRating
            // 
            this.colRating.Caption = "Difficulty";
            this.colRating.FieldName = "Rating";
            this.colRating.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colRating.ImageOptions.SvgImage")));
            this.colRating.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colRating.Name = "colRating";
            this.colRating.Visible = true;
            this.colRating.VisibleIndex = 5;
            this.colRating.Width = 48;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.pnlScenarios);
            this.pnlTop.Controls.Add(this.splitterControl1);
            this.pnlTop.Controls.Add(this.pnlRoute);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1022, 354);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlScenarios
            // 
            this.pnlScenarios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScenarios.Controls.Add(this.btnPrintScenario);
            this.pnlScenarios.Controls.Add(this.btnScenarioSearch);
            this.pnlScenarios.Controls.Add(this.lblCompressed);
            this.pnlScenarios.Controls.Add(this.gridControlScenarios);
            this.pnlScenarios.Controls.Add(this.panelControl1);
            this.pnlScenarios.Controls.Add(this.lblScenarios);
            this.pnlScenarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScenarios.Location = new System.Drawing.Point(456, 0);
            this.pnlScenarios.Name = "pnlScenarios";
            this.pnlScenarios.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.pnlScenarios.Size = new System.Drawing.Size(566, 354);
            this.pnlScenarios.TabIndex = 3;
            // 
            // btnPrintScenario
            // 
            this.btnPrintScenario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintScenario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintScenario.Location = new System.Drawing.Point(510, 4);
            this.btnPrintScenario.Name = "btnPrintScenario";
            this.btnPrintScenario.Size = new System.Drawing.Size(18, 18);
            this.btnPrintScenario.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnPrintScenario.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintScenario.SvgImage")));
            this.btnPrintScenario.TabIndex = 6;
            this.btnPrintScenario.Text = "svgImageBox1";
            this.btnPrintScenario.Click += new System.EventHandler(this.btnPrintScenario_Click);
            // 
            // btnScenarioSearch
            // 
            this.btnScenarioSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScenarioSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScenarioSearch.Location = new System.Drawing.Point(538, 2);
            this.btnScenarioSearch.Name = "btnScenarioSearch";
            this.btnScenarioSearch.Size = new System.Drawing.Size(22, 22);
            this.btnScenarioSearch.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnScenarioSearch.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnScenarioSearch.SvgImage")));
            this.btnScenarioSearch.TabIndex = 4;
            this.btnScenarioSearch.Text = "svgImageBox1";
            this.btnScenarioSearch.Click += new System.EventHandler(this.btnScenarioSearch_Click);
            // 
            // lblCompressed
            // 
            this.lblCompressed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressed.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblCompressed.Appearance.ForeColor = System.Drawing.Color.FromArgb(31, 111, 224);
            this.lblCompressed.Appearance.Options.UseFont = true;
            this.lblCompressed.Appearance.Options.UseForeColor = true;
            this.lblCompressed.Location = new System.Drawing.Point(358, 6);
            this.lblCompressed.Name = "lblCompressed";
            this.lblCompressed.Size = new System.Drawing.Size(144, 13);
            this.lblCompressed.TabIndex = 3;
            this.lblCompressed.Text = "Compressed route, no images";
            this.lblCompressed.Visible = false;
            // 
            // gridControlScenarios
            // 
            this.gridControlScenarios.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridControlScenarios.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControlScenarios.Location = new System.Drawing.Point(0, 25);
            this.gridControlScenarios.MainView = this.gvScenarios;
            this.gridControlScenarios.Name = "gridControlScenarios";
            this.gridControlScenarios.Size = new System.Drawing.Size(566, 222);
            this.gridControlScenarios.TabIndex = 1;
            this.gridControlScenarios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvScenarios});
            // 
            // gvScenarios
            // 
            this.gvScenarios.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.gvScenarios.Appearance.GroupRow.Options.UseFont = true;
            this.gvScenarios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.gridColumn4,
            this.gridColumn5,
            this.colStartTime,
            this.colDuration,
            this.colType,
            this.colRating});
            gridFormatRule1.Column = this.colDuration;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleDataBar1.PredefinedName = "Blue Gradient";
            gridFormatRule1.Rule = formatConditionRuleDataBar1;
            gridFormatRule2.Column = this.colRating;
            gridFormatRule2.Name = "Format1";
            formatConditionRule3ColorScale1.PredefinedName = "Green, Yellow, Red";
            gridFormatRule2.Rule = formatConditionRule3ColorScale1;
            this.gvScenarios.FormatRules.Add(gridFormatRule1);
            this.gvScenarios.FormatRules.Add(gridFormatRule2);
            this.gvScenarios.GridControl = this.gridControlScenarios;
            this.gvScenarios.Name = "gvScenarios";
            this.gvScenarios.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvScenarios.OptionsBehavior.Editable = false;
            this.gvScenarios.OptionsBehavior.ReadOnly = true;
            this.gvScenarios.OptionsMenu.ShowConditionalFormattingItem = true;
            this.gvScenarios.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Standard;
            this.gvScenarios.OptionsView.ShowDetailButtons = false;
            this.gvScenarios.OptionsView.ShowGroupPanel = false;
            this.gvScenarios.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvScenarios_SelectionChanged);
            this.gvScenarios.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvScenarios_CustomColumnDisplayText);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 205;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Loco";
            this.gridColumn4.FieldName = "Loco";
            this.gridColumn4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn4.ImageOptions.SvgImage")));
            this.gridColumn4.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 93;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Start";
            this.gridColumn5.FieldName = "StartLocation";
            this.gridColumn5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn5.ImageOptions.SvgImage")));
            this.gridColumn5.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 81;
            // 
            // colStartTime
            // 
            this.colStartTime.Caption = "Depart";
            this.colStartTime.FieldName = "StartTime";
            this.colStartTime.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("colStartTime.ImageOptions.SvgImage")));
            this.colStartTime.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.Visible = true;
            this.colStartTime.VisibleIndex = 3;
            this.colStartTime.Width = 62;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "ScenarioKind";
            this.colType.Name = "colType";
            this.colType.Width = 83;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.picLoco);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 247);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(5);
            this.panelControl1.Size = new System.Drawing.Size(566, 107);
            this.panelControl1.TabIndex = 3;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.memoDescription);
            this.panelControl2.Controls.Add(this.lblScenarioName);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(189, 5);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.panelControl2.Size = new System.Drawing.Size(372, 97);
            this.panelControl2.TabIndex = 7;
            // 
            // memoDescription
            // 
            this.memoDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoDescription.Location = new System.Drawing.Point(5, 19);
            this.memoDescription.Name = "memoDescription";
            this.memoDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoDescription.Properties.ReadOnly = true;
            this.memoDescription.Size = new System.Drawing.Size(362, 73);
            this.memoDescription.TabIndex = 6;
            // 
            // lblScenarioName
            // 
            this.lblScenarioName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblScenarioName.Appearance.Options.UseFont = true;
            this.lblScenarioName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblScenarioName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblScenarioName.Location = new System.Drawing.Point(5, 0);
            this.lblScenarioName.Name = "lblScenarioName";
            this.lblScenarioName.Size = new System.Drawing.Size(362, 19);
            this.lblScenarioName.TabIndex = 3;
            this.lblScenarioName.Text = "Selected scenario";
            // 
            // picLoco
            // 
            this.picLoco.Dock = System.Windows.Forms.DockStyle.Left;
            this.picLoco.Location = new System.Drawing.Point(5, 5);
            this.picLoco.Name = "picLoco";
            this.picLoco.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLoco.Properties.ReadOnly = true;
            this.picLoco.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLoco.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picLoco.Size = new System.Drawing.Size(184, 97);
            this.picLoco.TabIndex = 5;
            // 
            // lblScenarios
            // 
            this.lblScenarios.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblScenarios.Appearance.Options.UseFont = true;
            this.lblScenarios.Location = new System.Drawing.Point(3, 6);
            this.lblScenarios.Name = "lblScenarios";
            this.lblScenarios.Size = new System.Drawing.Size(58, 13);
            this.lblScenarios.TabIndex = 2;
            this.lblScenarios.Text = "Scenario's";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(446, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(10, 354);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            // 
            // pnlRoute
            // 
            this.pnlRoute.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRoute.Controls.Add(this.btnPrintRoutes);
            this.pnlRoute.Controls.Add(this.progressBarControl);
            this.pnlRoute.Controls.Add(this.btnToggleRouteSearch);
            this.pnlRoute.Controls.Add(this.lblRoute);
            this.pnlRoute.Controls.Add(this.gridControlRoute);
            this.pnlRoute.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRoute.Location = new System.Drawing.Point(0, 0);
            this.pnlRoute.Name = "pnlRoute";
            this.pnlRoute.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.pnlRoute.Size = new System.Drawing.Size(446, 354);
            this.pnlRoute.TabIndex = 1;
            // 
            // btnPrintRoutes
            // 
            this.btnPrintRoutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintRoutes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintRoutes.Location = new System.Drawing.Point(389, 4);
            this.btnPrintRoutes.Name = "btnPrintRoutes";
            this.btnPrintRoutes.Size = new System.Drawing.Size(18, 18);
            this.btnPrintRoutes.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnPrintRoutes.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintRoutes.SvgImage")));
            this.btnPrintRoutes.TabIndex = 5;
            this.btnPrintRoutes.Text = "svgImageBox1";
            this.btnPrintRoutes.Click += new System.EventHandler(this.btnPrintRoutes_Click);
            // 
            // progressBarControl
            // 
            this.progressBarControl.Location = new System.Drawing.Point(93, 4);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Properties.ShowTitle = true;
            this.progressBarControl.Size = new System.Drawing.Size(290, 18);
            this.progressBarControl.TabIndex = 4;
            // 
            // btnToggleRouteSearch
            // 
            this.btnToggleRouteSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToggleRouteSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToggleRouteSearch.Location = new System.Drawing.Point(417, 2);
            this.btnToggleRouteSearch.Name = "btnToggleRouteSearch";
            this.btnToggleRouteSearch.Size = new System.Drawing.Size(22, 22);
            this.btnToggleRouteSearch.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnToggleRouteSearch.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnToggleRouteSearch.SvgImage")));
            this.btnToggleRouteSearch.TabIndex = 3;
            this.btnToggleRouteSearch.Text = "svgImageBox1";
            this.btnToggleRouteSearch.Click += new System.EventHandler(this.btnToggleRouteSearch_Click);
            // 
            // lblRoute
            // 
            this.lblRoute.Location = new System.Drawing.Point(3, 6);
            this.lblRoute.Name = "lblRoute";
            this.lblRoute.Size = new System.Drawing.Size(77, 13);
            this.lblRoute.TabIndex = 2;
            this.lblRoute.Text = "Scanning routes";
            // 
            // gridControlRoute
            // 
            this.gridControlRoute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRoute.Location = new System.Drawing.Point(0, 25);
            this.gridControlRoute.MainView = this.gvRoute;
            this.gridControlRoute.Name = "gridControlRoute";
            this.gridControlRoute.Size = new System.Drawing.Size(446, 329);
            this.gridControlRoute.TabIndex = 1;
            this.gridControlRoute.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRoute});
            this.gridControlRoute.Click += new System.EventHandler(this.gridControlRoute_Click);
            // 
            // gvRoute
            // 
            this.gvRoute.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvRoute.GridControl = this.gridControlRoute;
            this.gvRoute.Name = "gvRoute";
            this.gvRoute.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvRoute.OptionsBehavior.Editable = false;
            this.gvRoute.OptionsBehavior.ReadOnly = true;
            this.gvRoute.OptionsDetail.EnableMasterViewMode = false;
            this.gvRoute.OptionsMenu.ShowFooterItem = true;
            this.gvRoute.OptionsView.RowAutoHeight = true;
            this.gvRoute.OptionsView.ShowGroupPanel = false;
            this.gvRoute.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gvRoute_FocusedRowObjectChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = " ";
            this.gridColumn1.FieldName = "Image";
            this.gridColumn1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn1.ImageOptions.SvgImage")));
            this.gridColumn1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 140;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gridColumn2.AppearanceCell.Options.UseFont = true;
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gridColumn2.Caption = "Route";
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 239;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.pnlTimetable);
            this.pnlBottom.Controls.Add(this.pnlServiceMode);
            this.pnlBottom.Controls.Add(this.pnlMenuBottom);
            this.pnlBottom.Controls.Add(this.pnlMenu);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 364);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1022, 259);
            this.pnlBottom.TabIndex = 1;
            // 
            // pnlTimetable
            // 
            this.pnlTimetable.Controls.Add(this.panelControl4);
            this.pnlTimetable.Controls.Add(this.splPlayerDrivers);
            this.pnlTimetable.Controls.Add(this.pnlPlayerDrivers);
            this.pnlTimetable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimetable.Location = new System.Drawing.Point(0, 36);
            this.pnlTimetable.Name = "pnlTimetable";
            this.pnlTimetable.Size = new System.Drawing.Size(1022, 132);
            this.pnlTimetable.TabIndex = 1;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.gridControlTimetable);
            this.panelControl4.Controls.Add(this.panelControl5);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(277, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(743, 128);
            this.panelControl4.TabIndex = 10;
            // 
            // gridControlTimetable
            // 
            this.gridControlTimetable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTimetable.Location = new System.Drawing.Point(0, 21);
            this.gridControlTimetable.MainView = this.gvTimetable;
            this.gridControlTimetable.Name = "gridControlTimetable";
            this.gridControlTimetable.Size = new System.Drawing.Size(743, 107);
            this.gridControlTimetable.TabIndex = 7;
            this.gridControlTimetable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTimetable});
            // 
            // gvTimetable
            // 
            this.gvTimetable.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gcPlatform,
            this.gcAction});
            this.gvTimetable.GridControl = this.gridControlTimetable;
            this.gvTimetable.Name = "gvTimetable";
            this.gvTimetable.NewItemRowText = "New row";
            this.gvTimetable.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvTimetable.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvTimetable.OptionsCustomization.AllowColumnMoving = false;
            this.gvTimetable.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvTimetable.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Destination";
            this.gridColumn9.FieldName = "Destination";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 229;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Arrival";
            this.gridColumn10.FieldName = "Arrival";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn10.Width = 107;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Departure";
            this.gridColumn11.FieldName = "Departure";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            this.gridColumn11.Width = 113;
            // 
            // gcPlatform
            // 
            this.gcPlatform.Caption = "Platform";
            this.gcPlatform.FieldName = "Platform";
            this.gcPlatform.Name = "gcPlatform";
            this.gcPlatform.Visible = true;
            this.gcPlatform.VisibleIndex = 3;
            this.gcPlatform.Width = 109;
            // 
            // gcAction
            // 
            this.gcAction.Caption = "Operation";
            this.gcAction.FieldName = "Operation";
            this.gcAction.Name = "gcAction";
            this.gcAction.Visible = true;
            this.gcAction.VisibleIndex = 4;
            this.gcAction.Width = 127;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.lblTimetableHeader);
            this.panelControl5.Controls.Add(this.lblConvertToPassenger);
            this.panelControl5.Controls.Add(this.lblServiceType);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(743, 21);
            this.panelControl5.TabIndex = 11;
            // 
            // lblTimetableHeader
            // 
            this.lblTimetableHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTimetableHeader.Appearance.Options.UseFont = true;
            this.lblTimetableHeader.Location = new System.Drawing.Point(3, 5);
            this.lblTimetableHeader.Name = "lblTimetableHeader";
            this.lblTimetableHeader.Size = new System.Drawing.Size(66, 13);
            this.lblTimetableHeader.TabIndex = 10;
            this.lblTimetableHeader.Text = "Timetable : ";
            // 
            // lblConvertToPassenger
            // 
            this.lblConvertToPassenger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConvertToPassenger.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConvertToPassenger.Appearance.ForeColor = System.Drawing.Color.FromArgb(31, 111, 224);
            this.lblConvertToPassenger.Appearance.Options.UseFont = true;
            this.lblConvertToPassenger.Appearance.Options.UseForeColor = true;
            this.lblConvertToPassenger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConvertToPassenger.Location = new System.Drawing.Point(424, 4);
            this.lblConvertToPassenger.Name = "lblConvertToPassenger";
            this.lblConvertToPassenger.Size = new System.Drawing.Size(189, 13);
            this.lblConvertToPassenger.TabIndex = 8;
            this.lblConvertToPassenger.Text = "Convert to passenger service timetable";
            this.lblConvertToPassenger.ToolTip = "Try to extract platform information from destination into platform";
            this.lblConvertToPassenger.Visible = false;
            this.lblConvertToPassenger.Click += new System.EventHandler(this.lblConvertToPassenger_Click);
            // 
            // lblServiceType
            // 
            this.lblServiceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServiceType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblServiceType.Appearance.Options.UseFont = true;
            this.lblServiceType.Appearance.Options.UseTextOptions = true;
            this.lblServiceType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblServiceType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServiceType.Location = new System.Drawing.Point(368, 3);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(365, 14);
            this.lblServiceType.TabIndex = 5;
            this.lblServiceType.Text = "Passenger Service";
            // 
            // splPlayerDrivers
            // 
            this.splPlayerDrivers.Location = new System.Drawing.Point(267, 2);
            this.splPlayerDrivers.Name = "splPlayerDrivers";
            this.splPlayerDrivers.Size = new System.Drawing.Size(10, 128);
            this.splPlayerDrivers.TabIndex = 9;
            this.splPlayerDrivers.TabStop = false;
            this.splPlayerDrivers.Visible = false;
            // 
            // pnlPlayerDrivers
            // 
            this.pnlPlayerDrivers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPlayerDrivers.Controls.Add(this.lbPlayerDrivers);
            this.pnlPlayerDrivers.Controls.Add(this.labelControl4);
            this.pnlPlayerDrivers.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPlayerDrivers.Location = new System.Drawing.Point(2, 2);
            this.pnlPlayerDrivers.Name = "pnlPlayerDrivers";
            this.pnlPlayerDrivers.Size = new System.Drawing.Size(265, 128);
            this.pnlPlayerDrivers.TabIndex = 8;
            this.pnlPlayerDrivers.Visible = false;
            // 
            // lbPlayerDrivers
            // 
            this.lbPlayerDrivers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPlayerDrivers.Location = new System.Drawing.Point(0, 21);
            this.lbPlayerDrivers.Name = "lbPlayerDrivers";
            this.lbPlayerDrivers.Size = new System.Drawing.Size(265, 107);
            this.lbPlayerDrivers.TabIndex = 9;
            this.lbPlayerDrivers.SelectedIndexChanged += new System.EventHandler(this.LbPlayerDrivers_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl4.Location = new System.Drawing.Point(0, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl4.Size = new System.Drawing.Size(111, 21);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Available Services";
            // 
            // pnlServiceMode
            // 
            this.pnlServiceMode.Controls.Add(this.labelControl1);
            this.pnlServiceMode.Controls.Add(this.pictureEdit1);
            this.pnlServiceMode.Controls.Add(this.lblOpenFolder);
            this.pnlServiceMode.Controls.Add(this.chkChangeStartTime);
            this.pnlServiceMode.Controls.Add(this.lblChangeWarning);
            this.pnlServiceMode.Controls.Add(this.lblChangeWarningInfo);
            this.pnlServiceMode.Controls.Add(this.lblServiceModeTitle);
            this.pnlServiceMode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlServiceMode.Location = new System.Drawing.Point(0, 168);
            this.pnlServiceMode.Name = "pnlServiceMode";
            this.pnlServiceMode.Size = new System.Drawing.Size(1022, 44);
            this.pnlServiceMode.TabIndex = 3;
            this.pnlServiceMode.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(63, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(564, 13);
            this.labelControl1.TabIndex = 26;
            this.labelControl1.Text = "Share this scenario with your friends and drive each one of the services and see each other on the Radar and in TSC!";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
            this.pictureEdit1.Enabled = false;
            this.pictureEdit1.Location = new System.Drawing.Point(14, 6);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(37, 33);
            this.pictureEdit1.TabIndex = 25;
            // 
            // lblOpenFolder
            // 
            this.lblOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpenFolder.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblOpenFolder.Appearance.ForeColor = System.Drawing.Color.FromArgb(31, 111, 224);
            this.lblOpenFolder.Appearance.Options.UseFont = true;
            this.lblOpenFolder.Appearance.Options.UseForeColor = true;
            this.lblOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFolder.Location = new System.Drawing.Point(907, 25);
            this.lblOpenFolder.Name = "lblOpenFolder";
            this.lblOpenFolder.Size = new System.Drawing.Size(103, 13);
            this.lblOpenFolder.TabIndex = 24;
            this.lblOpenFolder.Text = "Open Scenario Folder";
            this.lblOpenFolder.ToolTip = "Open the Scenario Folder";
            this.lblOpenFolder.Click += new System.EventHandler(this.lblOpenFolder_Click);
            // 
            // chkChangeStartTime
            // 
            this.chkChangeStartTime.Location = new System.Drawing.Point(645, 19);
            this.chkChangeStartTime.Name = "chkChangeStartTime";
            this.chkChangeStartTime.Properties.Caption = "Match Start Time with Service (-1 min) [DOES NOT WORK]";
            this.chkChangeStartTime.Size = new System.Drawing.Size(71, 20);
            this.chkChangeStartTime.TabIndex = 23;
            this.chkChangeStartTime.Visible = false;
            // 
            // lblChangeWarning
            // 
            this.lblChangeWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChangeWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblChangeWarning.Appearance.Options.UseForeColor = true;
            this.lblChangeWarning.Location = new System.Drawing.Point(685, 6);
            this.lblChangeWarning.Name = "lblChangeWarning";
            this.lblChangeWarning.Size = new System.Drawing.Size(274, 13);
            this.lblChangeWarning.TabIndex = 13;
            this.lblChangeWarning.Text = "Switching the Player Train. Scenario files will be changed!";
            // 
            // lblChangeWarningInfo
            // 
            this.lblChangeWarningInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChangeWarningInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblChangeWarningInfo.Appearance.ForeColor = System.Drawing.Color.FromArgb(31, 111, 224);
            this.lblChangeWarningInfo.Appearance.Options.UseFont = true;
            this.lblChangeWarningInfo.Appearance.Options.UseForeColor = true;
            this.lblChangeWarningInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChangeWarningInfo.Location = new System.Drawing.Point(965, 6);
            this.lblChangeWarningInfo.Name = "lblChangeWarningInfo";
            this.lblChangeWarningInfo.Size = new System.Drawing.Size(45, 13);
            this.lblChangeWarningInfo.TabIndex = 14;
            this.lblChangeWarningInfo.Text = "More info";
            this.lblChangeWarningInfo.ToolTip = "More info on changing the player train in a scenario";
            this.lblChangeWarningInfo.Click += new System.EventHandler(this.lblChangeWarningInfo_Click);
            // 
            // lblServiceModeTitle
            // 
            this.lblServiceModeTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblServiceModeTitle.Appearance.Options.UseFont = true;
            this.lblServiceModeTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServiceModeTitle.Location = new System.Drawing.Point(63, 6);
            this.lblServiceModeTitle.Name = "lblServiceModeTitle";
            this.lblServiceModeTitle.Size = new System.Drawing.Size(603, 13);
            this.lblServiceModeTitle.TabIndex = 20;
            this.lblServiceModeTitle.Text = "Multiplayer Service Mode";
            // 
            // pnlMenuBottom
            // 
            this.pnlMenuBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMenuBottom.Controls.Add(this.btnOpenTimetable);
            this.pnlMenuBottom.Controls.Add(this.btnSaveTimetable);
            this.pnlMenuBottom.Controls.Add(this.btnPrint);
            this.pnlMenuBottom.Controls.Add(this.btnCancel);
            this.pnlMenuBottom.Controls.Add(this.btnOK);
            this.pnlMenuBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMenuBottom.Location = new System.Drawing.Point(0, 212);
            this.pnlMenuBottom.Name = "pnlMenuBottom";
            this.pnlMenuBottom.Size = new System.Drawing.Size(1022, 47);
            this.pnlMenuBottom.TabIndex = 2;
            // 
            // btnOpenTimetable
            // 
            this.btnOpenTimetable.Enabled = false;
            this.btnOpenTimetable.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOpenTimetable.ImageOptions.SvgImage")));
            this.btnOpenTimetable.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnOpenTimetable.Location = new System.Drawing.Point(296, 12);
            this.btnOpenTimetable.Name = "btnOpenTimetable";
            this.btnOpenTimetable.Size = new System.Drawing.Size(140, 23);
            this.btnOpenTimetable.TabIndex = 13;
            this.btnOpenTimetable.Text = "Use updated Timetable";
            this.btnOpenTimetable.ToolTip = "Use an updated timetable for this service";
            this.btnOpenTimetable.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnSaveTimetable
            // 
            this.btnSaveTimetable.Enabled = false;
            this.btnSaveTimetable.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveTimetable.ImageOptions.Image")));
            this.btnSaveTimetable.Location = new System.Drawing.Point(137, 12);
            this.btnSaveTimetable.Name = "btnSaveTimetable";
            this.btnSaveTimetable.Size = new System.Drawing.Size(140, 23);
            this.btnSaveTimetable.TabIndex = 12;
            this.btnSaveTimetable.Text = "Save Timetable";
            this.btnSaveTimetable.Click += new System.EventHandler(this.btnSaveTimetable_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(12, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(108, 23);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "Print Timetable";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(827, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(928, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlMenu
            // 
            this.pnlMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMenu.Controls.Add(this.labelControl2);
            this.pnlMenu.Controls.Add(this.lblActualTimetable);
            this.pnlMenu.Controls.Add(this.simpleButton1);
            this.pnlMenu.Controls.Add(this.txtService);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(1022, 36);
            this.pnlMenu.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(780, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(0, 13);
            this.labelControl2.TabIndex = 4;
            // 
            // lblActualTimetable
            // 
            this.lblActualTimetable.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualTimetable.Appearance.Options.UseFont = true;
            this.lblActualTimetable.Location = new System.Drawing.Point(171, 6);
            this.lblActualTimetable.Name = "lblActualTimetable";
            this.lblActualTimetable.Size = new System.Drawing.Size(332, 22);
            this.lblActualTimetable.TabIndex = 3;
            this.lblActualTimetable.Text = "Select a scenario and retreive timetable";
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(12, 7);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(135, 23);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "Retrieve Timetable";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // txtService
            // 
            this.txtService.EditValue = "";
            this.txtService.Location = new System.Drawing.Point(854, 9);
            this.txtService.Name = "txtService";
            this.txtService.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtService.Properties.MaxLength = 15;
            this.txtService.Properties.NullValuePrompt = "Enter Service Name for Tag";
            this.txtService.Size = new System.Drawing.Size(156, 20);
            this.txtService.TabIndex = 5;
            this.txtService.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtService_ButtonClick);
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl2.Location = new System.Drawing.Point(0, 354);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(1022, 10);
            this.splitterControl2.TabIndex = 2;
            this.splitterControl2.TabStop = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "ttt";
            this.saveFileDialog.Filter = "ThirdRails TimeTable files|*.ttt";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "ttt";
            this.openFileDialog.Filter = "ThirdRails TimeTable files|*.ttt";
            // 
            // TSScenarioCatalogForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1022, 623);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.splitterControl2);
            this.Controls.Add(this.pnlBottom);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TSScenarioCatalogForm.IconOptions.Icon")));
            this.Name = "TSScenarioCatalogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Train Simulator Scenario Catalog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TSScenarioCatalogForm_FormClosing);
            this.Load += new System.EventHandler(this.TSScenarioCatalogForm_Load);
            this.Shown += new System.EventHandler(this.TSScenarioCatalogForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScenarios)).EndInit();
            this.pnlScenarios.ResumeLayout(false);
            this.pnlScenarios.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintScenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScenarioSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlScenarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScenarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRoute)).EndInit();
            this.pnlRoute.ResumeLayout(false);
            this.pnlRoute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintRoutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToggleRouteSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRoute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRoute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTimetable)).EndInit();
            this.pnlTimetable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTimetable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimetable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerDrivers)).EndInit();
            this.pnlPlayerDrivers.ResumeLayout(false);
            this.pnlPlayerDrivers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbPlayerDrivers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServiceMode)).EndInit();
            this.pnlServiceMode.ResumeLayout(false);
            this.pnlServiceMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChangeStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMenuBottom)).EndInit();
            this.pnlMenuBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMenu)).EndInit();
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtService.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.PanelControl pnlScenarios;
        private DevExpress.XtraEditors.LabelControl lblScenarios;
        private DevExpress.XtraGrid.GridControl gridControlScenarios;
        private DevExpress.XtraGrid.Views.Grid.GridView gvScenarios;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl pnlRoute;
        private DevExpress.XtraEditors.LabelControl lblRoute;
        private DevExpress.XtraGrid.GridControl gridControlRoute;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRoute;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.PanelControl pnlTimetable;
        private DevExpress.XtraEditors.PanelControl pnlMenuBottom;
        private DevExpress.XtraEditors.PanelControl pnlMenu;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.GridControl gridControlTimetable;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTimetable;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gcPlatform;
        private DevExpress.XtraEditors.LabelControl lblActualTimetable;
        private DevExpress.XtraEditors.SimpleButton btnSaveTimetable;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraGrid.Columns.GridColumn colStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PictureEdit picLoco;
        private DevExpress.XtraEditors.LabelControl lblScenarioName;
        private DevExpress.XtraEditors.MemoEdit memoDescription;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblCompressed;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SvgImageBox btnToggleRouteSearch;
        private DevExpress.XtraEditors.SvgImageBox btnScenarioSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colDuration;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraEditors.SvgImageBox btnPrintRoutes;
        private DevExpress.XtraEditors.SvgImageBox btnPrintScenario;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colRating;
        private DevExpress.XtraGrid.Columns.GridColumn gcAction;
        private DevExpress.XtraEditors.LabelControl lblServiceType;
        private DevExpress.XtraEditors.LabelControl lblConvertToPassenger;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lblTimetableHeader;
        private DevExpress.XtraEditors.SplitterControl splPlayerDrivers;
        private DevExpress.XtraEditors.PanelControl pnlPlayerDrivers;
        private DevExpress.XtraEditors.ListBoxControl lbPlayerDrivers;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblChangeWarning;
        private DevExpress.XtraEditors.LabelControl lblChangeWarningInfo;
        private DevExpress.XtraEditors.PanelControl pnlServiceMode;
        private DevExpress.XtraEditors.LabelControl lblServiceModeTitle;
        private DevExpress.XtraEditors.LabelControl lblOpenFolder;
        private DevExpress.XtraEditors.CheckEdit chkChangeStartTime;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit txtService;
        private DevExpress.XtraEditors.SimpleButton btnOpenTimetable;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
