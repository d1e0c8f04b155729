namespace ThirdRails.UserControls
{
    partial class ThirdRailsControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThirdRailsControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.cboStockInfo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.cboTOC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.cboDestination = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cboOrigin = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cboTrainNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtPersonalName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupTag = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtRollingStock = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnSwitchDestinations = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtTimetable = new DevExpress.XtraEditors.ButtonEdit();
            this.openFileDialogTimeTable = new System.Windows.Forms.OpenFileDialog();
            this.lblRealtimeService = new DevExpress.XtraEditors.LabelControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.btnPopUpUKRealdrive = new DevExpress.XtraBars.BarButtonItem();
            this.btnRealDriveTimetableSeach = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnTSScenario = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnSelectFromRouteX = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateYourWeatherStory = new DevExpress.XtraBars.BarButtonItem();
            this.btnLoadService = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveService = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btn = new DevExpress.XtraBars.BarButtonItem();
            this.txtTagName = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLoading = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cboStockInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTOC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrainNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRollingStock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimetable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cboStockInfo
            // 
            this.cboStockInfo.Location = new System.Drawing.Point(105, 310);
            this.cboStockInfo.Name = "cboStockInfo";
            this.cboStockInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Add text to file", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cboStockInfo.Properties.MaxLength = 50;
            this.cboStockInfo.Size = new System.Drawing.Size(170, 20);
            this.cboStockInfo.TabIndex = 9;
            this.cboStockInfo.Tag = "2";
            this.cboStockInfo.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboLookup_QueryPopUp);
            this.cboStockInfo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboLookupAdd_ButtonClick);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(13, 314);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(47, 13);
            this.labelControl14.TabIndex = 76;
            this.labelControl14.Text = "Stock info";
            // 
            // cboTOC
            // 
            this.cboTOC.Location = new System.Drawing.Point(105, 226);
            this.cboTOC.Name = "cboTOC";
            this.cboTOC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Add text to file", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cboTOC.Properties.MaxLength = 30;
            this.cboTOC.Properties.NullValuePrompt = "Train Operating Company";
            this.cboTOC.Size = new System.Drawing.Size(170, 20);
            this.cboTOC.TabIndex = 7;
            this.cboTOC.Tag = "3";
            this.cboTOC.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboLookup_QueryPopUp);
            this.cboTOC.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboLookupAdd_ButtonClick);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(13, 229);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(21, 13);
            this.labelControl13.TabIndex = 74;
            this.labelControl13.Text = "TOC";
            this.labelControl13.ToolTip = "Train Operation Service";
            // 
            // cboDestination
            // 
            this.cboDestination.Location = new System.Drawing.Point(383, 130);
            this.cboDestination.Name = "cboDestination";
            this.cboDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Add text to file", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cboDestination.Properties.MaxLength = 50;
            this.cboDestination.Size = new System.Drawing.Size(170, 20);
            this.cboDestination.TabIndex = 4;
            this.cboDestination.Tag = "1";
            this.cboDestination.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboLookup_QueryPopUp);
            this.cboDestination.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboLookupAdd_ButtonClick);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(323, 133);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(54, 13);
            this.labelControl12.TabIndex = 71;
            this.labelControl12.Text = "Destination";
            // 
            // cboOrigin
            // 
            this.cboOrigin.Location = new System.Drawing.Point(105, 130);
            this.cboOrigin.Name = "cboOrigin";
            this.cboOrigin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "Add text to file", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cboOrigin.Properties.MaxLength = 50;
            this.cboOrigin.Size = new System.Drawing.Size(170, 20);
            this.cboOrigin.TabIndex = 3;
            this.cboOrigin.Tag = "1";
            this.cboOrigin.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboLookup_QueryPopUp);
            this.cboOrigin.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboLookupAdd_ButtonClick);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(15, 133);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(28, 13);
            this.labelControl11.TabIndex = 68;
            this.labelControl11.Text = "Origin";
            // 
            // cboTrainNumber
            // 
            this.cboTrainNumber.Location = new System.Drawing.Point(105, 200);
            this.cboTrainNumber.Name = "cboTrainNumber";
            this.cboTrainNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "Add text to file", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cboTrainNumber.Properties.MaxLength = 12;
            this.cboTrainNumber.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboLookupAdd_ButtonClick);
            this.cboTrainNumber.Size = new System.Drawing.Size(170, 20);
            this.cboTrainNumber.TabIndex = 6;
            this.cboTrainNumber.Tag = "0";
            this.cboTrainNumber.SelectedIndexChanged += new System.EventHandler(this.cboTrainNumber_SelectedIndexChanged);
            this.cboTrainNumber.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboLookup_QueryPopUp);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(13, 203);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(63, 13);
            this.labelControl10.TabIndex = 66;
            this.labelControl10.Text = "Train number";
            this.labelControl10.Click += new System.EventHandler(this.labelControl10_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(15, 91);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(50, 13);
            this.labelControl4.TabIndex = 61;
            this.labelControl4.Text = "Radar Tag";
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // txtPersonalName
            // 
            this.txtPersonalName.Location = new System.Drawing.Point(384, 88);
            this.txtPersonalName.Name = "txtPersonalName";
            this.txtPersonalName.Properties.MaxLength = 20;
            this.txtPersonalName.Size = new System.Drawing.Size(170, 20);
            this.txtPersonalName.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(323, 91);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(51, 13);
            this.labelControl3.TabIndex = 59;
            this.labelControl3.Text = "Your name";
            // 
            // txtGroupTag
            // 
            this.txtGroupTag.EditValue = "";
            this.txtGroupTag.Location = new System.Drawing.Point(384, 282);
            this.txtGroupTag.Name = "txtGroupTag";
            editorButtonImageOptions6.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions24.Image")));
            this.txtGroupTag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "Create a tag", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtGroupTag.Properties.ReadOnly = true;
            this.txtGroupTag.Size = new System.Drawing.Size(170, 24);
            this.txtGroupTag.TabIndex = 10;
            this.txtGroupTag.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtGroupTag_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 287);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(59, 13);
            this.labelControl5.TabIndex = 78;
            this.labelControl5.Text = "Rolling stock";
            // 
            // txtRollingStock
            // 
            this.txtRollingStock.Location = new System.Drawing.Point(105, 284);
            this.txtRollingStock.Name = "txtRollingStock";
            this.txtRollingStock.Properties.ReadOnly = true;
            this.txtRollingStock.Size = new System.Drawing.Size(170, 20);
            this.txtRollingStock.TabIndex = 8;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(323, 287);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 13);
            this.labelControl16.TabIndex = 83;
            this.labelControl16.Text = "Group tag";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(8, 67);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 13);
            this.labelControl2.TabIndex = 89;
            this.labelControl2.Text = "Service";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(320, 262);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(57, 13);
            this.labelControl9.TabIndex = 90;
            this.labelControl9.Text = "Broadcast";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "service";
            this.saveFileDialog.Filter = "Service file|*.service|All files|*.*";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "service";
            this.openFileDialog.Filter = "ThirdRails Service Files|*.service";
            // 
            // btnSwitchDestinations
            // 
            this.btnSwitchDestinations.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSwitchDestinations.ImageOptions.SvgImage")));
            this.btnSwitchDestinations.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnSwitchDestinations.Location = new System.Drawing.Point(281, 129);
            this.btnSwitchDestinations.Name = "btnSwitchDestinations";
            this.btnSwitchDestinations.Size = new System.Drawing.Size(24, 23);
            this.btnSwitchDestinations.TabIndex = 19;
            this.btnSwitchDestinations.ToolTip = "Switch destinations";
            this.btnSwitchDestinations.Click += new System.EventHandler(this.btnSwitchDestinations_Click);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(13, 177);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(46, 13);
            this.labelControl19.TabIndex = 99;
            this.labelControl19.Text = "Timetable";
            // 
            // txtTimetable
            // 
            this.txtTimetable.Location = new System.Drawing.Point(105, 174);
            this.txtTimetable.Name = "txtTimetable";
            this.txtTimetable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "Load timetable file, or downloaded Whistle Board timetable file", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "Clear timetable", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtTimetable.Size = new System.Drawing.Size(170, 20);
            this.txtTimetable.TabIndex = 5;
            this.txtTimetable.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtTimetable_ButtonClick);
            // 
            // openFileDialogTimeTable
            // 
            this.openFileDialogTimeTable.DefaultExt = "ttt";
            this.openFileDialogTimeTable.Filter = "All Timetable files|*.ttt;*.wtt|Timetable files|*.ttt|Whistle Board downloaded Timetable files|*.wtt|All Timetable Types|*.ttt;*.wtt";
            // 
            // lblRealtimeService
            // 
            this.lblRealtimeService.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblRealtimeService.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblRealtimeService.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblRealtimeService.Appearance.Options.UseBackColor = true;
            this.lblRealtimeService.Appearance.Options.UseFont = true;
            this.lblRealtimeService.Appearance.Options.UseForeColor = true;
            this.lblRealtimeService.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblRealtimeService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRealtimeService.Location = new System.Drawing.Point(8, 37);
            this.lblRealtimeService.Name = "lblRealtimeService";
            this.lblRealtimeService.Padding = new System.Windows.Forms.Padding(3);
            this.lblRealtimeService.Size = new System.Drawing.Size(96, 17);
            this.lblRealtimeService.TabIndex = 105;
            this.lblRealtimeService.Text = "Live service timetable";
            this.lblRealtimeService.ToolTip = "Click to clear service";
            this.lblRealtimeService.Visible = false;
            this.lblRealtimeService.Click += new System.EventHandler(this.lblRealtimeService_Click);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Live service";
            this.barStaticItem1.Id = 4;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // btnPopUpUKRealdrive
            // 
            this.btnPopUpUKRealdrive.Caption = "United Kingdom";
            this.btnPopUpUKRealdrive.Id = 0;
            this.btnPopUpUKRealdrive.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPopUpUKRealdrive.ImageOptions.Image")));
            this.btnPopUpUKRealdrive.Name = "btnPopUpUKRealdrive";
            this.btnPopUpUKRealdrive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPopUpUKRealdrive_ItemClick);
            // 
            // btnRealDriveTimetableSeach
            // 
            this.btnRealDriveTimetableSeach.Caption = "Europe";
            this.btnRealDriveTimetableSeach.Id = 1;
            this.btnRealDriveTimetableSeach.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRealDriveTimetableSeach.ImageOptions.Image")));
            this.btnRealDriveTimetableSeach.Name = "btnRealDriveTimetableSeach";
            this.btnRealDriveTimetableSeach.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRealDriveTimetableSeach_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "Simulator";
            this.barStaticItem2.Id = 5;
            this.barStaticItem2.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem2.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // btnTSScenario
            // 
            this.btnTSScenario.Caption = "TSC Scenario";
            this.btnTSScenario.Id = 2;
            this.btnTSScenario.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTSScenario.ImageOptions.Image")));
            this.btnTSScenario.Name = "btnTSScenario";
            this.btnTSScenario.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTSScenario_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Manual Waypoints";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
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
            this.btnPopUpUKRealdrive,
            this.btnRealDriveTimetableSeach,
            this.btnTSScenario,
            this.barButtonItem1,
            this.barStaticItem1,
            this.barStaticItem2,
            this.btn,
            this.barSubItem1,
            this.btnLoadService,
            this.btnSaveService,
            this.btnSelectFromRouteX,
            this.btnCreateYourWeatherStory});
            this.barManager1.MaxItemId = 12;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelectFromRouteX),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreateYourWeatherStory, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLoadService, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveService)});
            this.bar1.Text = "Custom 2";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Load Service";
            this.barSubItem1.Hint = "Load a service to set up your broadcast context";
            this.barSubItem1.Id = 7;
            this.barSubItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem1.ImageOptions.SvgImage")));
            this.barSubItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPopUpUKRealdrive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRealDriveTimetableSeach),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTSScenario, true)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSelectFromRouteX
            // 
            this.btnSelectFromRouteX.Caption = "Community Service";
            this.btnSelectFromRouteX.Hint = "Load a timetable by selecting a service from RouteX";
            this.btnSelectFromRouteX.Id = 10;
            this.btnSelectFromRouteX.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSelectFromRouteX.ImageOptions.SvgImage")));
            this.btnSelectFromRouteX.Name = "btnSelectFromRouteX";
            this.btnSelectFromRouteX.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSelectFromRouteX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectFromRouteX_ItemClick);
            // 
            // btnCreateYourWeatherStory
            // 
            this.btnCreateYourWeatherStory.Caption = "Choose Your Weather Story";
            this.btnCreateYourWeatherStory.Hint = "Choose a Weather Story preset for your journey or create one";
            this.btnCreateYourWeatherStory.Id = 11;
            this.btnCreateYourWeatherStory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCreateYourWeatherStory.ImageOptions.SvgImage")));
            this.btnCreateYourWeatherStory.Name = "btnCreateYourWeatherStory";
            this.btnCreateYourWeatherStory.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnCreateYourWeatherStory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateYourWeatherStory_ItemClick);
            // 
            // btnLoadService
            // 
            this.btnLoadService.Caption = "Load";
            this.btnLoadService.Hint = "Load broadcast context from a service file";
            this.btnLoadService.Id = 8;
            this.btnLoadService.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLoadService.ImageOptions.SvgImage")));
            this.btnLoadService.Name = "btnLoadService";
            this.btnLoadService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadService_ItemClick);
            // 
            // btnSaveService
            // 
            this.btnSaveService.Caption = "Save";
            this.btnSaveService.Hint = "Save the current broadcast context to a service file";
            this.btnSaveService.Id = 9;
            this.btnSaveService.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSaveService.ImageOptions.SvgImage")));
            this.btnSaveService.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnSaveService.Name = "btnSaveService";
            this.btnSaveService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveService_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(606, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 366);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(606, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 342);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(606, 24);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 342);
            // 
            // btn
            // 
            this.btn.Caption = "barButtonItem2";
            this.btn.Id = 6;
            this.btn.Name = "btn";
            // 
            // txtTagName
            // 
            this.txtTagName.Location = new System.Drawing.Point(105, 88);
            this.txtTagName.Name = "txtTagName";
            toolTipTitleItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Tag Service Composer";
            toolTipItem1.Text = "Create a unified tag for your broadcast based on real world service types.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.txtTagName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtTagName.Properties.MaxLength = 15;
            this.txtTagName.Size = new System.Drawing.Size(170, 20);
            this.txtTagName.TabIndex = 1;
            this.txtTagName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtTagName_ButtonClick);
            this.txtTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(8, 262);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 122;
            this.labelControl1.Text = "Train details";
            // 
            // lblLoading
            // 
            this.lblLoading.Location = new System.Drawing.Point(226, 38);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(49, 13);
            this.lblLoading.TabIndex = 123;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.Visible = false;
            // 
            // ThirdRailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblRealtimeService);
            this.Controls.Add(this.txtTimetable);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.btnSwitchDestinations);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cboOrigin);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.txtRollingStock);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cboStockInfo);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.cboTOC);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.cboDestination);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.cboTrainNumber);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtPersonalName);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtGroupTag);
            this.Controls.Add(this.txtTagName);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ThirdRailsControl";
            this.Size = new System.Drawing.Size(606, 366);
            this.Load += new System.EventHandler(this.ThirdRailsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboStockInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTOC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrainNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRollingStock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimetable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cboStockInfo;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ComboBoxEdit cboTOC;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit cboDestination;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrigin;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit cboTrainNumber;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtPersonalName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit txtGroupTag;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtRollingStock;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.SimpleButton btnSwitchDestinations;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.ButtonEdit txtTimetable;
        private System.Windows.Forms.OpenFileDialog openFileDialogTimeTable;
        private DevExpress.XtraEditors.LabelControl lblRealtimeService;
        private DevExpress.XtraBars.BarButtonItem btnPopUpUKRealdrive;
        private DevExpress.XtraBars.BarButtonItem btnRealDriveTimetableSeach;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnTSScenario;
        private DevExpress.XtraEditors.ButtonEdit txtTagName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnLoadService;
        private DevExpress.XtraBars.BarButtonItem btn;
        private DevExpress.XtraBars.BarButtonItem btnSaveService;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblLoading;
        private DevExpress.XtraBars.BarButtonItem btnSelectFromRouteX;
        private DevExpress.XtraBars.BarButtonItem btnCreateYourWeatherStory;
    }
}
