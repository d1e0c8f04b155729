namespace ThirdRails.Usercontrols
{
    partial class AnnouncementControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnouncementControl));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.chkButtonSchedule = new DevExpress.XtraEditors.CheckButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkButtonOthers = new DevExpress.XtraEditors.CheckButton();
            this.chkButtonSecurity = new DevExpress.XtraEditors.CheckButton();
            this.chkButtonDisruption = new DevExpress.XtraEditors.CheckButton();
            this.chkButtonWelcome = new DevExpress.XtraEditors.CheckButton();
            this.lblAnnouncement = new DevExpress.XtraEditors.LabelControl();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnAnnounce = new DevExpress.XtraEditors.SvgImageBox();
            this.txtAdhocAnnouncement = new DevExpress.XtraEditors.ButtonEdit();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            this.gridAnnouncements = new DevExpress.XtraGrid.GridControl();
            this.gvAnnouncements = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSpeak = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gcEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAnnouncement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.btnBackMainHUDpanel = new DevExpress.XtraEditors.SvgImageBox();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.chkAutoHide = new DevExpress.XtraBars.BarCheckItem();
            this.chkMostRecentTop = new DevExpress.XtraBars.BarCheckItem();
            this.btnAddAnnouncement = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAnnounce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdhocAnnouncement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnnouncements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnnouncements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // chkButtonSchedule
            // 
            this.chkButtonSchedule.AllowFocus = false;
            this.chkButtonSchedule.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.chkButtonSchedule.Appearance.Options.UseBackColor = true;
            this.chkButtonSchedule.GroupIndex = 1;
            this.chkButtonSchedule.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.chkButtonSchedule.Location = new System.Drawing.Point(3, 3);
            this.chkButtonSchedule.LookAndFeel.SkinName = "WXI";
            this.chkButtonSchedule.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkButtonSchedule.Name = "chkButtonSchedule";
            this.chkButtonSchedule.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.chkButtonSchedule.Size = new System.Drawing.Size(82, 23);
            this.chkButtonSchedule.TabIndex = 0;
            this.chkButtonSchedule.TabStop = false;
            this.chkButtonSchedule.Text = "Schedule";
            this.chkButtonSchedule.CheckedChanged += new System.EventHandler(this.chkButtonSchedule_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.chkButtonOthers);
            this.panelControl1.Controls.Add(this.chkButtonSecurity);
            this.panelControl1.Controls.Add(this.chkButtonDisruption);
            this.panelControl1.Controls.Add(this.chkButtonWelcome);
            this.panelControl1.Controls.Add(this.chkButtonSchedule);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 24);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(422, 29);
            this.panelControl1.TabIndex = 1;
            // 
            // chkButtonOthers
            // 
            this.chkButtonOthers.AllowFocus = false;
            this.chkButtonOthers.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.chkButtonOthers.Appearance.Options.UseBackColor = true;
            this.chkButtonOthers.GroupIndex = 1;
            this.chkButtonOthers.Location = new System.Drawing.Point(336, 3);
            this.chkButtonOthers.LookAndFeel.SkinName = "WXI";
            this.chkButtonOthers.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkButtonOthers.Name = "chkButtonOthers";
            this.chkButtonOthers.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.chkButtonOthers.Size = new System.Drawing.Size(82, 23);
            this.chkButtonOthers.TabIndex = 4;
            this.chkButtonOthers.TabStop = false;
            this.chkButtonOthers.Text = "Other";
            this.chkButtonOthers.CheckedChanged += new System.EventHandler(this.chkButtonSchedule_CheckedChanged);
            // 
            // chkButtonSecurity
            // 
            this.chkButtonSecurity.AllowFocus = false;
            this.chkButtonSecurity.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.chkButtonSecurity.Appearance.Options.UseBackColor = true;
            this.chkButtonSecurity.GroupIndex = 1;
            this.chkButtonSecurity.Location = new System.Drawing.Point(253, 3);
            this.chkButtonSecurity.LookAndFeel.SkinName = "WXI";
            this.chkButtonSecurity.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkButtonSecurity.Name = "chkButtonSecurity";
            this.chkButtonSecurity.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.chkButtonSecurity.Size = new System.Drawing.Size(82, 23);
            this.chkButtonSecurity.TabIndex = 3;
            this.chkButtonSecurity.TabStop = false;
            this.chkButtonSecurity.Text = "Security";
            this.chkButtonSecurity.CheckedChanged += new System.EventHandler(this.chkButtonSchedule_CheckedChanged);
            // 
            // chkButtonDisruption
            // 
            this.chkButtonDisruption.AllowFocus = false;
            this.chkButtonDisruption.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.chkButtonDisruption.Appearance.Options.UseBackColor = true;
            this.chkButtonDisruption.GroupIndex = 1;
            this.chkButtonDisruption.Location = new System.Drawing.Point(170, 3);
            this.chkButtonDisruption.LookAndFeel.SkinName = "WXI";
            this.chkButtonDisruption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkButtonDisruption.Name = "chkButtonDisruption";
            this.chkButtonDisruption.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.chkButtonDisruption.Size = new System.Drawing.Size(82, 23);
            this.chkButtonDisruption.TabIndex = 2;
            this.chkButtonDisruption.TabStop = false;
            this.chkButtonDisruption.Text = "Disruption";
            this.chkButtonDisruption.CheckedChanged += new System.EventHandler(this.chkButtonSchedule_CheckedChanged);
            // 
            // chkButtonWelcome
            // 
            this.chkButtonWelcome.AllowFocus = false;
            this.chkButtonWelcome.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.chkButtonWelcome.Appearance.Options.UseBackColor = true;
            this.chkButtonWelcome.GroupIndex = 1;
            this.chkButtonWelcome.Location = new System.Drawing.Point(87, 3);
            this.chkButtonWelcome.LookAndFeel.SkinName = "WXI";
            this.chkButtonWelcome.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkButtonWelcome.Name = "chkButtonWelcome";
            this.chkButtonWelcome.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.chkButtonWelcome.Size = new System.Drawing.Size(82, 23);
            this.chkButtonWelcome.TabIndex = 1;
            this.chkButtonWelcome.TabStop = false;
            this.chkButtonWelcome.Text = "Welcome";
            this.chkButtonWelcome.CheckedChanged += new System.EventHandler(this.chkButtonSchedule_CheckedChanged);
            // 
            // lblAnnouncement
            // 
            this.lblAnnouncement.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAnnouncement.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblAnnouncement.Appearance.Options.UseFont = true;
            this.lblAnnouncement.Appearance.Options.UseForeColor = true;
            this.lblAnnouncement.Appearance.Options.UseTextOptions = true;
            this.lblAnnouncement.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblAnnouncement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAnnouncement.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblAnnouncement.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAnnouncement.Location = new System.Drawing.Point(2, 2);
            this.lblAnnouncement.Name = "lblAnnouncement";
            this.lblAnnouncement.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblAnnouncement.Size = new System.Drawing.Size(422, 22);
            this.lblAnnouncement.TabIndex = 24;
            this.lblAnnouncement.Text = "Announcements";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.btnAnnounce);
            this.pnlBottom.Controls.Add(this.txtAdhocAnnouncement);
            this.pnlBottom.Controls.Add(this.svgImageBox1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(2, 161);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(422, 29);
            this.pnlBottom.TabIndex = 25;
            // 
            // btnAnnounce
            // 
            this.btnAnnounce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAnnounce.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnAnnounce.Location = new System.Drawing.Point(397, 5);
            this.btnAnnounce.Name = "btnAnnounce";
            this.btnAnnounce.Size = new System.Drawing.Size(20, 20);
            this.btnAnnounce.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.btnAnnounce.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAnnounce.SvgImage")));
            this.btnAnnounce.TabIndex = 35;
            this.btnAnnounce.Text = "svgImageBox3";
            this.btnAnnounce.ToolTip = "Speak";
            this.btnAnnounce.Click += new System.EventHandler(this.btnAnnounce_Click);
            // 
            // txtAdhocAnnouncement
            // 
            this.txtAdhocAnnouncement.Location = new System.Drawing.Point(30, 3);
            this.txtAdhocAnnouncement.Name = "txtAdhocAnnouncement";
            this.txtAdhocAnnouncement.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtAdhocAnnouncement.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtAdhocAnnouncement.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdhocAnnouncement.Properties.Appearance.Options.UseForeColor = true;
            editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(16, 16);
            this.txtAdhocAnnouncement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Edit announcement in editor", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtAdhocAnnouncement.Properties.NullValuePrompt = "Make a ad-hoc announcement";
            this.txtAdhocAnnouncement.Size = new System.Drawing.Size(361, 24);
            this.txtAdhocAnnouncement.TabIndex = 0;
            this.txtAdhocAnnouncement.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtAdhocAnnouncement_ButtonClick);
            this.txtAdhocAnnouncement.EditValueChanged += new System.EventHandler(this.txtAdhocAnnouncement_EditValueChanged);
            this.txtAdhocAnnouncement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAdhocAnnouncement_KeyDown);
            this.txtAdhocAnnouncement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdhocAnnouncement_KeyPress);
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svgImageBox1.ItemAppearance.Hovered.FillColor = System.Drawing.Color.Gold;
            this.svgImageBox1.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.svgImageBox1.Location = new System.Drawing.Point(5, 5);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(20, 20);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 37;
            this.svgImageBox1.Text = "svgImageBox3";
            this.svgImageBox1.ToolTip = "Play the Gong";
            this.svgImageBox1.Click += new System.EventHandler(this.svgImageBox1_Click);
            // 
            // svgImageBox2
            // 
            this.svgImageBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svgImageBox2.ItemAppearance.Hovered.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(160)))), ((int)(((byte)(236)))));
            this.svgImageBox2.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.svgImageBox2.Location = new System.Drawing.Point(375, 3);
            this.svgImageBox2.Name = "svgImageBox2";
            this.svgImageBox2.Size = new System.Drawing.Size(18, 18);
            this.svgImageBox2.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox2.SvgImage")));
            this.svgImageBox2.TabIndex = 38;
            this.svgImageBox2.Text = "svgImageBox3";
            this.svgImageBox2.ToolTip = "Speak out Service Call from current station";
            this.svgImageBox2.Click += new System.EventHandler(this.svgImageBox2_Click);
            // 
            // gridAnnouncements
            // 
            this.gridAnnouncements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAnnouncements.Font = new System.Drawing.Font("Arial", 8.25F);
            this.gridAnnouncements.Location = new System.Drawing.Point(2, 53);
            this.gridAnnouncements.MainView = this.gvAnnouncements;
            this.gridAnnouncements.Name = "gridAnnouncements";
            this.gridAnnouncements.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridAnnouncements.Size = new System.Drawing.Size(422, 108);
            this.gridAnnouncements.TabIndex = 61;
            this.gridAnnouncements.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAnnouncements});
            // 
            // gvAnnouncements
            // 
            this.gvAnnouncements.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.Transparent;
            this.gvAnnouncements.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.Transparent;
            this.gvAnnouncements.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gvAnnouncements.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvAnnouncements.Appearance.Empty.Options.UseBackColor = true;
            this.gvAnnouncements.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.gvAnnouncements.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvAnnouncements.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gvAnnouncements.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvAnnouncements.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvAnnouncements.Appearance.GroupFooter.ForeColor = System.Drawing.Color.White;
            this.gvAnnouncements.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gvAnnouncements.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gvAnnouncements.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvAnnouncements.Appearance.Preview.Options.UseBackColor = true;
            this.gvAnnouncements.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvAnnouncements.Appearance.Row.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvAnnouncements.Appearance.Row.Font = new System.Drawing.Font("Arial", 8.25F);
            this.gvAnnouncements.Appearance.Row.ForeColor = System.Drawing.Color.White;
            this.gvAnnouncements.Appearance.Row.Options.UseBackColor = true;
            this.gvAnnouncements.Appearance.Row.Options.UseFont = true;
            this.gvAnnouncements.Appearance.Row.Options.UseForeColor = true;
            this.gvAnnouncements.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvAnnouncements.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSpeak,
            this.gcEdit,
            this.gcAnnouncement,
            this.gridColumn1});
            this.gvAnnouncements.GridControl = this.gridAnnouncements;
            this.gvAnnouncements.Name = "gvAnnouncements";
            this.gvAnnouncements.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvAnnouncements.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvAnnouncements.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvAnnouncements.OptionsBehavior.Editable = false;
            this.gvAnnouncements.OptionsBehavior.ReadOnly = true;
            this.gvAnnouncements.OptionsPrint.RtfPageHeader = resources.GetString("gvAnnouncements.OptionsPrint.RtfPageHeader");
            this.gvAnnouncements.OptionsPrint.RtfReportFooter = resources.GetString("gvAnnouncements.OptionsPrint.RtfReportFooter");
            this.gvAnnouncements.OptionsPrint.RtfReportHeader = resources.GetString("gvAnnouncements.OptionsPrint.RtfReportHeader");
            this.gvAnnouncements.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAnnouncements.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvAnnouncements.OptionsView.ShowColumnHeaders = false;
            this.gvAnnouncements.OptionsView.ShowGroupPanel = false;
            this.gvAnnouncements.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvAnnouncements.OptionsView.ShowIndicator = false;
            this.gvAnnouncements.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvAnnouncements.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            this.gvAnnouncements.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gvAnnouncements.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvAnnouncements_CustomUnboundColumnData);
            this.gvAnnouncements.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvAnnouncements_MouseDown);
            this.gvAnnouncements.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvAnnouncements_MouseMove);
            // 
            // gcSpeak
            // 
            this.gcSpeak.Caption = "Destination";
            this.gcSpeak.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gcSpeak.FieldName = "Speak";
            this.gcSpeak.MaxWidth = 30;
            this.gcSpeak.MinWidth = 30;
            this.gcSpeak.Name = "gcSpeak";
            this.gcSpeak.OptionsColumn.AllowEdit = false;
            this.gcSpeak.OptionsColumn.AllowFocus = false;
            this.gcSpeak.UnboundDataType = typeof(object);
            this.gcSpeak.Visible = true;
            this.gcSpeak.VisibleIndex = 0;
            this.gcSpeak.Width = 30;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.InitialImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gcEdit
            // 
            this.gcEdit.Caption = "gridColumn1";
            this.gcEdit.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gcEdit.FieldName = "Edit";
            this.gcEdit.MaxWidth = 30;
            this.gcEdit.MinWidth = 30;
            this.gcEdit.Name = "gcEdit";
            this.gcEdit.OptionsColumn.AllowFocus = false;
            this.gcEdit.UnboundDataType = typeof(object);
            this.gcEdit.Visible = true;
            this.gcEdit.VisibleIndex = 1;
            this.gcEdit.Width = 30;
            // 
            // gcAnnouncement
            // 
            this.gcAnnouncement.FieldName = "Text";
            this.gcAnnouncement.Name = "gcAnnouncement";
            this.gcAnnouncement.Visible = true;
            this.gcAnnouncement.VisibleIndex = 2;
            this.gcAnnouncement.Width = 83;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "LastSpoken";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("microphone-svgrepo-com (1)", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.microphone-svgrepo-com (1)"))));
            this.svgImageCollection1.Add("edit-svgrepo-com (1)", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.edit-svgrepo-com (1)"))));
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 3000;
            // 
            // btnBackMainHUDpanel
            // 
            this.btnBackMainHUDpanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackMainHUDpanel.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnBackMainHUDpanel.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnBackMainHUDpanel.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnBackMainHUDpanel.Location = new System.Drawing.Point(399, 3);
            this.btnBackMainHUDpanel.Name = "btnBackMainHUDpanel";
            this.btnBackMainHUDpanel.Size = new System.Drawing.Size(18, 18);
            this.btnBackMainHUDpanel.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnBackMainHUDpanel.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBackMainHUDpanel.SvgImage")));
            this.btnBackMainHUDpanel.TabIndex = 64;
            this.btnBackMainHUDpanel.ToolTip = "More options...";
            this.btnBackMainHUDpanel.ToolTipController = this.toolTipController1;
            this.btnBackMainHUDpanel.Click += new System.EventHandler(this.btnBackMainHUDpanel_Click);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkAutoHide),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkMostRecentTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddAnnouncement, true)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // chkAutoHide
            // 
            this.chkAutoHide.BindableChecked = true;
            this.chkAutoHide.Caption = "Auto Hide";
            this.chkAutoHide.Checked = true;
            this.chkAutoHide.Id = 0;
            this.chkAutoHide.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkAutoHide.ImageOptions.SvgImage")));
            this.chkAutoHide.Name = "chkAutoHide";
            this.chkAutoHide.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAutoHide_CheckedChanged);
            // 
            // chkMostRecentTop
            // 
            this.chkMostRecentTop.BindableChecked = true;
            this.chkMostRecentTop.Caption = "Most recent used to top";
            this.chkMostRecentTop.Checked = true;
            this.chkMostRecentTop.Id = 3;
            this.chkMostRecentTop.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkMostRecentTop.ImageOptions.SvgImage")));
            this.chkMostRecentTop.Name = "chkMostRecentTop";
            this.chkMostRecentTop.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkMostRecentTop_CheckedChanged);
            // 
            // btnAddAnnouncement
            // 
            this.btnAddAnnouncement.Caption = "Add Announcement ...";
            this.btnAddAnnouncement.Id = 2;
            this.btnAddAnnouncement.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddAnnouncement.ImageOptions.SvgImage")));
            this.btnAddAnnouncement.Name = "btnAddAnnouncement";
            this.btnAddAnnouncement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddAnnouncement_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.chkAutoHide,
            this.btnAddAnnouncement,
            this.chkMostRecentTop});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 2);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(422, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 190);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(422, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 2);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 188);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(424, 2);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 188);
            // 
            // AnnouncementControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBackMainHUDpanel);
            this.Controls.Add(this.gridAnnouncements);
            this.Controls.Add(this.svgImageBox2);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lblAnnouncement);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AnnouncementControl";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(426, 192);
            this.Load += new System.EventHandler(this.AnnouncementControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnAnnounce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdhocAnnouncement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnnouncements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnnouncements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.CheckButton chkButtonSchedule;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckButton chkButtonOthers;
        private DevExpress.XtraEditors.CheckButton chkButtonSecurity;
        private DevExpress.XtraEditors.CheckButton chkButtonDisruption;
        private DevExpress.XtraEditors.CheckButton chkButtonWelcome;
        private DevExpress.XtraEditors.LabelControl lblAnnouncement;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.SvgImageBox btnAnnounce;
        private DevExpress.XtraGrid.GridControl gridAnnouncements;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAnnouncements;
        private DevExpress.XtraGrid.Columns.GridColumn gcSpeak;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gcAnnouncement;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gcEdit;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.ButtonEdit txtAdhocAnnouncement;
        private DevExpress.XtraEditors.SvgImageBox btnBackMainHUDpanel;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarCheckItem chkAutoHide;
        private DevExpress.XtraBars.BarButtonItem btnAddAnnouncement;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarCheckItem chkMostRecentTop;
    }
}
