namespace ThirdRails.Usercontrols {
    partial class WeatherPresetUserControl {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.PanelControl pnlContent;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControlPresets;
        private DevExpress.XtraGrid.Views.Tile.TileView tileView1;
        private DevExpress.Utils.SvgImageCollection svgImageCollectionWeather;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem cboSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarEditItem cboDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btnClear;
        private DevExpress.XtraBars.BarButtonItem btnCreateStory;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherPresetUserControl));
            pnlTop = new DevExpress.XtraEditors.PanelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            pnlContent = new DevExpress.XtraEditors.PanelControl();
            gridControlPresets = new DevExpress.XtraGrid.GridControl();
            tileView1 = new DevExpress.XtraGrid.Views.Tile.TileView();
            svgImageCollectionWeather = new DevExpress.Utils.SvgImageCollection(components);
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            cboSource = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            cboDuration = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            bar2 = new DevExpress.XtraBars.Bar();
            btnClear = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            btnCreateStory = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)pnlTop).BeginInit();
            pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlContent).BeginInit();
            pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlPresets).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tileView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollectionWeather).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox2).BeginInit();
            SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlTop.Controls.Add(labelControl1);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.Location = new System.Drawing.Point(0, 24);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new System.Drawing.Size(745, 24);
            pnlTop.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(13, 5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(160, 16);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Select a Weather Preset";
            // 
            // pnlContent
            // 
            pnlContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlContent.Controls.Add(gridControlPresets);
            pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlContent.Location = new System.Drawing.Point(0, 48);
            pnlContent.Name = "pnlContent";
            pnlContent.Size = new System.Drawing.Size(745, 326);
            pnlContent.TabIndex = 1;
            // 
            // gridControlPresets
            // 
            gridControlPresets.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            gridControlPresets.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            gridControlPresets.Location = new System.Drawing.Point(0, 0);
            gridControlPresets.MainView = tileView1;
            gridControlPresets.Name = "gridControlPresets";
            gridControlPresets.Size = new System.Drawing.Size(745, 326);
            gridControlPresets.TabIndex = 0;
            gridControlPresets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileView1 });
            // 
            // tileView1
            // 
            tileView1.GridControl = gridControlPresets;
            tileView1.Name = "tileView1";
            // 
            // svgImageCollectionWeather
            // 
            svgImageCollectionWeather.Add("weather_sunny", "image://svgimages/icon builder/weather_sunny.svg");
            svgImageCollectionWeather.Add("weather_partlycloudyday", "image://svgimages/icon builder/weather_partlycloudyday.svg");
            svgImageCollectionWeather.Add("weather_cloudy", "image://svgimages/icon builder/weather_cloudy.svg");
            svgImageCollectionWeather.Add("weather_rainlight", "image://svgimages/icon builder/weather_rainlight.svg");
            svgImageCollectionWeather.Add("weather_rainheavy", "image://svgimages/icon builder/weather_rainheavy.svg");
            svgImageCollectionWeather.Add("weather_storm", "image://svgimages/icon builder/weather_storm.svg");
            svgImageCollectionWeather.Add("weather_snowfalllight", "image://svgimages/icon builder/weather_snowfalllight.svg");
            svgImageCollectionWeather.Add("weather_snowfallheavy", "image://svgimages/icon builder/weather_snowfallheavy.svg");
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1, bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barStaticItem1, cboSource, barStaticItem2, cboDuration, btnClear, btnCreateStory });
            barManager1.MaxItemId = 7;
            barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox1, repositoryItemComboBox2 });
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barStaticItem1), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, cboSource, "", false, true, true, 76), new DevExpress.XtraBars.LinkPersistInfo(barStaticItem2), new DevExpress.XtraBars.LinkPersistInfo(cboDuration) });
            bar1.Text = "Tools";
            // 
            // barStaticItem1
            // 
            barStaticItem1.Caption = "Source";
            barStaticItem1.Id = 0;
            barStaticItem1.Name = "barStaticItem1";
            // 
            // cboSource
            // 
            cboSource.Caption = "Source";
            cboSource.Edit = repositoryItemComboBox1;
            cboSource.EditValue = "Zeus";
            cboSource.Hint = "Select the source of the presets";
            cboSource.Id = 1;
            cboSource.Name = "cboSource";
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox1.Items.AddRange(new object[] { "Zeus", "Yours" });
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barStaticItem2
            // 
            barStaticItem2.Caption = "Duration";
            barStaticItem2.Id = 2;
            barStaticItem2.Name = "barStaticItem2";
            // 
            // cboDuration
            // 
            cboDuration.Caption = "Duration";
            cboDuration.Edit = repositoryItemComboBox2;
            cboDuration.Id = 3;
            cboDuration.Name = "cboDuration";
            // 
            // repositoryItemComboBox2
            // 
            repositoryItemComboBox2.AutoHeight = false;
            repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // bar2
            // 
            bar2.BarName = "Custom 3";
            bar2.DockCol = 1;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnClear), new DevExpress.XtraBars.LinkPersistInfo(btnCreateStory, true) });
            bar2.Offset = 286;
            bar2.Text = "Custom 3";
            // 
            // btnClear
            // 
            btnClear.Caption = "Clear";
            btnClear.Id = 5;
            btnClear.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnClear.ImageOptions.SvgImage");
            btnClear.Name = "btnClear";
            btnClear.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(745, 24);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 374);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(745, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 350);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(745, 24);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 350);
            // 
            // btnCreateStory
            // 
            btnCreateStory.Caption = "Create Your Own Story";
            btnCreateStory.Hint = "Create a new Weather Story using the editor";
            btnCreateStory.Id = 6;
            btnCreateStory.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnCreateStory.ImageOptions.SvgImage");
            btnCreateStory.Name = "btnCreateStory";
            btnCreateStory.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // WeatherPresetUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnlContent);
            Controls.Add(pnlTop);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "WeatherPresetUserControl";
            Size = new System.Drawing.Size(745, 374);
            ((System.ComponentModel.ISupportInitialize)pnlTop).EndInit();
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlContent).EndInit();
            pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlPresets).EndInit();
            ((System.ComponentModel.ISupportInitialize)tileView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollectionWeather).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
