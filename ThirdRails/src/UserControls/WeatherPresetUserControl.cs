/*
 * Shows Weather presets as tiles in a TileView bound to a DataTable, taken either from the
 * built-in catalog or from the user's saved stories, and raises StorySelected with a ready Story
 * when a tile is clicked or activated with Enter or Space. RefreshPresets rebuilds every tile row
 * from the current source and duration, working out availability, a preview of weather icons and
 * two HTML templates per row. The flags _synchronizingDuration and _changingSource stop loops
 * between a bar item and its in-place editor. _durationChosen records an explicit duration choice,
 * so SynchronizeDuration and InitializeServiceDuration do not overwrite it.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using ThirdRails.Helpers;
using ThirdRailsCore.Data;
using BraneBex.Model;
using BraneBex.Presets;
using BraneBex.Variations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ThirdRails.Usercontrols {
    /// <summary>
    /// Selects a standard or user-created Weather preset and builds a Story with
    /// anchors spread across the requested duration.
    /// </summary>
    public partial class WeatherPresetUserControl : UserControl {
        /// <summary>
        /// Shown as the duration hint whenever the duration parses; it is replaced by the error
        /// text when it does not.
        /// </summary>
        private const string DurationHint = "Story duration in minutes (minimum 20).";
        private readonly WeatherStoryPresetCatalog _catalog = new();
        private readonly WeatherStoryPresetBuilder _builder = new();
        private readonly WeatherStoryVariationBuilder _variationBuilder = new();
        /// <summary>
        /// One row per preset, cleared and refilled by RefreshPresets; InitializeTiles defines the
        /// columns Id, Name, Description, MinimumText, Available, Template and SelectedTemplate.
        /// </summary>
        private readonly DataTable _tiles = new();
        /// <summary>
        /// True while code itself writes cboDuration.EditValue, so the handlers do not treat that
        /// write as an operator choice and do not refresh a second time or recurse.
        /// </summary>
        private bool _synchronizingDuration;
        /// <summary>
        /// Set once the operator or a caller picks a duration explicitly; after that
        /// SynchronizeDuration (unless forced) and InitializeServiceDuration leave the duration
        /// alone.
        /// </summary>
        private bool _durationChosen;
        /// <summary>
        /// Guards the two-way copy between cboSource and its in-place editor, so each handler
        /// ignores the write made by the other.
        /// </summary>
        private bool _changingSource;
        /// <summary>
        /// Created on the first LoadUserPresets call and reused afterwards.
        /// </summary>
        private WeatherStoryPresetDB _userPresetDatabase;
        private List<WeatherStoryPreset> _userPresets = new();
        /// <summary>
        /// Drawn in the empty tile view, but only while the source is "Yours"; LoadUserPresets
        /// swaps in an error text when loading fails.
        /// </summary>
        private string _userPresetMessage = "No saved Weather Stories yet. Create one in the Weather Preset Workshop.";
        /// <summary>
        /// Compared ordinally with each row's Id in CustomItemTemplate to pick the highlighted
        /// template.
        /// </summary>
        private string _selectedPresetId;

        private bool IsUserSource {
            get {
                // The match is ordinal and case-sensitive; a null EditValue gives false, which
                // means the built-in catalog is shown.
                return string.Equals(cboSource.EditValue?.ToString(), "Yours", StringComparison.Ordinal);
            }
        }

        /// <summary>Occurs when a Weather preset generates a new Story.</summary>
        public event EventHandler<WeatherStorySelectedEventArgs> StorySelected;

        /// <summary>
        /// Occurs when the operator requests that the selected Weather Story be reset.
        /// </summary>
        public event EventHandler ClearRequested;

        /// <summary>Occurs when the operator requests a new Story in the Weather Editor.</summary>
        public event EventHandler CreateStoryRequested;

        /// <summary>Gets or sets the Workshop preset that owns the selected Weather Story.</summary>
        public string SelectedPresetId {
            get {
                return _selectedPresetId;
            }

            set {
                // Assigning the current value again does nothing. Otherwise RefreshData re-runs
                // CustomItemTemplate, so the check mark moves to the new tile.
                if (_selectedPresetId == value) {
                    return;
                }

                _selectedPresetId = value;
                tileView1.RefreshData();
            }
        }

        /// <summary>Gets or sets whether the Weather Editor has a selectable Story.</summary>
        public bool CanClear {
            get {
                return btnClear.Enabled;
            }

            set {
                // RefreshPresets then rebuilds all tiles and re-reads the duration hint.
                btnClear.Enabled = value;
                RefreshPresets();
            }
        }

        /// <summary>Initializes the Weather preset control.</summary>
        public WeatherPresetUserControl() {
            // Must run first, because every handler below attaches to items created by the
            // designer.
            InitializeComponent();

            btnCreateStory.ItemClick += (sender, e) => {
                if (!this.Enabled || !btnCreateStory.Enabled) {
                    return;
                }

                // PostEditor commits text still being typed in the in-place duration editor, so
                // TryGetDuration reads what the operator sees.
                foreach (BarEditItemLink link in cboDuration.Links) {
                    link.PostEditor();
                }

                // An invalid duration shows its error as the hint and suppresses the event; a
                // valid one restores the normal hint.
                if (!TryGetDuration(out _, out string durationError)) {
                    cboDuration.Hint = durationError;
                    return;
                }
                cboDuration.Hint = DurationHint;

                CreateStoryRequested?.Invoke(this, EventArgs.Empty);
            };
            btnClear.Enabled = false;
            btnClear.ItemClick += (sender, e) => {
                if (this.Enabled && btnClear.Enabled) {
                    ClearRequested?.Invoke(this, EventArgs.Empty);
                }
            };
            // When the source changes, any open in-place editor gets the new value and the saved
            // stories are reloaded from the database (only when switching to "Yours"); then the
            // tiles are rebuilt. The flag stops the editor handler below from writing the value
            // back.
            cboSource.EditValueChanged += (sender, e) => {
                if (_changingSource) {
                    return;
                }

                _changingSource = true;
                try {
                    foreach (BarEditItemLink link in cboSource.Links) {
                        if (link.ActiveEditor != null) {
                            link.ActiveEditor.EditValue = cboSource.EditValue;
                        }
                    }
                    if (IsUserSource) {
                        LoadUserPresets();
                    }
                    RefreshPresets();
                }
                finally {
                    _changingSource = false;
                }
            };
            // DisableTextEditor lets the operator pick only the listed items and never type a
            // free-text source.
            RepositoryItemComboBox sourceEditor = (RepositoryItemComboBox)cboSource.Edit;
            sourceEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Passes a value picked in the in-place editor straight to the bar item, so the source
            // switch takes effect without leaving the editor.
            sourceEditor.EditValueChanged += (sender, e) => {
                if (_changingSource) {
                    return;
                }
                if (sender is DevExpress.XtraEditors.BaseEdit editor) {
                    cboSource.EditValue = editor.EditValue;
                }
            };

            RepositoryItemComboBox durationEditor = cboDuration.Edit as RepositoryItemComboBox;
            // These are suggestions only. The Standard style lets the operator type any number,
            // and TryGetDuration then validates it.
            durationEditor.Items.AddRange(new object[] { 20, 30, 45, 60, 90, 120 });
            durationEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cboDuration.Hint = DurationHint;
            // This is set before the handler below is attached, so the default of 60 does not
            // count as a chosen duration. InitializeTiles must create the columns before the first
            // RefreshPresets.
            cboDuration.EditValue = 60;
            InitializeTiles();
            // A change not made by code (flag false) counts as an operator choice and refreshes
            // availability.
            cboDuration.EditValueChanged += (sender, e) => {
                if (!_synchronizingDuration) {
                    _durationChosen = true;
                    RefreshPresets();
                }
            };
            // A pick from the drop-down list arrives through EditValue; typed text arrives through
            // TextChanged (DurationEditorTextChanged), so tiles update with each keystroke.
            durationEditor.EditValueChanged += (sender, e) => {
                SynchronizeDurationEditor(sender as DevExpress.XtraEditors.BaseEdit, false);
            };
            cboDuration.ShownEditor += (sender, e) => {
                BarEditItemLink link = (BarEditItemLink)e.Link;
                Control control = (Control)link.ActiveEditor;
                // Removing the handler before adding it keeps it from stacking each time the
                // editor is shown again.
                control.TextChanged -= DurationEditorTextChanged;
                control.TextChanged += DurationEditorTextChanged;
            };

            // Only a left-button release over a tile selects it; clicks on empty space are
            // ignored.
            gridControlPresets.MouseUp += (sender, e) => {
                if (e.Button != MouseButtons.Left) {
                    return;
                }

                TileViewHitInfo hit = tileView1.CalcHitInfo(e.Location);
                if (hit.InItem) {
                    SelectPreset(hit.RowHandle);
                }
            };
            // Enter or Space with no modifier activates the focused tile. Marking the key handled
            // and suppressed keeps the grid from also processing it.
            gridControlPresets.KeyDown += (sender, e) => {
                if (e.Modifiers != Keys.None ||
                    (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Space)) {
                    return;
                }

                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectPreset(tileView1.FocusedRowHandle);
            };
            // The tile markup and styles are rebuilt whenever the skin changes.
            gridControlPresets.LookAndFeel.StyleChanged += (sender, e) => RefreshPresets();
            RefreshPresets();
        }

        /// <summary>Reads and validates the operator's requested Story duration.</summary>
        public bool TryGetDuration(out TimeSpan duration, out string error) {
            duration = TimeSpan.Zero;
            error = null;

            // Convert.ToString handles both the int written by SetDurationMinutes and the string
            // from typed text. NumberStyles.None accepts digits only: "45" passes, " 45 " passes
            // after Trim, and "-5", "45.5" and "1,000" fail, as does "19" (below 20) and anything
            // beyond int range.
            string minutes = Convert.ToString(cboDuration.EditValue, CultureInfo.CurrentCulture)?.Trim();
            if (!int.TryParse(minutes, NumberStyles.None, CultureInfo.CurrentCulture, out int parsed) ||
                parsed < 20) {
                error = "Enter a whole number of minutes, at least 20.";
                return false;
            }

            duration = TimeSpan.FromMinutes(parsed);
            return true;
        }

        private void DurationEditorTextChanged(object sender, EventArgs e) {
            SynchronizeDurationEditor(sender as DevExpress.XtraEditors.BaseEdit, true);
        }

        /// <summary>
        /// useText is true when called from TextChanged, because typed text is not yet in
        /// EditValue. Under the guard, the bar handler at 431 does not refresh as well; this method
        /// refreshes once and then shows the error on the editor.
        /// </summary>
        private void SynchronizeDurationEditor(DevExpress.XtraEditors.BaseEdit editor, bool useText) {
            if (_synchronizingDuration || editor == null) {
                return;
            }

            _durationChosen = true;
            _synchronizingDuration = true;
            try {
                cboDuration.EditValue = useText ? editor.Text : editor.EditValue;
            }
            finally {
                _synchronizingDuration = false;
            }

            RefreshPresets();
            editor.ErrorText = TryGetDuration(out _, out string error) ? string.Empty : error;
        }

        /// <summary>
        /// Initializes the duration only when a valid saved Story can be longer than
        /// the minimum preset duration. Existing operator selections are preserved.
        /// </summary>
        public void SynchronizeDuration(WeatherStory story, bool useStoryDuration = false) {
            // Forcing with useStoryDuration overrides an earlier choice and then marks the
            // duration as chosen.
            if (_durationChosen && !useStoryDuration) {
                return;
            }

            // Only time-triggered stories with at least two anchors qualify. The last anchor's
            // TriggerValue divided by 60 must be a whole number of minutes, at least 20: 2700
            // gives 45 and is accepted, 2730 gives 45.5 and is rejected, 1080 gives 18 and is
            // rejected.
            if (story?.TriggerMode != WeatherTriggerMode.Time ||
                story.Anchors == null || story.Anchors.Count < 2) {
                return;
            }

            double minutes = story.Anchors.Last().TriggerValue / 60.0;
            if (double.IsNaN(minutes) || double.IsInfinity(minutes) ||
                minutes < 20 || minutes > int.MaxValue || minutes != Math.Truncate(minutes)) {
                return;
            }

            if (useStoryDuration) {
                _durationChosen = true;
            }
            SetDurationMinutes((int)minutes);
        }

        /// <summary>
        /// Gets or sets an explicit duration chosen for a new preview without changing
        /// the operator-selected duration used by subsequently opened stories.
        /// </summary>
        public int? PreferredDurationMinutes {
            get {
                // Returns null unless a duration was chosen explicitly and still parses.
                return _durationChosen && TryGetDuration(out TimeSpan duration, out _) ?
                    (int)duration.TotalMinutes : default(int?);
            }

            set {
                // Null or values below 20 clear the chosen flag and leave the combo unchanged; for
                // example, 15 clears the flag and keeps the current duration.
                _durationChosen = value.HasValue && value.Value >= 20;
                if (_durationChosen) {
                    SetDurationMinutes(value.Value);
                }
            }
        }

        /// <summary>Initializes an unconfigured duration from the selected service.</summary>
        public void InitializeServiceDuration(TimeSpan? duration) {
            if (_durationChosen || !duration.HasValue || duration.Value < TimeSpan.Zero) {
                return;
            }

            // Rounds to whole minutes, then raises anything shorter to 20: 12.6 becomes 13 and
            // then 20, while 47.4 becomes 47. _durationChosen stays false, so a later story
            // duration can still replace this value.
            double service = Math.Round(duration.Value.TotalMinutes);
            if (service <= int.MaxValue) {
                SetDurationMinutes((int)Math.Max(20, service));
            }
        }

        /// <summary>
        /// Writes to the bar item and to any open editor under the guard, so neither handler marks
        /// the duration as chosen; each caller decides that flag itself.
        /// </summary>
        private void SetDurationMinutes(int minutes) {
            _synchronizingDuration = true;
            try {
                cboDuration.EditValue = minutes;
                foreach (BarEditItemLink link in cboDuration.Links) {
                    if (link.ActiveEditor != null) {
                        link.ActiveEditor.EditValue = minutes;
                    }
                }
            }
            finally {
                _synchronizingDuration = false;
            }

            RefreshPresets();
        }

        private void InitializeTiles() {
            // The column order must match the argument order of _tiles.Rows.Add in RefreshPresets.
            // These four become TileView fields for the ${...} placeholders in the markup.
            string[] columns = {
                nameof(WeatherStoryPreset.Id), nameof(WeatherStoryPreset.Name),
                nameof(WeatherStoryPreset.Description), "MinimumText"
            };
            foreach (string column in columns) {
                _tiles.Columns.Add(column, typeof(string));
                tileView1.Columns.Add(new TileViewColumn { FieldName = column, Visible = true });
            }

            // These columns are not TileView columns; ItemCustomize and CustomItemTemplate read
            // them from the data row.
            _tiles.Columns.Add("Available", typeof(bool));
            _tiles.Columns.Add("Template", typeof(DevExpress.Utils.Html.HtmlTemplate));
            _tiles.Columns.Add("SelectedTemplate", typeof(DevExpress.Utils.Html.HtmlTemplate));
            tileView1.OptionsBehavior.Editable = false;
            tileView1.OptionsTiles.HighlightFocusedTileStyle =
                HighlightFocusedTileStyle.DottedBorder;
            tileView1.OptionsTiles.Orientation = Orientation.Vertical;
            tileView1.OptionsTiles.ColumnCount = 2;
            tileView1.OptionsTiles.ItemSize = new Size(275, 132);
            tileView1.OptionsTiles.Padding = new Padding(8);
            tileView1.OptionsTiles.IndentBetweenItems = 8;
            tileView1.OptionsTiles.StretchItems = true;
            tileView1.HtmlImages = svgImageCollectionWeather;
            // The custom empty text applies only to the user source; an empty catalog falls back
            // to default drawing.
            tileView1.CustomDrawEmptyForeground += (sender, e) => {
                if (!IsUserSource) {
                    return;
                }

                e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                e.Appearance.TextOptions.VAlignment = VertAlignment.Center;
                e.Appearance.DrawString(e.Cache, _userPresetMessage, e.Bounds);
                e.Handled = true;
            };
            tileView1.ItemCustomize += (sender, e) => {
                bool available = false;
                // available is set inside the pattern only when the row's cell holds a bool. A
                // tile is enabled only when the control, the grid and the row's Available flag all
                // allow it.
                bool viewEnabled =
                    Enabled &&
                    gridControlPresets.Enabled &&
                    sender is TileView tileView &&
                    tileView.GetDataRow(e.RowHandle)?["Available"] is bool enabled && (available = enabled);
                e.Item.Enabled = viewEnabled && available;
            };
            // Each row gets its check-marked template when its Id equals _selectedPresetId, and
            // its plain template otherwise.
            tileView1.CustomItemTemplate += (sender, e) => {
                DataRow row = tileView1.GetDataRow(e.RowHandle);
                if (row != null) {
                    string suffix = string.Equals(
                        (string)row["Id"], _selectedPresetId, StringComparison.Ordinal) ?
                        "SelectedTemplate" : "Template";
                    e.HtmlTemplate = (DevExpress.Utils.Html.HtmlTemplate)row[suffix];
                }
            };
            gridControlPresets.DataSource = _tiles;
        }

        private void RefreshPresets() {
            // The duration is parsed once per refresh and shared by every preset.
            bool hasDuration = TryGetDuration(out TimeSpan duration, out string durationError);
            cboDuration.Hint = hasDuration ? DurationHint : durationError;
            string tileStyles = CreateTileStyles();
            gridControlPresets.BeginUpdate();
            try {
                // All rows are dropped and rebuilt on each refresh, including every duration
                // keystroke.
                _tiles.Rows.Clear();
                IEnumerable<WeatherStoryPreset> presets = IsUserSource ?
                    _userPresets : _catalog.Presets;
                foreach (WeatherStoryPreset preset in presets) {
                    // A user preset is available when it is valid and either distance-triggered or
                    // the duration parses. A catalog preset also needs the duration to meet its
                    // MinimumDuration: with a minimum of 30 minutes, a 20-minute duration greys
                    // the tile and shows no preview, while 45 builds one.
                    bool user = preset.Source == WeatherStoryPresetSource.User;
                    bool valid = user && IsValidUserPreset(preset);
                    bool available = user ? valid && (preset.Story.TriggerMode == WeatherTriggerMode.Distance || hasDuration) :
                        hasDuration && (!preset.MinimumDuration.HasValue || duration >= preset.MinimumDuration.Value);
                    bool hasMinimum = !user && preset.MinimumDuration.HasValue;
                    // For example, 90 minutes formats as "90 min" and 22.5 as "22.5 min"; user
                    // presets never show a minimum.
                    string minimum = hasMinimum ?
                        preset.MinimumDuration.Value.TotalMinutes.ToString("0.##", CultureInfo.CurrentCulture) + " min" :
                        string.Empty;
                    // A valid user preset previews its stored story as is, without fitting it to
                    // the duration. An available catalog preset previews a story built for the
                    // current duration, without random holds. Anything else shows no icons.
                    WeatherStory preview = user ? valid ? preset.Story : null : available ? _builder.Build(preset, duration) : null;
                    string markup = CreateTileMarkup(preview, available, hasMinimum);
                    // The selected variant puts a check mark after the name placeholder and adds a
                    // blue background to the same styles.
                    string selectedMarkup = markup.Replace("${Name}", "${Name} <span class='selected-mark'>&#10003;</span>");
                    _tiles.Rows.Add(preset.Id, preset.Name, preset.Description, minimum, available,
                        new DevExpress.Utils.Html.HtmlTemplate(markup, tileStyles),
                        new DevExpress.Utils.Html.HtmlTemplate(selectedMarkup,
                            tileStyles + ".tile { background-color:#E6F1FA; } " +
                            ".tile:hover { background-color:#DCEBF7; }" +
                            ".selected-mark { color:#2476B8; font-size:20px; font-weight:bold; margin-left:4px; }"));
                }
            }
            finally {
                gridControlPresets.EndUpdate();
            }
        }

        /// <summary>Reloads saved custom Weather Stories and refreshes the visible presets.</summary>
        internal void RefreshUserPresets() {
            // Always reloads from the database, but rebuilds tiles only while the user source is
            // showing.
            LoadUserPresets();
            if (IsUserSource) {
                RefreshPresets();
            }
        }

        private void LoadUserPresets() {
            // Resetting first means a failed load leaves an empty list and the error message.
            _userPresets = new List<WeatherStoryPreset>();
            _userPresetMessage = "No saved Weather Stories yet. Create one in the Weather Preset Workshop.";
            try {
                _userPresetDatabase ??= new WeatherStoryPresetDB(FileHelper.GetWeatherPresetDBFileName());
                // Keeps only User-source entries and sorts them by name, ignoring case, under the
                // current culture.
                _userPresets = _userPresetDatabase.GetPresets()
                    .Where(p => p.Source == WeatherStoryPresetSource.User)
                    .OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase)
                    .ToList();
            }
            catch (Exception ex) {
                // The failure is reported in a message box and also stays as the empty-view text.
                _userPresetMessage = "Could not load your Weather Stories.";
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    this, _userPresetMessage + Environment.NewLine + ex.Message,
                    "Weather Presets", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A preset is valid when ValidateStoryForEditor does not throw InvalidOperationException;
        /// other exception types propagate.
        /// </summary>
        private static bool IsValidUserPreset(WeatherStoryPreset preset) {
            try {
                WeatherEditorControl.ValidateStoryForEditor(preset.Story);
                return true;
            }
            catch (InvalidOperationException) {
                return false;
            }
        }

        private void SelectPreset(int rowHandle) {
            // Rejects handles outside the data rows, such as the negative handle when nothing is
            // focused.
            if (!this.Enabled || rowHandle < 0 || rowHandle >= _tiles.Rows.Count) {
                return;
            }

            // Commits typed duration text before it is read below.
            foreach (BarEditItemLink link in cboDuration.Links) {
                link.PostEditor();
            }

            // The preset is looked up again by Id in the live list or catalog; a preset that can
            // no longer be found is ignored.
            string id = (string)tileView1.GetDataRow(rowHandle)["Id"];
            WeatherStoryPreset preset = IsUserSource ?
                _userPresets.FirstOrDefault(p => p.Id == id) : _catalog.GetPreset(id);
            if (preset == null) {
                return;
            }
            if (preset.Source == WeatherStoryPresetSource.User) {
                if (!IsValidUserPreset(preset)) {
                    return;
                }
                WeatherStory userStory;
                try {
                    // Time-triggered stories are fitted to the requested duration, and
                    // distance-triggered ones are copied. If either step throws
                    // InvalidOperationException, a message box shows the error and the selection
                    // is abandoned.
                    if (preset.Story.TriggerMode == WeatherTriggerMode.Time) {
                        if (!TryGetDuration(out TimeSpan userDuration, out string userDurationError)) {
                            cboDuration.Hint = userDurationError;
                            return;
                        }
                        userStory = WeatherEditorControl.FitTimeStory(preset.Story, userDuration);
                    }
                    else {
                        userStory = WeatherEditorControl.CopyStory(preset.Story);
                    }
                }
                catch (InvalidOperationException ex) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        this, ex.Message, "Weather Story",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Marking the duration as chosen keeps later unforced SynchronizeDuration calls
                // from replacing it.
                userStory.Season = Season.Auto;
                _durationChosen = true;
                SelectedPresetId = preset.Id;
                StorySelected?.Invoke(this, new WeatherStorySelectedEventArgs(userStory, preset.Name, preset.Description, preset.Id));
                return;
            }

            if (!TryGetDuration(out TimeSpan duration, out string error)) {
                cboDuration.Hint = error;
                return;
            }
            cboDuration.Hint = DurationHint;

            // Catalog presets get a freshly built story with random holds added; below the minimum
            // duration, nothing happens.
            if (!preset.MinimumDuration.HasValue || duration >= preset.MinimumDuration.Value) {
                WeatherStory story = _builder.Build(preset, duration);
                story = _variationBuilder.AddRandomHolds(story);
                SelectedPresetId = preset.Id;
                StorySelected?.Invoke(this, new WeatherStorySelectedEventArgs(story, preset.Name,
                    preset.Description, preset.Id));
            }
        }

        /// <summary>
        /// Builds the tile markup; the ${...} placeholders are filled from the row's fields, and
        /// the disabled class greys the name and border.
        /// </summary>
        private string CreateTileMarkup(WeatherStory preview, bool available,
            bool hasMinimum) {
            StringBuilder markup = new StringBuilder("<div class='tile");
            if (!available) {
                markup.Append(" disabled");
            }
            markup.Append("'>");
            markup.Append("<div class='heading'><div class='name'>${Name}</div>");
            if (hasMinimum) {
                markup.Append("<div class='minimum'><span class='clock'>" +
                    "<span class='hour-hand'></span><span class='minute-hand'></span>" +
                    "</span>${MinimumText}</div>");
            }
            markup.Append("</div>");
            markup.Append("<div class='description'>${Description}</div><div class='progression'>");
            if (preview != null) {
                // The key list keeps the order in which the designer added the images. Each
                // weather profile's integer value indexes into it, so the enum order must match
                // that image order; values outside the range leave an empty icon box.
                string[] keys = svgImageCollectionWeather.Keys.ToArray();
                for (int i = 0; i < preview.Anchors.Count; i++) {
                    WeatherProfileType weather = preview.Anchors[i].WeatherProfile;
                    int imageIndex = (int)weather;
                    // Icons are grouped six to a row: i % 6 == 0 opens a row, and i % 6 == 5 or
                    // the last anchor closes it. Eight anchors give a row of six and a row of two,
                    // with an arrow before every icon except the first in each row.
                    if (i % 6 == 0) {
                        markup.Append("<div class='progression-row'>");
                    }

                    markup.Append("<span class='step'>");
                    if (i % 6 > 0) {
                        markup.Append("<span class='arrow'>&#8594;</span>");
                    }

                    markup.Append("<span class='icon-box'>");
                    if (imageIndex >= 0 && imageIndex < keys.Length) {
                        markup.Append("<img class='weather' src='")
                            .Append(WebUtility.HtmlEncode(keys[imageIndex]))
                            .Append("' alt='")
                            .Append(weather)
                            .Append("' />");
                    }
                    markup.Append("</span></span>");

                    if (i % 6 == 5 || i == preview.Anchors.Count - 1) {
                        markup.Append("</div>");
                    }
                }
            }
            markup.Append("</div></div>");
            return markup.ToString();
        }

        /// <summary>
        /// Shared styles for both templates. The fixed heights (62px progression, 30px rows) leave
        /// room for two icon rows inside each tile.
        /// </summary>
        private string CreateTileStyles() {
            return ".tile { font-family:Tahoma; display:flex; flex-direction:column; height:112px; " +
                "padding:8px; border:1px solid #E2E8F0; border-left:3px solid #2476B8; " +
                "border-radius:6px; background-color:#FAFBFC; color:#253447; }" +
                ".tile:hover { background-color:#F1F5F9; }" +
                ".name { font-size:14px; font-weight:bold; margin-bottom:3px; color:#253447; }" +
                ".description { font-size:11px; height:26px; color:#64748B; }" +
                ".progression { display:flex; flex-direction:column; height:62px; margin-top:2px; flex-shrink:0; }" +
                ".progression-row { display:flex; align-items:center; height:30px; margin-bottom:2px; flex-shrink:0; }" +
                ".step { display:flex; align-items:center; height:30px; flex-shrink:0; }" +
                ".icon-box { display:flex; align-items:center; justify-content:center; width:30px; height:30px; flex-shrink:0; }" +
                ".weather { width:27px; height:27px; }" +
                ".arrow { display:flex; align-items:center; justify-content:center; font-size:12px; width:10px; height:30px; margin:0 2px; color:#7890A6; }" +
                ".heading { display:flex; align-items:center; justify-content:space-between; }" +
                ".minimum { display:flex; align-items:center; font-size:10px; color:#64748B; margin-left:6px; flex-shrink:0; }" +
                ".clock { position:relative; width:10px; height:10px; border:1px solid #64748B; border-radius:6px; margin-right:4px; }" +
                ".hour-hand { position:absolute; left:4px; top:2px; width:1px; height:4px; background-color:#64748B; }" +
                ".minute-hand { position:absolute; left:4px; top:5px; width:3px; height:1px; background-color:#64748B; }" +
                ".disabled .name { color:#94A3B8; } .disabled { border-left-color:#CBD5E1; }";
        }

    }
}
