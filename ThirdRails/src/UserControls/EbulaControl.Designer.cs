namespace ThirdRails.Usercontrols
{
    partial class EbulaControl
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbulaControl));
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
            DevExpress.Utils.Animation.PushTransition pushTransition1 = new DevExpress.Utils.Animation.PushTransition();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.btnUpdateTimetable = new DevExpress.XtraEditors.SimpleButton();
            this.lblTimeliness = new DevExpress.XtraEditors.LabelControl();
            this.btnShowLiveService = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnFurther = new DevExpress.XtraEditors.SimpleButton();
            this.lblDeparture = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnApproach = new DevExpress.XtraEditors.SimpleButton();
            this.lblCurrentAt = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.chkShowTimeTable = new DevExpress.XtraEditors.CheckButton();
            this.btnCallingAt = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextStop = new DevExpress.XtraEditors.SimpleButton();
            this.lblCurrentDestination = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblServiceName = new DevExpress.XtraEditors.LabelControl();
            this.workspaceManager1 = new DevExpress.Utils.WorkspaceManager(this.components);
            this.gridControlTimetable = new DevExpress.XtraGrid.GridControl();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvTimeTable = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnRealArrival = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnOpenFromFile = new DevExpress.XtraBars.BarButtonItem();
            this.btnFromScenario = new DevExpress.XtraBars.BarButtonItem();
            this.btnRTService = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpdateDepartingTime = new DevExpress.XtraBars.BarButtonItem();
            this.btnRetour = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearTimes = new DevExpress.XtraBars.BarButtonItem();
            this.btnOnlyAnnouncements = new DevExpress.XtraBars.BarButtonItem();
            this.btnDBService = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintReport = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTimetable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlTop.Appearance.Options.UseBackColor = true;
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.btnUpdateTimetable);
            this.pnlTop.Controls.Add(this.lblTimeliness);
            this.pnlTop.Controls.Add(this.btnShowLiveService);
            this.pnlTop.Controls.Add(this.simpleButton1);
            this.pnlTop.Controls.Add(this.btnFurther);
            this.pnlTop.Controls.Add(this.lblDeparture);
            this.pnlTop.Controls.Add(this.labelControl2);
            this.pnlTop.Controls.Add(this.panelControl1);
            this.pnlTop.Controls.Add(this.btnApproach);
            this.pnlTop.Controls.Add(this.lblCurrentAt);
            this.pnlTop.Controls.Add(this.labelControl5);
            this.pnlTop.Controls.Add(this.btnBack);
            this.pnlTop.Controls.Add(this.chkShowTimeTable);
            this.pnlTop.Controls.Add(this.btnCallingAt);
            this.pnlTop.Controls.Add(this.btnNextStop);
            this.pnlTop.Controls.Add(this.lblCurrentDestination);
            this.pnlTop.Controls.Add(this.labelControl4);
            this.pnlTop.Controls.Add(this.lblServiceName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(5, 5);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(396, 75);
            this.pnlTop.TabIndex = 0;
            // 
            // btnUpdateTimetable
            // 
            this.btnUpdateTimetable.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateTimetable.Appearance.Options.UseBackColor = true;
            this.btnUpdateTimetable.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnUpdateTimetable.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnUpdateTimetable.ImageOptions.SvgImage")));
            this.btnUpdateTimetable.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnUpdateTimetable.Location = new System.Drawing.Point(316, 3);
            this.btnUpdateTimetable.Name = "btnUpdateTimetable";
            this.btnUpdateTimetable.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Update Timetable";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Update just-in-time made changes to reflect in the HUD\'s timetable.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnUpdateTimetable.SuperTip = superToolTip1;
            this.btnUpdateTimetable.TabIndex = 47;
            this.btnUpdateTimetable.Click += new System.EventHandler(this.btnUpdateTimetable_Click);
            // 
            // lblTimeliness
            // 
            this.lblTimeliness.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.lblTimeliness.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTimeliness.Appearance.Options.UseBackColor = true;
            this.lblTimeliness.Appearance.Options.UseForeColor = true;
            this.lblTimeliness.Appearance.Options.UseTextOptions = true;
            this.lblTimeliness.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTimeliness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTimeliness.Location = new System.Drawing.Point(357, 26);
            this.lblTimeliness.Name = "lblTimeliness";
            this.lblTimeliness.Padding = new System.Windows.Forms.Padding(2, 2, 2, 4);
            this.lblTimeliness.Size = new System.Drawing.Size(33, 16);
            this.lblTimeliness.TabIndex = 46;
            this.lblTimeliness.Text = "RT";
            this.lblTimeliness.Visible = false;
            // 
            // btnShowLiveService
            // 
            this.btnShowLiveService.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnShowLiveService.Appearance.Options.UseBackColor = true;
            this.btnShowLiveService.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnShowLiveService.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnShowLiveService.ImageOptions.Image")));
            this.btnShowLiveService.Location = new System.Drawing.Point(6, 2);
            this.btnShowLiveService.Name = "btnShowLiveService";
            this.btnShowLiveService.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            toolTipTitleItem2.Appearance.Options.UseImage = true;
            toolTipTitleItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            toolTipTitleItem2.Text = "Show progress real service";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Show the real service progress on the RealTimeTrains website.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnShowLiveService.SuperTip = superToolTip2;
            this.btnShowLiveService.TabIndex = 45;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.simpleButton1.Appearance.Options.UseBackColor = true;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton1.Location = new System.Drawing.Point(343, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            toolTipTitleItem3.Appearance.Options.UseImage = true;
            toolTipTitleItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipTitleItem3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem3.Text = "Load Service";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Load timetable from a waypoints,  service, simulator or file";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.simpleButton1.SuperTip = superToolTip3;
            this.simpleButton1.TabIndex = 44;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // btnFurther
            // 
            this.btnFurther.Appearance.BackColor = System.Drawing.Color.White;
            this.btnFurther.Appearance.Options.UseBackColor = true;
            this.btnFurther.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFurther.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFurther.ImageOptions.Image")));
            this.btnFurther.Location = new System.Drawing.Point(369, 49);
            this.btnFurther.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnFurther.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFurther.Name = "btnFurther";
            this.btnFurther.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnFurther.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            toolTipTitleItem4.Appearance.Options.UseImage = true;
            toolTipTitleItem4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image5")));
            toolTipTitleItem4.Text = "Next";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Go to next destination without announcement";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnFurther.SuperTip = superToolTip4;
            this.btnFurther.TabIndex = 43;
            this.btnFurther.Text = "One station further";
            this.btnFurther.ToolTip = "Go further without announcement";
            this.btnFurther.Click += new System.EventHandler(this.btnFurther_Click);
            // 
            // lblDeparture
            // 
            this.lblDeparture.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDeparture.Appearance.Options.UseForeColor = true;
            this.lblDeparture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDeparture.Location = new System.Drawing.Point(322, 27);
            this.lblDeparture.Name = "lblDeparture";
            this.lblDeparture.Size = new System.Drawing.Size(0, 13);
            toolTipTitleItem5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image6")));
            toolTipTitleItem5.Appearance.Options.UseImage = true;
            toolTipTitleItem5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image7")));
            toolTipTitleItem5.Text = "Departure";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Announce your scheduled departure";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.lblDeparture.SuperTip = superToolTip5;
            this.lblDeparture.TabIndex = 42;
            this.lblDeparture.ToolTip = "Announce departure";
            this.lblDeparture.Click += new System.EventHandler(this.lblDeparture_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(255, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 13);
            this.labelControl2.TabIndex = 41;
            this.labelControl2.Text = "Departure:";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Location = new System.Drawing.Point(0, 45);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(406, 1);
            this.panelControl1.TabIndex = 40;
            // 
            // btnApproach
            // 
            this.btnApproach.Appearance.BackColor = System.Drawing.Color.White;
            this.btnApproach.Appearance.Options.UseBackColor = true;
            this.btnApproach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApproach.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnApproach.ImageOptions.Image")));
            this.btnApproach.Location = new System.Drawing.Point(311, 49);
            this.btnApproach.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnApproach.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnApproach.Name = "btnApproach";
            this.btnApproach.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnApproach.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image8")));
            toolTipTitleItem6.Appearance.Options.UseImage = true;
            toolTipTitleItem6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image9")));
            toolTipTitleItem6.Text = "Approach";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Make an approach announcement (ALT+. with station calls, or CTRL + ALT + . for sh" +
    "ort announcement)";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnApproach.SuperTip = superToolTip6;
            this.btnApproach.TabIndex = 39;
            this.btnApproach.Text = "Approaching ";
            this.btnApproach.ToolTip = "Make an approach announcement";
            this.btnApproach.Click += new System.EventHandler(this.btnApproach_Click);
            // 
            // lblCurrentAt
            // 
            this.lblCurrentAt.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentAt.Appearance.Options.UseForeColor = true;
            this.lblCurrentAt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCurrentAt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurrentAt.Location = new System.Drawing.Point(72, 25);
            this.lblCurrentAt.Name = "lblCurrentAt";
            this.lblCurrentAt.Size = new System.Drawing.Size(177, 16);
            toolTipTitleItem7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image10")));
            toolTipTitleItem7.Appearance.Options.UseImage = true;
            toolTipTitleItem7.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image11")));
            toolTipTitleItem7.Text = "Current at";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Announce your currently at boarding";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.lblCurrentAt.SuperTip = superToolTip7;
            this.lblCurrentAt.TabIndex = 38;
            this.lblCurrentAt.Text = "...";
            this.lblCurrentAt.ToolTip = "Click to announce current destination";
            this.lblCurrentAt.Click += new System.EventHandler(this.lblCurrentAt_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Location = new System.Drawing.Point(9, 27);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(55, 13);
            this.labelControl5.TabIndex = 37;
            this.labelControl5.Text = "Current   :";
            // 
            // btnBack
            // 
            this.btnBack.Appearance.BackColor = System.Drawing.Color.White;
            this.btnBack.Appearance.Options.UseBackColor = true;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageOptions.Image")));
            this.btnBack.Location = new System.Drawing.Point(253, 49);
            this.btnBack.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnBack.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnBack.Name = "btnBack";
            this.btnBack.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnBack.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image12")));
            toolTipTitleItem8.Appearance.Options.UseImage = true;
            toolTipTitleItem8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image13")));
            toolTipTitleItem8.Text = "Back";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Go back without announcement";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnBack.SuperTip = superToolTip8;
            this.btnBack.TabIndex = 36;
            this.btnBack.Text = "One station back";
            this.btnBack.ToolTip = "Go back without announcement";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // chkShowTimeTable
            // 
            this.chkShowTimeTable.Appearance.BackColor = System.Drawing.Color.White;
            this.chkShowTimeTable.Appearance.Options.UseBackColor = true;
            this.chkShowTimeTable.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkShowTimeTable.ImageOptions.SvgImage")));
            this.chkShowTimeTable.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.chkShowTimeTable.Location = new System.Drawing.Point(370, 3);
            this.chkShowTimeTable.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.chkShowTimeTable.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkShowTimeTable.Name = "chkShowTimeTable";
            this.chkShowTimeTable.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image14")));
            toolTipTitleItem9.Appearance.Options.UseImage = true;
            toolTipTitleItem9.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem9.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem9.Text = "Edit Timetable";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Show or hide timetable rows where you are able to do just-in-time modifications";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.chkShowTimeTable.SuperTip = superToolTip9;
            this.chkShowTimeTable.TabIndex = 35;
            this.chkShowTimeTable.ToolTip = "Show or hide timetable";
            this.chkShowTimeTable.CheckedChanged += new System.EventHandler(this.chkShowTimeTable_CheckedChanged);
            // 
            // btnCallingAt
            // 
            this.btnCallingAt.Appearance.BackColor = System.Drawing.Color.White;
            this.btnCallingAt.Appearance.Options.UseBackColor = true;
            this.btnCallingAt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallingAt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCallingAt.ImageOptions.Image")));
            this.btnCallingAt.Location = new System.Drawing.Point(340, 49);
            this.btnCallingAt.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnCallingAt.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCallingAt.Name = "btnCallingAt";
            this.btnCallingAt.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCallingAt.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image15")));
            toolTipTitleItem10.Appearance.Options.UseImage = true;
            toolTipTitleItem10.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image16")));
            toolTipTitleItem10.Text = "Calling at";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Make a calling at announcement (ALT+T)";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnCallingAt.SuperTip = superToolTip10;
            this.btnCallingAt.TabIndex = 34;
            this.btnCallingAt.Text = "Calling at";
            this.btnCallingAt.ToolTip = "Make arriving at announcement";
            this.btnCallingAt.Click += new System.EventHandler(this.btnCallingAt_Click);
            // 
            // btnNextStop
            // 
            this.btnNextStop.Appearance.BackColor = System.Drawing.Color.White;
            this.btnNextStop.Appearance.Options.UseBackColor = true;
            this.btnNextStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStop.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNextStop.ImageOptions.Image")));
            this.btnNextStop.Location = new System.Drawing.Point(282, 49);
            this.btnNextStop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnNextStop.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnNextStop.Name = "btnNextStop";
            this.btnNextStop.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnNextStop.Size = new System.Drawing.Size(23, 23);
            toolTipTitleItem11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image17")));
            toolTipTitleItem11.Appearance.Options.UseImage = true;
            toolTipTitleItem11.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image18")));
            toolTipTitleItem11.Text = "Next Stop";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Announce Next Stop (ALT+,)";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnNextStop.SuperTip = superToolTip11;
            this.btnNextStop.TabIndex = 33;
            this.btnNextStop.Text = "Next stop";
            this.btnNextStop.ToolTip = "Make next stop announcement";
            this.btnNextStop.Click += new System.EventHandler(this.btnNextStop_Click);
            // 
            // lblCurrentDestination
            // 
            this.lblCurrentDestination.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentDestination.Appearance.Options.UseForeColor = true;
            this.lblCurrentDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCurrentDestination.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurrentDestination.Location = new System.Drawing.Point(72, 51);
            this.lblCurrentDestination.Name = "lblCurrentDestination";
            this.lblCurrentDestination.Size = new System.Drawing.Size(177, 14);
            toolTipTitleItem12.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image19")));
            toolTipTitleItem12.Appearance.Options.UseImage = true;
            toolTipTitleItem12.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image20")));
            toolTipTitleItem12.Text = "Arrival";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Announce your scheduled arrival";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.lblCurrentDestination.SuperTip = superToolTip12;
            this.lblCurrentDestination.TabIndex = 4;
            this.lblCurrentDestination.Text = "...";
            this.lblCurrentDestination.Click += new System.EventHandler(this.lblCurrentDestination_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(9, 52);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(57, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Next stop:";
            // 
            // lblServiceName
            // 
            this.lblServiceName.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblServiceName.Appearance.Options.UseForeColor = true;
            this.lblServiceName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServiceName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblServiceName.Location = new System.Drawing.Point(9, 6);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(307, 13);
            toolTipTitleItem13.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image21")));
            toolTipTitleItem13.Appearance.Options.UseImage = true;
            toolTipTitleItem13.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image22")));
            toolTipTitleItem13.Text = "Service";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Announce your service details";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.lblServiceName.SuperTip = superToolTip13;
            this.lblServiceName.TabIndex = 1;
            this.lblServiceName.Text = "Not in Service";
            this.lblServiceName.ToolTip = "Click to make service call";
            this.lblServiceName.Click += new System.EventHandler(this.lblServiceName_Click);
            // 
            // workspaceManager1
            // 
            this.workspaceManager1.TargetControl = this;
            this.workspaceManager1.TransitionType = pushTransition1;
            // 
            // gridControlTimetable
            // 
            this.gridControlTimetable.DataSource = this.bindingSource;
            this.gridControlTimetable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTimetable.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridControlTimetable_EmbeddedNavigator_ButtonClick);
            this.gridControlTimetable.Location = new System.Drawing.Point(5, 80);
            this.gridControlTimetable.MainView = this.gvTimeTable;
            this.gridControlTimetable.Name = "gridControlTimetable";
            this.gridControlTimetable.Size = new System.Drawing.Size(396, 119);
            this.gridControlTimetable.TabIndex = 2;
            this.gridControlTimetable.UseEmbeddedNavigator = true;
            this.gridControlTimetable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTimeTable});
            // 
            // gvTimeTable
            // 
            this.gvTimeTable.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.columnRealArrival,
            this.gridColumn3,
            this.gridColumn4});
            this.gvTimeTable.GridControl = this.gridControlTimetable;
            this.gvTimeTable.Name = "gvTimeTable";
            this.gvTimeTable.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvTimeTable.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvTimeTable.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvTimeTable.OptionsPrint.RtfPageHeader = ((string)(resources.GetObject("gvTimeTable.OptionsPrint.RtfPageHeader")));
            this.gvTimeTable.OptionsPrint.RtfReportFooter = ((string)(resources.GetObject("gvTimeTable.OptionsPrint.RtfReportFooter")));
            this.gvTimeTable.OptionsPrint.RtfReportHeader = ((string)(resources.GetObject("gvTimeTable.OptionsPrint.RtfReportHeader")));
            this.gvTimeTable.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvTimeTable.OptionsView.ShowColumnHeaders = false;
            this.gvTimeTable.OptionsView.ShowGroupPanel = false;
            this.gvTimeTable.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvTimeTable.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvTimeTable_CustomDrawCell);
            this.gvTimeTable.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvTimeTable_RowStyle);
            this.gvTimeTable.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvTimeTable_RowUpdated);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Destination";
            this.gridColumn1.FieldName = "Destination";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 138;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Booked Arrival";
            this.gridColumn2.FieldName = "Arrival";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 63;
            // 
            // columnRealArrival
            // 
            this.columnRealArrival.Caption = "Real Arrival";
            this.columnRealArrival.FieldName = "RealArrival";
            this.columnRealArrival.Name = "columnRealArrival";
            this.columnRealArrival.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Platform";
            this.gridColumn3.FieldName = "Platform";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 51;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Delay";
            this.gridColumn4.FieldName = "Delay";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 52;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenFromFile,
            this.btnFromScenario,
            this.btnRTService,
            this.btnUpdateDepartingTime,
            this.btnRetour,
            this.btnClearTimes,
            this.btnOnlyAnnouncements,
            this.btnDBService,
            this.btnPrintReport,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4});
            this.barManager1.MaxItemId = 13;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(5, 5);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(396, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(5, 199);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(396, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(5, 5);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 194);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(401, 5);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 194);
            // 
            // btnOpenFromFile
            // 
            this.btnOpenFromFile.Caption = "Load from file...";
            this.btnOpenFromFile.Id = 0;
            this.btnOpenFromFile.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenFromFile.ImageOptions.Image")));
            this.btnOpenFromFile.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOpenFromFile.ImageOptions.LargeImage")));
            this.btnOpenFromFile.Name = "btnOpenFromFile";
            this.btnOpenFromFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenFromFile_ItemClick);
            // 
            // btnFromScenario
            // 
            this.btnFromScenario.Caption = "TSC scenario";
            this.btnFromScenario.Id = 1;
            this.btnFromScenario.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFromScenario.ImageOptions.Image")));
            this.btnFromScenario.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFromScenario.ImageOptions.LargeImage")));
            this.btnFromScenario.Name = "btnFromScenario";
            this.btnFromScenario.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFromScenario_ItemClick);
            // 
            // btnRTService
            // 
            this.btnRTService.Caption = "United Kingdom";
            this.btnRTService.Id = 2;
            this.btnRTService.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRTService.ImageOptions.SvgImage")));
            this.btnRTService.Name = "btnRTService";
            this.btnRTService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRTService_ItemClick);
            // 
            // btnUpdateDepartingTime
            // 
            this.btnUpdateDepartingTime.Caption = "Change departing time...";
            this.btnUpdateDepartingTime.Id = 3;
            this.btnUpdateDepartingTime.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateDepartingTime.ImageOptions.Image")));
            this.btnUpdateDepartingTime.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnUpdateDepartingTime.ImageOptions.LargeImage")));
            this.btnUpdateDepartingTime.Name = "btnUpdateDepartingTime";
            this.btnUpdateDepartingTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdateDepartingTime_ItemClick);
            // 
            // btnRetour
            // 
            this.btnRetour.Caption = "Retour...";
            this.btnRetour.Id = 4;
            this.btnRetour.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRetour.ImageOptions.Image")));
            this.btnRetour.Name = "btnRetour";
            this.btnRetour.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRetour_ItemClick);
            // 
            // btnClearTimes
            // 
            this.btnClearTimes.Caption = "Clear Schedule Times";
            this.btnClearTimes.Hint = "By clearing the schedule times you can only enjoy announcements and keep the time" +
    "liness to the sim";
            this.btnClearTimes.Id = 5;
            this.btnClearTimes.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClearTimes.ImageOptions.Image")));
            this.btnClearTimes.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnClearTimes.ImageOptions.LargeImage")));
            this.btnClearTimes.Name = "btnClearTimes";
            this.btnClearTimes.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnClearTimes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearTimes_ItemClick);
            // 
            // btnOnlyAnnouncements
            // 
            this.btnOnlyAnnouncements.Caption = "Manual Waypoints";
            this.btnOnlyAnnouncements.Id = 6;
            this.btnOnlyAnnouncements.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOnlyAnnouncements.ImageOptions.SvgImage")));
            this.btnOnlyAnnouncements.Name = "btnOnlyAnnouncements";
            this.btnOnlyAnnouncements.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOnlyAnnouncements_ItemClick);
            // 
            // btnDBService
            // 
            this.btnDBService.Caption = "Europe";
            this.btnDBService.Id = 7;
            this.btnDBService.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDBService.ImageOptions.SvgImage")));
            this.btnDBService.Name = "btnDBService";
            this.btnDBService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDBService_ItemClick);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Caption = "Print Schedule";
            this.btnPrintReport.Id = 8;
            this.btnPrintReport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintReport.ImageOptions.SvgImage")));
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintReport_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Live service";
            this.barStaticItem1.Id = 9;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "Simulator";
            this.barStaticItem2.Id = 10;
            this.barStaticItem2.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem2.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOnlyAnnouncements),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRTService, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDBService),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFromScenario, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenFromFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdateDepartingTime, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRetour),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearTimes),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintReport, true)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "ttt";
            this.openFileDialog.Filter = "All Timetable files|*.ttt;*.wtt|Timetable files|*.ttt|Whistle Board downloaded Ti" +
    "metable files|*.wtt|All Timetable Types|*.ttt;*.wtt";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "Your services";
            this.barStaticItem3.Id = 11;
            this.barStaticItem3.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Caption = "Schedule tools";
            this.barStaticItem4.Id = 12;
            this.barStaticItem4.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem4.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem4.Name = "barStaticItem4";
            // 
            // EbulaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.gridControlTimetable);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EbulaControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(406, 204);
            this.Load += new System.EventHandler(this.EbulaControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTimetable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LabelControl lblServiceName;
        private DevExpress.Utils.WorkspaceManager workspaceManager1;
        private DevExpress.XtraGrid.GridControl gridControlTimetable;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTimeTable;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnNextStop;
        private DevExpress.XtraEditors.LabelControl lblCurrentDestination;
        private DevExpress.XtraEditors.CheckButton chkShowTimeTable;
        private DevExpress.XtraEditors.SimpleButton btnCallingAt;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.LabelControl lblCurrentAt;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnApproach;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblDeparture;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnFurther;
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnOpenFromFile;
        private DevExpress.XtraBars.BarButtonItem btnFromScenario;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraBars.BarButtonItem btnRTService;
        private DevExpress.XtraEditors.SimpleButton btnShowLiveService;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.LabelControl lblTimeliness;
        private DevExpress.XtraGrid.Columns.GridColumn columnRealArrival;
        private DevExpress.XtraBars.BarButtonItem btnUpdateDepartingTime;
        private DevExpress.XtraBars.BarButtonItem btnRetour;
        private DevExpress.XtraBars.BarButtonItem btnClearTimes;
        private DevExpress.XtraBars.BarButtonItem btnOnlyAnnouncements;
        private DevExpress.XtraEditors.SimpleButton btnUpdateTimetable;
        private DevExpress.XtraBars.BarButtonItem btnDBService;
        private DevExpress.XtraBars.BarButtonItem btnPrintReport;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
    }
}
