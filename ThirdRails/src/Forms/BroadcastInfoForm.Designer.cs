namespace ThirdRails.Forms
{
    partial class BroadcastInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BroadcastInfoForm));
            this.thirdRailsControl1 = new ThirdRails.UserControls.ThirdRailsControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabService = new DevExpress.XtraTab.XtraTabPage();
            this.tabWeatherForecast = new DevExpress.XtraTab.XtraTabPage();
            this.navigationFrameWeather = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.navigationPagePresets = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.weatherPresetUserControl1 = new ThirdRails.Usercontrols.WeatherPresetUserControl();
            this.navigationPageEditor = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.weatherPresentationControl1 = new ThirdRails.Usercontrols.WeatherPresentationControl();
            this.btnBroadCast = new DevExpress.XtraEditors.SimpleButton();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.imgRouteInfo = new DevExpress.XtraEditors.SvgImageBox();
            this.lblRouteInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblForcastedWeather = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlAutoShowHint = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabService.SuspendLayout();
            this.tabWeatherForecast.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrameWeather)).BeginInit();
            this.navigationFrameWeather.SuspendLayout();
            this.navigationPagePresets.SuspendLayout();
            this.navigationPageEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRouteInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoShowHint)).BeginInit();
            this.pnlAutoShowHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // thirdRailsControl1
            // 
            this.thirdRailsControl1.Destination = "";
            this.thirdRailsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thirdRailsControl1.GroupTag = "";
            this.thirdRailsControl1.IsRTTUKDrive = false;
            this.thirdRailsControl1.IsScenarioFromTS = false;
            this.thirdRailsControl1.LiveServiceId = "";
            this.thirdRailsControl1.LiveTimetable = null;
            this.thirdRailsControl1.Location = new System.Drawing.Point(0, 0);
            this.thirdRailsControl1.Name = "thirdRailsControl1";
            this.thirdRailsControl1.Origin = "";
            this.thirdRailsControl1.PersonalName = "";
            this.thirdRailsControl1.RealDriveType = default(ThirdRailsCore.Enums.RealDriveType);
            this.thirdRailsControl1.RollingStock = "";
            this.thirdRailsControl1.SelectedRouteScenario = null;
            this.thirdRailsControl1.ServiceType = default(ThirdRailsCore.Enums.ServiceType);
            this.thirdRailsControl1.Size = new System.Drawing.Size(606, 352);
            this.thirdRailsControl1.StockInfo = "";
            this.thirdRailsControl1.TabIndex = 3;
            this.thirdRailsControl1.TagName = "";
            this.thirdRailsControl1.TimetableFilePath = "";
            this.thirdRailsControl1.TOC = "";
            this.thirdRailsControl1.TrainNumber = "";
            this.thirdRailsControl1.OnCreateWeatherStoryRequested += new System.EventHandler(this.thirdRailsControl1_OnCreateWeatherStoryRequested);
            this.thirdRailsControl1.RouteContextChanged += new System.EventHandler(this.thirdRailsControl1_RouteContextChanged);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 47);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabService;
            this.xtraTabControl1.Size = new System.Drawing.Size(608, 382);
            this.xtraTabControl1.TabIndex = 6;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabService,
            this.tabWeatherForecast});
            // 
            // tabService
            // 
            this.tabService.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tabService.Appearance.Header.Options.UseFont = true;
            this.tabService.Controls.Add(this.thirdRailsControl1);
            this.tabService.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabService.ImageOptions.SvgImage")));
            this.tabService.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabService.Name = "tabService";
            this.tabService.Size = new System.Drawing.Size(606, 352);
            this.tabService.Text = "Service";
            // 
            // tabWeatherForecast
            // 
            this.tabWeatherForecast.Controls.Add(this.navigationFrameWeather);
            this.tabWeatherForecast.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabWeatherForecast.ImageOptions.SvgImage")));
            this.tabWeatherForecast.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.tabWeatherForecast.Name = "tabWeatherForecast";
            this.tabWeatherForecast.Size = new System.Drawing.Size(606, 352);
            this.tabWeatherForecast.Text = "Weather";
            // 
            // navigationFrameWeather
            // 
            this.navigationFrameWeather.Controls.Add(this.navigationPagePresets);
            this.navigationFrameWeather.Controls.Add(this.navigationPageEditor);
            this.navigationFrameWeather.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFrameWeather.Location = new System.Drawing.Point(0, 0);
            this.navigationFrameWeather.Name = "navigationFrameWeather";
            this.navigationFrameWeather.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navigationPagePresets,
            this.navigationPageEditor});
            this.navigationFrameWeather.SelectedPage = this.navigationPagePresets;
            this.navigationFrameWeather.Size = new System.Drawing.Size(606, 352);
            this.navigationFrameWeather.TabIndex = 1;
            this.navigationFrameWeather.Text = "navigationFrame1";
            // 
            // navigationPagePresets
            // 
            this.navigationPagePresets.Caption = "navigationPagePresets";
            this.navigationPagePresets.Controls.Add(this.weatherPresetUserControl1);
            this.navigationPagePresets.Name = "navigationPagePresets";
            this.navigationPagePresets.Size = new System.Drawing.Size(606, 352);
            // 
            // weatherPresetUserControl1
            // 
            this.weatherPresetUserControl1.CanClear = false;
            this.weatherPresetUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weatherPresetUserControl1.Location = new System.Drawing.Point(0, 0);
            this.weatherPresetUserControl1.Name = "weatherPresetUserControl1";
            this.weatherPresetUserControl1.PreferredDurationMinutes = null;
            this.weatherPresetUserControl1.SelectedPresetId = null;
            this.weatherPresetUserControl1.Size = new System.Drawing.Size(606, 352);
            this.weatherPresetUserControl1.TabIndex = 2;
            // 
            // navigationPageEditor
            // 
            this.navigationPageEditor.Caption = "navigationPageEditor";
            this.navigationPageEditor.Controls.Add(this.weatherPresentationControl1);
            this.navigationPageEditor.Name = "navigationPageEditor";
            this.navigationPageEditor.Size = new System.Drawing.Size(606, 352);
            // 
            // weatherPresentationControl1
            // 
            this.weatherPresentationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weatherPresentationControl1.Location = new System.Drawing.Point(0, 0);
            this.weatherPresentationControl1.Name = "weatherPresentationControl1";
            this.weatherPresentationControl1.ReadOnly = false;
            this.weatherPresentationControl1.ShowWeatherProgress = true;
            this.weatherPresentationControl1.Size = new System.Drawing.Size(606, 352);
            this.weatherPresentationControl1.TabIndex = 2;
            // 
            // btnBroadCast
            // 
            this.btnBroadCast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBroadCast.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBroadCast.Location = new System.Drawing.Point(507, 16);
            this.btnBroadCast.Name = "btnBroadCast";
            this.btnBroadCast.Size = new System.Drawing.Size(89, 23);
            this.btnBroadCast.TabIndex = 7;
            this.btnBroadCast.Text = "Apply";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.imgRouteInfo);
            this.pnlBottom.Controls.Add(this.lblRouteInfo);
            this.pnlBottom.Controls.Add(this.lblForcastedWeather);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnBroadCast);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 429);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(608, 59);
            this.pnlBottom.TabIndex = 8;
            // 
            // imgRouteInfo
            // 
            this.imgRouteInfo.Location = new System.Drawing.Point(8, 8);
            this.imgRouteInfo.Name = "imgRouteInfo";
            this.imgRouteInfo.Size = new System.Drawing.Size(16, 16);
            this.imgRouteInfo.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.imgRouteInfo.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imgRouteInfo.SvgImage")));
            this.imgRouteInfo.TabIndex = 93;
            this.imgRouteInfo.Text = "svgImageBox1";
            // 
            // lblRouteInfo
            // 
            this.lblRouteInfo.Location = new System.Drawing.Point(34, 9);
            this.lblRouteInfo.Name = "lblRouteInfo";
            this.lblRouteInfo.Size = new System.Drawing.Size(35, 13);
            this.lblRouteInfo.TabIndex = 92;
            this.lblRouteInfo.Text = "Service";
            this.lblRouteInfo.Visible = false;
            // 
            // lblForcastedWeather
            // 
            this.lblForcastedWeather.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblForcastedWeather.ImageOptions.Alignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblForcastedWeather.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lblForcastedWeather.ImageOptions.SvgImage")));
            this.lblForcastedWeather.ImageOptions.SvgImageSize = new System.Drawing.Size(22, 22);
            this.lblForcastedWeather.Location = new System.Drawing.Point(5, 26);
            this.lblForcastedWeather.Name = "lblForcastedWeather";
            this.lblForcastedWeather.Size = new System.Drawing.Size(167, 26);
            this.lblForcastedWeather.TabIndex = 9;
            this.lblForcastedWeather.Text = "Forecasted Weather enabled";
            this.lblForcastedWeather.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(407, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // pnlAutoShowHint
            // 
            this.pnlAutoShowHint.Appearance.BackColor = System.Drawing.Color.FromArgb(214, 184, 106);
            this.pnlAutoShowHint.Appearance.Options.UseBackColor = true;
            this.pnlAutoShowHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAutoShowHint.Controls.Add(this.labelControl2);
            this.pnlAutoShowHint.Controls.Add(this.svgImageBox1);
            this.pnlAutoShowHint.Controls.Add(this.labelControl1);
            this.pnlAutoShowHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAutoShowHint.Location = new System.Drawing.Point(0, 0);
            this.pnlAutoShowHint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlAutoShowHint.Name = "pnlAutoShowHint";
            this.pnlAutoShowHint.Size = new System.Drawing.Size(608, 47);
            this.pnlAutoShowHint.TabIndex = 9;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(45, 40, 30);
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(49, 27);
            this.labelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(266, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "You can turn this off after Apply or anytime in Settings.";
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Location = new System.Drawing.Point(11, 11);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(25, 25);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 1;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(45, 40, 30);
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(49, 8);
            this.labelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(506, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Service Context opened automatically so you can set up your service, timetable and forecasted weather.";
            // 
            // BroadcastInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(608, 488);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.pnlAutoShowHint);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "BroadcastInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Context";
            this.Load += new System.EventHandler(this.BroadcastInfoForm_Load);
            this.Shown += new System.EventHandler(this.BroadcastInfoForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabService.ResumeLayout(false);
            this.tabWeatherForecast.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrameWeather)).EndInit();
            this.navigationFrameWeather.ResumeLayout(false);
            this.navigationPagePresets.ResumeLayout(false);
            this.navigationPageEditor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRouteInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoShowHint)).EndInit();
            this.pnlAutoShowHint.ResumeLayout(false);
            this.pnlAutoShowHint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private ThirdRails.UserControls.ThirdRailsControl thirdRailsControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabService;
        private DevExpress.XtraTab.XtraTabPage tabWeatherForecast;
        private DevExpress.XtraEditors.SimpleButton btnBroadCast;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblForcastedWeather;
        private DevExpress.XtraEditors.LabelControl lblRouteInfo;
        private DevExpress.XtraEditors.SvgImageBox imgRouteInfo;
        private DevExpress.XtraEditors.PanelControl pnlAutoShowHint;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrameWeather;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPagePresets;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageEditor;
        private ThirdRails.Usercontrols.WeatherPresetUserControl weatherPresetUserControl1;
        private ThirdRails.Usercontrols.WeatherPresentationControl weatherPresentationControl1;
    }
}
