namespace ThirdRails.Forms
{
    partial class HUDWeatherConsoleForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HUDWeatherConsoleForm));
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.lblStoryPosition = new DevExpress.XtraEditors.LabelControl();
            this.lblChartType = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox3 = new DevExpress.XtraEditors.SvgImageBox();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.btnBackMainHUDpanel = new DevExpress.XtraEditors.SvgImageBox();
            this.btnShrink = new DevExpress.XtraEditors.SvgImageBox();
            this.btnSize = new DevExpress.XtraEditors.SvgImageBox();
            this.pnlContent = new DevExpress.XtraEditors.PanelControl();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            this.pnlStrip = new DevExpress.XtraEditors.PanelControl();
            this.weatherStoryStripControl1 = new ThirdRails.Usercontrols.WeatherStoryStripControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnModeLive = new DevExpress.XtraBars.BarButtonItem();
            this.btnModeHistory = new DevExpress.XtraBars.BarButtonItem();
            this.btnModeLog = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShrink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStrip)).BeginInit();
            this.pnlStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHeader.Controls.Add(this.lblStoryPosition);
            this.pnlHeader.Controls.Add(this.lblChartType);
            this.pnlHeader.Controls.Add(this.svgImageBox3);
            this.pnlHeader.Controls.Add(this.btnBackMainHUDpanel);
            this.pnlHeader.Controls.Add(this.btnShrink);
            this.pnlHeader.Controls.Add(this.btnSize);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(380, 32);
            this.pnlHeader.TabIndex = 1;
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseDown);
            this.pnlHeader.MouseEnter += new System.EventHandler(this.pnlHeader_MouseEnter);
            this.pnlHeader.MouseLeave += new System.EventHandler(this.pnlHeader_MouseLeave);
            this.pnlHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseMove);
            this.pnlHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseUp);
            // 
            // lblStoryPosition
            // 
            this.lblStoryPosition.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblStoryPosition.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStoryPosition.Appearance.Options.UseFont = true;
            this.lblStoryPosition.Appearance.Options.UseForeColor = true;
            this.lblStoryPosition.Location = new System.Drawing.Point(137, 10);
            this.lblStoryPosition.Name = "lblStoryPosition";
            this.lblStoryPosition.Size = new System.Drawing.Size(52, 16);
            this.lblStoryPosition.TabIndex = 103;
            this.lblStoryPosition.Text = "00:00:00";
            // 
            // lblChartType
            // 
            this.lblChartType.Appearance.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartType.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblChartType.Appearance.Options.UseFont = true;
            this.lblChartType.Appearance.Options.UseForeColor = true;
            this.lblChartType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChartType.Location = new System.Drawing.Point(34, 8);
            this.lblChartType.Name = "lblChartType";
            this.lblChartType.Size = new System.Drawing.Size(52, 18);
            this.lblChartType.TabIndex = 102;
            this.lblChartType.Text = "History";
            this.lblChartType.ToolTip = "Toggle live/history";
            this.lblChartType.Click += new System.EventHandler(this.lblHUDSpeedUnit_Click);
            // 
            // svgImageBox3
            // 
            this.svgImageBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.svgImageBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.svgImageBox3.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.svgImageBox3.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.svgImageBox3.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.svgImageBox3.Location = new System.Drawing.Point(356, 6);
            this.svgImageBox3.Name = "svgImageBox3";
            this.svgImageBox3.Size = new System.Drawing.Size(16, 16);
            this.svgImageBox3.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.svgImageBox3.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox3.SvgImage")));
            this.svgImageBox3.TabIndex = 101;
            this.svgImageBox3.ToolTip = "Hide Weather Console";
            this.svgImageBox3.ToolTipController = this.toolTipController1;
            this.svgImageBox3.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.InitialDelay = 1000;
            // 
            // btnBackMainHUDpanel
            // 
            this.btnBackMainHUDpanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackMainHUDpanel.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnBackMainHUDpanel.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnBackMainHUDpanel.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnBackMainHUDpanel.Location = new System.Drawing.Point(7, 7);
            this.btnBackMainHUDpanel.Name = "btnBackMainHUDpanel";
            this.btnBackMainHUDpanel.Size = new System.Drawing.Size(18, 18);
            this.btnBackMainHUDpanel.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnBackMainHUDpanel.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBackMainHUDpanel.SvgImage")));
            this.btnBackMainHUDpanel.TabIndex = 55;
            this.btnBackMainHUDpanel.ToolTip = "More options...";
            this.btnBackMainHUDpanel.ToolTipController = this.toolTipController1;
            this.btnBackMainHUDpanel.Click += new System.EventHandler(this.btnBackMainHUDpanel_Click);
            // 
            // btnShrink
            // 
            this.btnShrink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShrink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShrink.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnShrink.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnShrink.Location = new System.Drawing.Point(331, 6);
            this.btnShrink.Name = "btnShrink";
            this.btnShrink.Size = new System.Drawing.Size(16, 16);
            this.btnShrink.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnShrink.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnShrink.SvgImage")));
            this.btnShrink.TabIndex = 36;
            this.btnShrink.Text = "svgImageBox2";
            this.btnShrink.ToolTip = "Shrink Weather Form";
            this.btnShrink.Visible = false;
            this.btnShrink.Click += new System.EventHandler(this.btnShrink_Click);
            // 
            // btnSize
            // 
            this.btnSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSize.ItemAppearance.Hovered.FillColor = System.Drawing.Color.White;
            this.btnSize.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnSize.Location = new System.Drawing.Point(331, 7);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(16, 16);
            this.btnSize.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnSize.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSize.SvgImage")));
            this.btnSize.TabIndex = 35;
            this.btnSize.Text = "svgImageBox2";
            this.btnSize.ToolTip = "Expand Radar Form";
            this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContent.Controls.Add(this.chartControl);
            this.pnlContent.Controls.Add(this.pnlStrip);
            this.pnlContent.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 32);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.pnlContent.Size = new System.Drawing.Size(380, 258);
            this.pnlContent.TabIndex = 38;
            // 
            // chartControl
            // 
            this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl.Location = new System.Drawing.Point(0, 35);
            this.chartControl.LookAndFeel.SkinName = "Office 2019 Black";
            this.chartControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chartControl.Name = "chartControl";
            this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl.Size = new System.Drawing.Size(379, 222);
            this.chartControl.TabIndex = 1;
            // 
            // pnlStrip
            // 
            this.pnlStrip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStrip.Controls.Add(this.weatherStoryStripControl1);
            this.pnlStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStrip.Location = new System.Drawing.Point(0, 0);
            this.pnlStrip.Name = "pnlStrip";
            this.pnlStrip.Size = new System.Drawing.Size(379, 35);
            this.pnlStrip.TabIndex = 0;
            // 
            // weatherStoryStripControl1
            // 
            this.weatherStoryStripControl1.CompactMode = true;
            this.weatherStoryStripControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weatherStoryStripControl1.Location = new System.Drawing.Point(0, 0);
            this.weatherStoryStripControl1.Name = "weatherStoryStripControl1";
            this.weatherStoryStripControl1.Size = new System.Drawing.Size(379, 35);
            this.weatherStoryStripControl1.TabIndex = 0;
            this.weatherStoryStripControl1.TabStop = false;
            this.weatherStoryStripControl1.Temperature = null;
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnModeLive),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnModeHistory),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnModeLog)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // btnModeLive
            // 
            this.btnModeLive.Caption = "Live";
            this.btnModeLive.Id = 27;
            this.btnModeLive.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnModeLive.ImageOptions.SvgImage")));
            this.btnModeLive.Name = "btnModeLive";
            this.btnModeLive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnModeLive_CheckedChanged);
            // 
            // btnModeHistory
            // 
            this.btnModeHistory.Caption = "History";
            this.btnModeHistory.Id = 28;
            this.btnModeHistory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnModeHistory.ImageOptions.SvgImage")));
            this.btnModeHistory.Name = "btnModeHistory";
            this.btnModeHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnModeHistory_CheckedChanged);
            // 
            // btnModeLog
            // 
            this.btnModeLog.Caption = "Log";
            this.btnModeLog.Id = 29;
            this.btnModeLog.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnModeLog.ImageOptions.SvgImage")));
            this.btnModeLog.Name = "btnModeLog";
            this.btnModeLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnModeLog_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnModeLive,
            this.btnModeHistory,
            this.btnModeLog});
            this.barManager1.MaxItemId = 30;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(380, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 290);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(380, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 290);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(380, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 290);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "✌";
            this.barButtonItem3.Id = 10;
            this.barButtonItem3.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Tag = "✌";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "✌";
            this.barButtonItem4.Id = 11;
            this.barButtonItem4.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem4.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.Tag = "✌";
            // 
            // HUDWeatherConsoleForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 290);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HUDWeatherConsoleForm";
            this.Opacity = 0.7D;
            this.ShowInTaskbar = false;
            this.Text = "HUDWeatherForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HUDWeatherConsoleForm_FormClosing);
            this.Load += new System.EventHandler(this.HUDWeatherConsoleForm_Load);
            this.VisibleChanged += new System.EventHandler(this.HUDWeatherConsoleForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBackMainHUDpanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShrink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStrip)).EndInit();
            this.pnlStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.PanelControl pnlContent;
        private DevExpress.XtraEditors.SvgImageBox btnSize;
        private DevExpress.XtraEditors.SvgImageBox btnShrink;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.SvgImageBox btnBackMainHUDpanel;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox3;
        private DevExpress.XtraCharts.ChartControl chartControl;
        private DevExpress.XtraEditors.PanelControl pnlStrip;
        private ThirdRails.Usercontrols.WeatherStoryStripControl weatherStoryStripControl1;
        private DevExpress.XtraEditors.LabelControl lblChartType;
        private DevExpress.XtraEditors.LabelControl lblStoryPosition;
        private DevExpress.XtraBars.BarButtonItem btnModeLive;
        private DevExpress.XtraBars.BarButtonItem btnModeHistory;
        private DevExpress.XtraBars.BarButtonItem btnModeLog;
    }
}
