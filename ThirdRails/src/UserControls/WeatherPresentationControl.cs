/*
 * Shows a weather story as a read-only grid with one column per anchor and three rows: a weather
 * icon, the profile name, and the fog setting. The constructor sets up the icon editors and grid
 * styling once, then calls LoadStory(null) to show an empty grid; the host calls LoadStory again
 * to fill it. The back, clear and edit buttons only raise events, and the host does the actual
 * work. ReadOnly and the grid's row count together decide whether editing is enabled, and
 * UpdateEditButton re-checks this whenever either one changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using BraneBex.Model;
using System.Globalization;
using System.Drawing;

namespace ThirdRails.Usercontrols
{
    public class WeatherPresentationControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private LabelControl lblPresetName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PanelControl pnlGrid;
        private GridControl gridControlWeather;
        private GridView gvWeather;
        private DevExpress.Utils.SvgImageCollection svgImageCollectionWeather;
        private CheckEdit chkShowWeatherProgress;
        private LabelControl lblPresetDescription;
        private SimpleButton btnClear;
        private SimpleButton btnBack;
        private SimpleButton btnEditForecast;
        /// <summary>
        /// These two editors are shared by every cell in their row. CustomRowCellEdit assigns them
        /// by row handle, so the grid shows icons instead of raw enum values.
        /// </summary>
        private readonly RepositoryItemImageComboBox _weatherEditor = new RepositoryItemImageComboBox();
        private readonly RepositoryItemImageComboBox _fogEditor = new RepositoryItemImageComboBox();

        public event EventHandler BackRequested;
        public event EventHandler ClearRequested;
        public event EventHandler EditRequested;

        public bool ShowWeatherProgress { get => chkShowWeatherProgress.Checked; set => chkShowWeatherProgress.Checked = value; }
        /// <summary>
        /// ReadOnly has no field of its own; it is stored as the negation of btnClear.Enabled. The
        /// setter re-runs UpdateEditButton so the edit button follows the new state.
        /// </summary>
        public bool ReadOnly
        {
            get => !btnClear.Enabled;
            set { btnClear.Enabled = !value; UpdateEditButton(); }
        }

        public WeatherPresentationControl()
        {
            InitializeComponent();
            btnEditForecast.Enabled = true;
            ShowWeatherProgress = true;
            lblPresetName.Visible = false;
            btnBack.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnBack.Click += (sender, e) => BackRequested?.Invoke(this, EventArgs.Empty);
            btnClear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // The handlers check ReadOnly again, so a click that arrives while read-only raises no
            // event.
            btnClear.Click += (sender, e) => { if (!ReadOnly) ClearRequested?.Invoke(this, EventArgs.Empty); };
            btnEditForecast.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnEditForecast.Click += (sender, e) => { if (!ReadOnly && btnEditForecast.Enabled) EditRequested?.Invoke(this, EventArgs.Empty); };
            svgImageCollectionWeather.ImageSize = new Size(36,36);
            svgImageCollectionWeather.ImageColorizationMode = SvgImageColorizationMode.Full;

            _weatherEditor.SmallImages = svgImageCollectionWeather;
            _weatherEditor.GlyphAlignment = HorzAlignment.Center;
            // Each weather value uses the image whose index equals its integer value, so a value
            // of 2 shows the third image added in InitializeComponent. Values outside the
            // collection get -1, which means no image. The icons are correct only while the enum
            // order matches the image order.
            foreach (WeatherProfileType weather in Enum.GetValues(typeof(WeatherProfileType)))
                _weatherEditor.Items.Add(new ImageComboBoxItem(string.Empty, weather, (int)weather>=0 && (int)weather<svgImageCollectionWeather.Count ? (int)weather : -1));
            // The count is read before the fog image is added, so foggyIndex becomes that image's
            // index. Adding the fog image after the weather loop keeps a weather value equal to
            // this count from picking up the fog icon.
            int foggyIndex = svgImageCollectionWeather.Count;
            svgImageCollectionWeather.Add("weather_fog", "image://svgimages/icon builder/weather_fog.svg");
            _fogEditor.SmallImages = svgImageCollectionWeather;
            foreach (FogMode fog in Enum.GetValues(typeof(FogMode)))
                _fogEditor.Items.Add(new ImageComboBoxItem(fog == FogMode.None ? string.Empty : FriendlyName(fog), fog, fog == FogMode.None ? -1 : foggyIndex));
            this.gridControlWeather.RepositoryItems.AddRange(new RepositoryItem[] { _weatherEditor, _fogEditor });
            gvWeather.OptionsBehavior.AutoPopulateColumns = false;
            gvWeather.OptionsBehavior.Editable = false;
            gvWeather.OptionsBehavior.ReadOnly = true;
            gvWeather.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            gvWeather.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gvWeather.OptionsView.ShowGroupPanel = false;
            gvWeather.OptionsView.ShowIndicator = false;
            gvWeather.OptionsView.ColumnAutoWidth = false;
            gvWeather.OptionsCustomization.AllowSort = false;
            gvWeather.OptionsCustomization.AllowFilter = false;
            gvWeather.OptionsCustomization.AllowGroup = false;
            gvWeather.OptionsCustomization.AllowColumnMoving = false;
            gvWeather.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvWeather.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvWeather.FocusRectStyle = DrawFocusRectStyle.None;
            // Row handle 0 is the weather icon row, so it is drawn taller (60) than the two text
            // rows (46).
            gvWeather.RowHeight = 46; gvWeather.CalcRowHeight += (sender, e) => e.RowHeight = e.RowHandle == 0 ? 60 : 46;
            gvWeather.ColumnPanelRowHeight = 34;
            gvWeather.Appearance.Row.Font = new Font(Font.FontFamily, 11); gvWeather.Appearance.HeaderPanel.Font = new Font(Font.FontFamily, 11, FontStyle.Bold);
            var background = ColorTranslator.FromHtml("#F5F8FB"); var foreground = ColorTranslator.FromHtml("#253447"); var separator = ColorTranslator.FromHtml("#E2E8F0");
            foreach (var appearance in new[] { gvWeather.Appearance.Row, gvWeather.Appearance.HeaderPanel, gvWeather.Appearance.Empty, _weatherEditor.Appearance, _fogEditor.Appearance }) { appearance.BackColor = background; appearance.ForeColor = foreground; appearance.Options.UseBackColor = appearance.Options.UseForeColor = true; appearance.TextOptions.HAlignment = HorzAlignment.Center; appearance.TextOptions.VAlignment = VertAlignment.Center; appearance.Options.UseTextOptions = true; }
            gvWeather.Appearance.HorzLine.BackColor = separator; gvWeather.Appearance.VertLine.BackColor = separator;
            // Header painting is fully custom: it fills the background, draws the caption, and
            // adds a right and a bottom separator line. Setting Handled stops the default header
            // from being drawn on top.
            gvWeather.CustomDrawColumnHeader += (sender, e) => { e.Cache.FillRectangle(background, e.Bounds); e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Bounds); using (var pen = new Pen(separator)) { e.Cache.DrawLine(pen, new Point(e.Bounds.Right - 1, e.Bounds.Top), new Point(e.Bounds.Right - 1, e.Bounds.Bottom)); e.Cache.DrawLine(pen, new Point(e.Bounds.Left, e.Bounds.Bottom - 1), new Point(e.Bounds.Right, e.Bounds.Bottom - 1)); } e.Handled = true; };
            // This relies on the row order LoadStory builds: row 0 gets the weather icons, row 2
            // gets the fog editor, and row 1 gets null, so it keeps plain text. The Kind label
            // column is left unchanged.
            gvWeather.CustomRowCellEdit += (sender, e) => { if (e.Column.FieldName != "Kind") e.RepositoryItem = e.RowHandle == 0 ? _weatherEditor : e.RowHandle == 2 ? (RepositoryItem)_fogEditor : null; };
            // With a null story no rows are added, so the grid starts empty and the edit button is
            // disabled until a story is loaded.
            LoadStory(null);
        }

        /// <summary>
        /// Rebuilds the table and the grid columns from scratch on every call.
        /// BeginUpdate/EndUpdate in a finally block ensures the grid is redrawn even if building
        /// fails. The description is shown only when a story is given.
        /// </summary>
        public void LoadStory(WeatherStory story, string presetName = null, string presetDescription = null)
        {
            lblPresetName.Text = presetName ?? string.Empty;
            lblPresetName.Visible = !string.IsNullOrWhiteSpace(presetName);
            lblPresetDescription.Text = story == null ? string.Empty : presetDescription ?? string.Empty;
            lblPresetDescription.Visible = !string.IsNullOrWhiteSpace(lblPresetDescription.Text);
            gridControlWeather.BeginUpdate();
            try
            {
                // The data source is detached first so the old table does not stay bound while the
                // columns are cleared and recreated.
                gridControlWeather.DataSource = null; gvWeather.Columns.Clear();
                DataTable table = new DataTable(); table.Columns.Add("Kind", typeof(string));
                var kindColumn = gvWeather.Columns.AddVisible("Kind", " "); kindColumn.Fixed = FixedStyle.Left; kindColumn.Width = 85; kindColumn.OptionsColumn.AllowEdit = false;
                // All three rows are created up front but added only if at least one anchor
                // exists. A null story or an empty Anchors collection therefore gives zero data
                // rows.
                DataRow weatherRow = table.NewRow(), typeRow = table.NewRow(), fogRow = table.NewRow(); weatherRow["Kind"] = "Wx"; typeRow["Kind"] = "Type"; fogRow["Kind"] = "Fog";
                if (story?.Anchors != null)
                {
                    int index = 0;
                    // Anchors are sorted ascending by trigger value. Columns are named Anchor0,
                    // Anchor1 and so on by sorted position, and their type is object so one column
                    // can hold enum values in rows 0 and 2 and a string in row 1.
                    foreach (var anchor in story.Anchors.OrderBy(a => a.TriggerValue))
                    {
                        string name = "Anchor" + index++;
                        table.Columns.Add(name, typeof(object));
                        var column = gvWeather.Columns.AddVisible(name, FormatPosition(anchor.TriggerValue, story.TriggerMode));
                        column.Width = 165; column.OptionsColumn.AllowEdit = false;
                        weatherRow[name] = anchor.WeatherProfile; typeRow[name] = FriendlyName(anchor.WeatherProfile); fogRow[name] = anchor.FogMode;
                    }
                    if (index > 0) { table.Rows.Add(weatherRow); table.Rows.Add(typeRow); table.Rows.Add(fogRow); }
                }
                gridControlWeather.DataSource = table;
            }
            finally { gridControlWeather.EndUpdate(); }
            UpdateEditButton();
        }

        /// <summary>
        /// Editing is possible only when the control is not read-only and at least one data row
        /// exists.
        /// </summary>
        private void UpdateEditButton() => btnEditForecast.Enabled = !ReadOnly && gvWeather.DataRowCount > 0;
        /// <summary>
        /// Inserts a space wherever a lowercase letter is followed by an uppercase one, so
        /// "LightRain" becomes "Light Rain".
        /// </summary>
        private static string FriendlyName(object value) => Regex.Replace(value.ToString(), "([a-z])([A-Z])", "$1 $2");
        /// <summary>
        /// In Distance mode the value is divided by 1000 and shown with up to two decimals, so 1500
        /// becomes "1.5 km". Otherwise it is treated as seconds and floored: 3725.4 becomes
        /// "01:02:05". Under an hour the hours are dropped and the minutes are not wrapped, so 125
        /// becomes "02:05".
        /// </summary>
        private static string FormatPosition(double value, WeatherTriggerMode mode)
        {
            if (mode == WeatherTriggerMode.Distance) return (value / 1000.0).ToString("0.##", CultureInfo.InvariantCulture) + " km";
            double totalSeconds = Math.Floor(value), hours = Math.Floor(totalSeconds / 3600.0);
            return hours >= 1 ? string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", hours, Math.Floor(totalSeconds / 60.0) % 60, totalSeconds % 60) : string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", Math.Floor(totalSeconds / 60.0), totalSeconds % 60);
        }
        /// <summary>
        /// Disposes the designer container, which owns the SVG image collection.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }
        #region Component Designer generated code
        /// <summary>
        /// Designer layout: the top panel holds the buttons and heading, the bottom panel holds the
        /// description and the progress checkbox, and the grid fills the rest. The weather images
        /// are added here in the index order the constructor depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherPresentationControl));
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.btnEditForecast = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.lblPresetName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkShowWeatherProgress = new DevExpress.XtraEditors.CheckEdit();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.lblPresetDescription = new DevExpress.XtraEditors.LabelControl();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            this.gridControlWeather = new DevExpress.XtraGrid.GridControl();
            this.gvWeather = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.svgImageCollectionWeather = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWeatherProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWeather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWeather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionWeather)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.btnEditForecast);
            this.pnlTop.Controls.Add(this.btnClear);
            this.pnlTop.Controls.Add(this.btnBack);
            this.pnlTop.Controls.Add(this.lblPresetName);
            this.pnlTop.Controls.Add(this.labelControl1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(588, 79);
            this.pnlTop.TabIndex = 0;
            // 
            // btnEditForecast
            // 
            this.btnEditForecast.AllowFocus = false;
            this.btnEditForecast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditForecast.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditForecast.ImageOptions.SvgImage")));
            this.btnEditForecast.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.btnEditForecast.Location = new System.Drawing.Point(476, 8);
            this.btnEditForecast.Name = "btnEditForecast";
            this.btnEditForecast.Size = new System.Drawing.Size(99, 23);
            this.btnEditForecast.TabIndex = 9;
            this.btnEditForecast.Text = "Edit Forecast";
            // 
            // btnClear
            // 
            this.btnClear.AllowFocus = false;
            this.btnClear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnClear.ImageOptions.SvgImage")));
            this.btnClear.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.btnClear.Location = new System.Drawing.Point(39, 7);
            this.btnClear.Name = "btnClear";
            this.btnClear.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnClear.Size = new System.Drawing.Size(25, 18);
            this.btnClear.TabIndex = 8;
            this.btnClear.ToolTip = "Clear the Weather Story";
            // 
            // btnBack
            // 
            this.btnBack.AllowFocus = false;
            this.btnBack.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBack.ImageOptions.SvgImage")));
            this.btnBack.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.btnBack.Location = new System.Drawing.Point(10, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnBack.Size = new System.Drawing.Size(25, 18);
            this.btnBack.TabIndex = 7;
            this.btnBack.ToolTip = "Go back to preset selection";
            // 
            // lblPresetName
            // 
            this.lblPresetName.Location = new System.Drawing.Point(20, 59);
            this.lblPresetName.Name = "lblPresetName";
            this.lblPresetName.Size = new System.Drawing.Size(16, 13);
            this.lblPresetName.TabIndex = 1;
            this.lblPresetName.Text = "....";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(20, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(173, 18);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Your Weather Forecast";
            // 
            // chkShowWeatherProgress
            // 
            this.chkShowWeatherProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowWeatherProgress.Location = new System.Drawing.Point(424, 11);
            this.chkShowWeatherProgress.Name = "chkShowWeatherProgress";
            this.chkShowWeatherProgress.Properties.Caption = "Show Weather Progress";
            this.chkShowWeatherProgress.Size = new System.Drawing.Size(137, 20);
            this.chkShowWeatherProgress.TabIndex = 2;
            this.chkShowWeatherProgress.ToolTip = "Briefly displays weather progress at the top of the screen when a new weather anc" +
    "hor is reached.";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.lblPresetDescription);
            this.pnlBottom.Controls.Add(this.chkShowWeatherProgress);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 295);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(588, 39);
            this.pnlBottom.TabIndex = 0;
            // 
            // lblPresetDescription
            // 
            this.lblPresetDescription.Location = new System.Drawing.Point(10, 6);
            this.lblPresetDescription.Name = "lblPresetDescription";
            this.lblPresetDescription.Size = new System.Drawing.Size(16, 13);
            this.lblPresetDescription.TabIndex = 3;
            this.lblPresetDescription.Text = "....";
            // 
            // pnlGrid
            // 
            this.pnlGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGrid.Controls.Add(this.gridControlWeather);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 79);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(588, 216);
            this.pnlGrid.TabIndex = 1;
            // 
            // gridControlWeather
            // 
            this.gridControlWeather.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlWeather.Location = new System.Drawing.Point(0, 0);
            this.gridControlWeather.MainView = this.gvWeather;
            this.gridControlWeather.Name = "gridControlWeather";
            this.gridControlWeather.Size = new System.Drawing.Size(588, 216);
            this.gridControlWeather.TabIndex = 0;
            this.gridControlWeather.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWeather});
            // 
            // gvWeather
            // 
            this.gvWeather.GridControl = this.gridControlWeather;
            this.gvWeather.Name = "gvWeather";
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
            // WeatherPresentationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "WeatherPresentationControl";
            this.Size = new System.Drawing.Size(588, 334);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWeatherProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWeather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWeather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionWeather)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
