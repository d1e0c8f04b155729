/*
 * A WinForms editor for a weather story. A story is a season, a trigger mode (time or distance)
 * and an ordered list of 2 to MaxAnchorCount anchors, each holding a trigger value, a weather
 * profile and a fog mode. The grid is bound directly to the _anchors list. Inserting, creating a
 * span, removing, rippling a trigger edit and fitting all change that list in place, renumber
 * Sequence, refresh the grid, then call UpdateButtons and ForecastChanged, which revalidates and
 * updates the error label. Time triggers are held as seconds and shown as hh:mm:ss; distance
 * triggers are held as metres and shown as kilometres. Stories enter and leave as copies, through
 * LoadStory, TryCreateWeatherStory, JSON files or the randomizer form, and each one is checked by
 * ValidateStoryForEditor.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ThirdRails.Helpers;
using ThirdRails.Forms;
using BraneBex.Model;
using System.Security;


namespace ThirdRails.Usercontrols
{
    public partial class WeatherEditorControl : UserControl
    {
        /// <summary>
        /// Upper limit enforced by the new-item row, Insert, Create Span, validation and story
        /// loading alike.
        /// </summary>
        internal const int MaxAnchorCount = 12;

        /// <summary>
        /// The one list the grid binds to. Anchors, TryCreateWeatherStory and LoadStoryIntoEditor
        /// pass copies across the boundary, so outside code never holds these instances.
        /// </summary>
        private readonly BindingList<WeatherAnchor> _anchors = new BindingList<WeatherAnchor>();
        /// <summary>
        /// Starts true so that events raised while the constructor fills the controls neither
        /// revalidate nor ripple. It is cleared as the constructor's last step.
        /// </summary>
        private bool _suppressForecastChanges = true;
        /// <summary>
        /// Re-entrancy guard. UpdateValidationState commits grid edits, which can raise
        /// CellValueChanged and call back into ForecastChanged.
        /// </summary>
        private bool _updatingValidation;
        /// <summary>
        /// The anchor whose At cell editor is open, or null. Only changes to this anchor ripple
        /// into the anchors after it.
        /// </summary>
        private WeatherAnchor _triggerEditAnchor;
        /// <summary>
        /// The edited anchor's trigger value as of the last ripple. ApplyTriggerRipple shifts later
        /// anchors by the difference from this value.
        /// </summary>
        private double _triggerEditValue;
        /// <summary>
        /// Key built from the trigger mode, the selected indices and every trigger value. The
        /// length box is recomputed only when this key changes.
        /// </summary>
        private string _fitContext;
        /// <summary>
        /// Set while FitAnchors writes values back, so RefreshFitControls does not overwrite the
        /// length box halfway through.
        /// </summary>
        private bool _applyingFit;
        /// <summary>
        /// The length value captured when its editor is shown or entered. Escape restores it.
        /// </summary>
        private object _fitLengthBeforeEdit;
        private const string InvalidFitLengthMessage = "Enter a positive, finite fit length.";
        private bool _readOnly;
        private bool _autoSeasonOnly;
        private const string StoryFileFilter = "Weather Story (*.json)|*.json|All files (*.*)|*.*";
        /// <summary>
        /// Passed to the randomizer form when a story is generated.
        /// </summary>
        private TimeSpan? _serviceDuration;
        private double? _serviceDistanceKm;

        /// <summary>
        /// Order matters here. Trigger mode must be set before InitializeGrid and
        /// InitializeAnchors, because both read SelectedTriggerMode. Events are wired only after
        /// the default anchors exist.
        /// </summary>
        public WeatherEditorControl()
        {
            this.InitializeComponent();
            InitializeSeason();
            InitializeTriggerMode();
            InitializeAnchorStep();
            InitializeWeatherProfiles();
            InitializeGrid();
            InitializeAnchors();
            WireEvents();
            UpdateButtons();
            UpdateValidationState(out _);
            _suppressForecastChanges = false;
        }

        [DefaultValue(false)]
        public bool AutoSeasonOnly
        {
            get => _autoSeasonOnly;
            // Setting true forces the season to Auto and locks the combo. The EditValueChanged
            // handler also snaps any later change back to Auto.
            set
            {
                _autoSeasonOnly = value;
                if (value)
                    cboSeason.EditValue = Season.Auto;
                cboSeason.Enabled = !_readOnly && !value;
            }
        }

        /// <summary>
        /// btnSaveStory is not touched, so saving stays available in read-only mode. When read-only
        /// is on, UpdateButtons returns early and the disabled states set here remain. When it is
        /// off, UpdateButtons recomputes Insert, Remove and Create Span from the focused row.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            _readOnly = readOnly;
            cboSeason.Enabled = !readOnly && !_autoSeasonOnly;
            rgTriggerBy.Enabled = !readOnly;
            gvAnchors.OptionsBehavior.Editable = !readOnly;
            cboDefaultAnchorStep.Enabled = !readOnly;
            btnGenerateStory.Enabled = !readOnly;
            btnLoadStory.Enabled = !readOnly;
            btnAddAnchor.Enabled = !readOnly;
            btnRemoveAnchor.Enabled = !readOnly;
            btnCreateSpan.Enabled = !readOnly;
            btnClear.Enabled = !readOnly;
            UpdateButtons();
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set => SetReadOnly(value);
        }

        /// <summary>
        /// The header is docked to the top and placed just after panelControl1 in the control
        /// order. Because WinForms docks later children first, the header lands between the toolbar
        /// and the season panel.
        /// </summary>
        internal void AddHeaderControl(Control header)
        {
            header.Dock = DockStyle.Top;
            Controls.Add(header);
            Controls.SetChildIndex(header, Controls.GetChildIndex(panelControl1) + 1);
        }

        /// <summary>
        /// Lists every Season value and disables typing, so EditValue always holds a Season. The
        /// cast in SelectedSeason depends on that.
        /// </summary>
        private void InitializeSeason()
        {
            cboSeason.Properties.Items.Clear();
            foreach (Season season in Enum.GetValues(typeof(Season)))
                cboSeason.Properties.Items.Add(season);
            cboSeason.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboSeason.EditValue = Season.Auto;
        }
        /// <summary>
        /// Each radio item carries the enum value itself, so the cast in SelectedTriggerMode works.
        /// </summary>
        private void InitializeTriggerMode()
        {
            rgTriggerBy.Properties.Items.Clear();
            foreach (WeatherTriggerMode triggerMode in Enum.GetValues(typeof(WeatherTriggerMode)))
                rgTriggerBy.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(triggerMode, triggerMode.ToString()));
            rgTriggerBy.EditValue = WeatherTriggerMode.Time;
        }

        /// <summary>
        /// The step is in minutes or kilometres; CreateNextAnchor multiplies it by FitUnit. The Add
        /// button is relabelled because it inserts between existing anchors.
        /// </summary>
        private void InitializeAnchorStep()
        {
            cboDefaultAnchorStep.Properties.Items.Clear();
            cboDefaultAnchorStep.Properties.Items.AddRange(new object[] { 5, 10, 15, 20, 30 });
            cboDefaultAnchorStep.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboDefaultAnchorStep.EditValue = 10;
            btnAddAnchor.Text = "Insert";
        }

        /// <summary>
        /// The image for each profile is the image at the index equal to the enum's integer value,
        /// so the enum order must match the order of the SVG collection. A value outside the
        /// collection gets -1 rather than an out-of-range index.
        /// </summary>
        private void InitializeWeatherProfiles()
        {
            repositoryItemComboBoxWeather.Items.Clear();
            repositoryItemComboBoxWeather.SmallImages = svgImageCollectionWeather;
            foreach (WeatherProfileType type in Enum.GetValues(typeof(WeatherProfileType)))
            {
                int imageIndex = (int)type;
                if (imageIndex < 0 || imageIndex >= svgImageCollectionWeather.Count)
                    imageIndex = -1;
                repositoryItemComboBoxWeather.Items.Add(
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        type.ToString(),
                        type,
                        imageIndex));
            }
            repositoryItemComboBoxWeather.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// The fog column is created in code. Sorting, grouping, filtering and column moving are
        /// turned off, because row order must match _anchors order for Sequence checks, rippling
        /// and index lookups. Row deletion is disabled so that removal goes through RemoveAnchor,
        /// which renumbers the anchors and re-zeroes the first one.
        /// </summary>
        private void InitializeGrid()
        {
            colAt.FieldName = nameof(WeatherAnchor.TriggerValue);
            colAt.ToolTip = "Editing shifts following anchors.";
            colWeather.FieldName = nameof(WeatherAnchor.WeatherProfile);
            colWeather.ColumnEdit = repositoryItemComboBoxWeather;

            var fogEditor = new RepositoryItemImageComboBox { TextEditStyle = TextEditStyles.DisableTextEditor };
            foreach (var mode in new[] { FogMode.Subtle, FogMode.None, FogMode.Haze, FogMode.Fog, FogMode.DenseFog })
                fogEditor.Items.Add(new ImageComboBoxItem(mode == FogMode.DenseFog ? "Dense Fog" : mode.ToString(), mode));
            gridControlAnchors.RepositoryItems.Add(fogEditor);

            var fogColumn = new GridColumn
            {
                Name = "colFogMode",
                FieldName = nameof(WeatherAnchor.FogMode),
                Caption = "Fog",
                ColumnEdit = fogEditor,
                Visible = true,
                VisibleIndex = 2,
                Width = 80
            };
            fogColumn.OptionsColumn.FixedWidth = true;
            gvAnchors.Columns.Add(fogColumn);

            InitializeDistanceEditor();
            InitializeTimeEditor();
            gvAnchors.OptionsBehavior.AutoPopulateColumns = false;
            // Multi-row selection feeds GetFitSelection, which chooses between fitting the whole
            // story and fitting the selected range.
            gvAnchors.OptionsSelection.MultiSelect = true;
            gvAnchors.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            seLength.Edit.DisplayFormat.FormatType = FormatType.Numeric;
            seLength.Edit.EditFormat.FormatType = FormatType.Numeric;
            seLength.Edit.EditFormat.FormatString = "0.########";

            gvAnchors.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gvAnchors.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gvAnchors.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gvAnchors.OptionsCustomization.AllowSort = false;
            gvAnchors.OptionsCustomization.AllowGroup = false;
            gvAnchors.OptionsCustomization.AllowFilter = false;
            gvAnchors.OptionsCustomization.AllowColumnMoving = false;
            gvAnchors.SortInfo.Clear();
        }

        // Distance anchors are stored in metres but shown and edited in kilometres.
        private void InitializeDistanceEditor()
        {
            var distanceEditor = new RepositoryItemTextEdit();
            gridControlAnchors.RepositoryItems.Add(distanceEditor);
            // Turns the stored metres into kilometre text for the editor, e.g. 12500 becomes 12.5.
            distanceEditor.FormatEditValue += (sender, e) =>
            {
                if (!(e.Value is double metres)) return;
                e.Value = (metres / 1000d).ToString("R", CultureInfo.CurrentCulture);
                e.Handled = true;
            };
            // Kilometre text becomes metres, e.g. 3.2 becomes 3200. Text that does not parse is
            // left unhandled for the editor's default handling.
            distanceEditor.ParseEditValue += (sender, e) =>
            {
                if (!(e.Value is string text)) return;
                if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double kilometres)) return;
                e.Value = kilometres * 1000d;
                e.Handled = true;
            };
            // In distance mode the At cell uses this editor; in time mode InitializeTimeEditor
            // supplies a time-span editor instead.
            gvAnchors.CustomRowCellEdit += (sender, e) =>
            {
                if (e.Column == colAt && SelectedTriggerMode == WeatherTriggerMode.Distance)
                    e.RepositoryItem = distanceEditor;
            };
            // The displayed value is rounded to two decimals of a kilometre, e.g. 1500 metres
            // shows as 1.5.
            gvAnchors.CustomColumnDisplayText += (sender, e) =>
            {
                if (e.Column == colAt && SelectedTriggerMode == WeatherTriggerMode.Distance
                    && e.Value is double metres)
                    e.DisplayText = (metres / 1000d).ToString("0.##", CultureInfo.CurrentCulture);
            };
        }

        /// <summary>
        /// In time mode colAt is an unbound column. This handler converts the stored seconds to a
        /// TimeSpan for display and converts the TimeSpan back to seconds on edit, e.g. 5400
        /// seconds shows as 01:30:00.
        /// </summary>
        private void InitializeTimeEditor()
        {
            var timeEditor = new RepositoryItemTimeSpanEdit { EditMask = "hh:mm:ss", UseMaskAsDisplayFormat = true };
            gridControlAnchors.RepositoryItems.Add(timeEditor);
            gvAnchors.CustomRowCellEdit += (sender, e) =>
            {
                if (e.Column == colAt && SelectedTriggerMode == WeatherTriggerMode.Time)
                    e.RepositoryItem = timeEditor;
            };
            gvAnchors.CustomUnboundColumnData += (sender, e) =>
            {
                if (e.Column != colAt || SelectedTriggerMode != WeatherTriggerMode.Time)
                    return;
                if (!(e.Row is WeatherAnchor anchor))
                    return;
                if (e.IsGetData)
                {
                    // Values that are non-finite or outside TimeSpan's range show as empty instead
                    // of making TimeSpan.FromSeconds throw.
                    e.Value = !double.IsNaN(anchor.TriggerValue) &&
                              !double.IsInfinity(anchor.TriggerValue) &&
                              anchor.TriggerValue > TimeSpan.MinValue.TotalSeconds &&
                              anchor.TriggerValue < TimeSpan.MaxValue.TotalSeconds
                        ? TimeSpan.FromSeconds(anchor.TriggerValue)
                        : (object)null;
                }
                else if (e.IsSetData
                    && e.Value is TimeSpan elapsed)
                    anchor.TriggerValue = elapsed.TotalSeconds;
            };
            // Applies the caption and binding for the mode already selected.
            UpdateTriggerPresentation();
        }

        /// <summary>
        /// Distance mode binds colAt straight to TriggerValue, with the kilometre editor and
        /// display text. Time mode switches it to the unbound column fed by
        /// CustomUnboundColumnData.
        /// </summary>
        private void UpdateTriggerPresentation()
        {
            bool isTime = SelectedTriggerMode == WeatherTriggerMode.Time;
            colAt.FieldName = isTime ? "ElapsedDuration" : nameof(WeatherAnchor.TriggerValue);
            colAt.UnboundType = isTime ? UnboundColumnType.Object : UnboundColumnType.Bound;
            colAt.Caption = isTime ? "At (hh:mm:ss)" : "At (km)";
        }

        /// <summary>
        /// The defaults are two Clear anchors at 0 and 600; in time mode that is a ten-minute
        /// story. Sequence comes from the list count, giving 0 and 1. LoadStory(null) calls this
        /// again after clearing the list.
        /// </summary>
        private void InitializeAnchors()
        {
            _anchors.Add(CreateAnchor(0d, WeatherProfileType.Clear));
            _anchors.Add(CreateAnchor(600d, WeatherProfileType.Clear));
            gridControlAnchors.DataSource = _anchors;
        }

        private void WireEvents()
        {
            btnBack.ItemClick += (s, e) => BackRequested?.Invoke(this, EventArgs.Empty);
            btnFit.ItemClick += (sender, e) => FitAnchors();
            gvAnchors.SelectionChanged += (sender, e) => RefreshFitControls();
            seLength.EditValueChanged += (sender, e) => UpdateFitEnabled();
            // Snapshots the length for Escape. Each handler is removed before it is added, so
            // repeated showings of the bar editor do not stack subscriptions.
            seLength.ShownEditor += (sender, e) =>
            {
                var editor = (Control)((BarEditItemLink)e.Link).ActiveEditor;
                _fitLengthBeforeEdit = seLength.EditValue;
                editor.Enter -= FitLengthEnter;
                editor.Enter += FitLengthEnter;
                editor.PreviewKeyDown -= FitLengthPreviewKeyDown;
                editor.PreviewKeyDown += FitLengthPreviewKeyDown;
                editor.KeyDown -= FitLengthKeyDown;
                editor.KeyDown += FitLengthKeyDown;
            };
            // Clear resets to the defaults through the null branch of LoadStory.
            btnClear.Click += (sender, e) => LoadStory(null);
            cboSeason.EditValueChanged += (sender, e) =>
            {
                // Setting Auto raises this event again, and that second pass reaches
                // ForecastChanged.
                if (_autoSeasonOnly && SelectedSeason != Season.Auto)
                    cboSeason.EditValue = Season.Auto;
                else
                    ForecastChanged();
            };
            gvAnchors.CellValueChanged += (sender, e) =>
            {
                // Only a change to the anchor whose editor was opened ripples. Changes made by
                // code, such as fitting or loading, do not match _triggerEditAnchor or happen
                // while changes are suppressed.
                if (e.Column == colAt && !_suppressForecastChanges && gvAnchors.GetRow(e.RowHandle) == _triggerEditAnchor)
                    ApplyTriggerRipple();
                if (e.Column == colAt || e.Column == colWeather || e.Column.FieldName == nameof(WeatherAnchor.FogMode))
                    ForecastChanged();
                // Repaints every row, because span shading in RowStyle depends on the neighbouring
                // rows' profiles.
                if (e.Column == colWeather)
                    gvAnchors.Invalidate();
                UpdateButtons();
            };
            // Rows belonging to a span are tinted 90 percent row colour and 10 percent light grey,
            // e.g. red 255 blended with 211 gives (2295 + 211) / 10 = 250. Focused and selected
            // rows are skipped so their highlight stays visible.
            gvAnchors.RowStyle += (sender, e) =>
            {
                if (e.RowHandle < 0 || e.RowHandle == gvAnchors.FocusedRowHandle || gvAnchors.IsRowSelected(e.RowHandle))
                    return;
                var anchor = gvAnchors.GetRow(e.RowHandle) as WeatherAnchor;
                int index = anchor == null ? -1 : _anchors.IndexOf(anchor);
                if (!IsSpanAnchor(index)) return;
                var rowColor = gvAnchors.PaintAppearance.Row.BackColor;
                e.Appearance.BackColor = Color.FromArgb(
                    (rowColor.R * 9 + Color.LightGray.R) / 10,
                    (rowColor.G * 9 + Color.LightGray.G) / 10,
                    (rowColor.B * 9 + Color.LightGray.B) / 10);
                e.Appearance.Options.UseBackColor = true;
            };
            btnSaveStory.ItemClick += (sender, e) => SaveStory();
            btnLoadStory.ItemClick += (sender, e) => LoadStoryFromFile();
            btnAddAnchor.Click += (sender, e) => InsertAnchor();
            // The grid's new-item row asks the list for a new anchor, and CreateNextAnchor
            // supplies it. That method throws when the limit is reached or the editor is
            // read-only.
            _anchors.AddingNew += (sender, e) => e.NewObject = CreateNextAnchor();
            gvAnchors.InitNewRow += (sender, e) => UpdateButtons();
            gvAnchors.RowCountChanged += (sender, e) => UpdateButtons();
            gvAnchors.RowUpdated += (sender, e) => { UpdateButtons(); ForecastChanged(); };
            btnCreateSpan.Click += (sender, e) => CreateSpan();
            btnRemoveAnchor.Click += (sender, e) => RemoveAnchor();
            gvAnchors.FocusedRowChanged += (sender, e) => UpdateButtons();
            // Records which anchor's At cell is being edited and its value at that moment, as the
            // baseline for ApplyTriggerRipple.
            gvAnchors.ShownEditor += (sender, e) =>
            {
                _triggerEditAnchor = gvAnchors.FocusedColumn == colAt ? gvAnchors.GetFocusedRow() as WeatherAnchor : null;
                if (_triggerEditAnchor != null) _triggerEditValue = _triggerEditAnchor.TriggerValue;
            };
            gvAnchors.HiddenEditor += (sender, e) => _triggerEditAnchor = null;
            gvAnchors.ShowingEditor += (sender, e) =>
            {
                // The first anchor's trigger is fixed at zero, so its At cell cannot be edited.
                // The new-item row is excluded from this check.
                if (_anchors.Count > 0 && gvAnchors.FocusedColumn == colAt && !gvAnchors.IsNewItemRow(gvAnchors.FocusedRowHandle) && gvAnchors.GetFocusedRow() == _anchors[0])
                    e.Cancel = true;
            };
            // Switching mode keeps each numeric trigger value but reinterprets it, e.g. 600
            // seconds becomes 600 metres, shown as 0.6 km. The first anchor is forced back to
            // zero.
            rgTriggerBy.EditValueChanged += (sender, e) =>
            {
                foreach (WeatherAnchor anchor in _anchors)
                    anchor.TriggerMode = SelectedTriggerMode;
                if (_anchors.Count > 0) _anchors[0].TriggerValue = 0;
                UpdateTriggerPresentation();
                gvAnchors.RefreshData();
                ForecastChanged();
            };
        }

        /// <summary>
        /// Shifts every anchor after the edited one by the size of the edit. For example, with 0,
        /// 600, 1200, 1800, changing the second anchor to 900 gives a delta of 300, and the rest
        /// become 1500 and 2100. The baseline is updated first, so a second commit in the same
        /// editor session shifts only by the newer change.
        /// </summary>
        private void ApplyTriggerRipple()
        {
            WeatherAnchor anchor = _triggerEditAnchor;
            if (anchor == null)
                return;
            double delta = anchor.TriggerValue - _triggerEditValue;
            _triggerEditValue = anchor.TriggerValue;
            int index = _anchors.IndexOf(anchor);
            // The first anchor (index 0), an anchor no longer in the list (-1), and a zero or
            // non-finite delta all leave the other anchors unchanged.
            if (index <= 0 || delta == 0 || double.IsNaN(delta) || double.IsInfinity(delta))
                return;
            for (int i = index + 1; i < _anchors.Count; i++)
                _anchors[i].TriggerValue += delta;
            gvAnchors.RefreshData();
        }

        /// <summary>
        /// Refreshes the fit controls unless changes are suppressed, then revalidates unless
        /// changes are suppressed or a validation pass is already running.
        /// </summary>
        private void ForecastChanged()
        {
            if (!_suppressForecastChanges)
                RefreshFitControls();
            if (_suppressForecastChanges || _updatingValidation)
                return;
            _updatingValidation = true;
            try { UpdateValidationState(out _); }
            finally { _updatingValidation = false; }
        }

        public event EventHandler BackRequested;

        /// <summary>
        /// Both casts depend on the editors holding enum values, which the Initialize methods and
        /// load paths ensure.
        /// </summary>
        public Season SelectedSeason => (Season)cboSeason.EditValue;
        public WeatherTriggerMode SelectedTriggerMode => (WeatherTriggerMode)rgTriggerBy.EditValue;
        public IReadOnlyList<WeatherAnchor> Anchors
        {
            get
            {
                // Commits a value typed into the grid but not yet posted, so it is included in the
                // returned copies.
                CommitEdits();
                return _anchors.Select(CopyAnchor).ToList().AsReadOnly();
            }
        }

        private static WeatherAnchor CopyAnchor(WeatherAnchor anchor) =>
            new WeatherAnchor
            {
                Sequence = anchor.Sequence,
                TriggerMode = anchor.TriggerMode,
                TriggerValue = anchor.TriggerValue,
                WeatherProfile = anchor.WeatherProfile,
                FogMode = anchor.FogMode,
                Latitude = anchor.Latitude,
                Longitude = anchor.Longitude
            };

        /// <summary>
        /// Creates an independent copy of the edited story.
        /// </summary>
        public bool TryCreateWeatherStory(out WeatherStory story, out string error)
        {
            story = null;
            // Editor-level rules come first, then the model's own Validate together with the
            // editor limits. A failure from either one is shown in the error label.
            if (!UpdateValidationState(out error))
                return false;
            var value = new WeatherStory
            {
                Season = SelectedSeason,
                TriggerMode = SelectedTriggerMode,
                Anchors = _anchors.Select(CopyAnchor).ToList()
            };
            try
            {
                ValidateStoryForEditor(value);
                story = value;
                return true;
            }
            catch (InvalidOperationException ex)
            {
                error = ex.Message;
                ShowValidationError(error);
                return false;
            }
        }

        /// <summary>
        /// Shows the error label when validation fails and hides it when validation passes.
        /// </summary>
        private bool UpdateValidationState(out string error)
        {
            bool valid = ValidateAnchors(out error);
            ShowValidationError(valid ? null : error);
            return valid;
        }

        private void ShowValidationError(string error)
        {
            lblValidationError.Text = error ?? string.Empty;
            lblValidationError.Visible = !string.IsNullOrEmpty(error);
        }

        /// <summary>
        /// Throws InvalidOperationException for a null story, too many anchors, or values that are
        /// not defined in the enums. The enum check matters because JSON deserialization can put
        /// undefined integers into enum fields.
        /// </summary>
        internal static void ValidateStoryForEditor(WeatherStory story)
        {
            if (story == null)
                throw new InvalidOperationException("The file does not contain a Weather Story.");
            story.Validate();
            if (story.Anchors.Count > MaxAnchorCount)
                throw new InvalidOperationException(string.Format("The editor supports at most {0} anchors.", MaxAnchorCount));
            if (!Enum.IsDefined(typeof(Season), story.Season)
                || !Enum.IsDefined(typeof(WeatherTriggerMode), story.TriggerMode)
                || story.Anchors.Any(a => !Enum.IsDefined(typeof(WeatherProfileType), a.WeatherProfile)
                    || !Enum.IsDefined(typeof(FogMode), a.FogMode)))
                throw new InvalidOperationException("The story contains an unknown season, trigger mode, weather profile or fog mode.");
        }

        /// <summary>
        /// A null story resets to the defaults: Auto season, Time mode and the two default anchors.
        /// The suppression flag is restored to its earlier value rather than to false. An invalid
        /// story makes LoadStoryIntoEditor throw before anything changes.
        /// </summary>
        public void LoadStory(WeatherStory story)
        {
            bool oldSuppress = _suppressForecastChanges;
            _suppressForecastChanges = true;
            try
            {
                if (story != null)
                {
                    LoadStoryIntoEditor(story);
                    UpdateValidationState(out _);
                    return;
                }

                gvAnchors.HideEditor();
                cboSeason.EditValue = Season.Auto;
                rgTriggerBy.EditValue = WeatherTriggerMode.Time;
                _anchors.Clear();
                InitializeAnchors();
                gvAnchors.RefreshData();
                UpdateButtons();
                UpdateValidationState(out _);
            }
            finally
            {
                _suppressForecastChanges = oldSuppress;
            }
        }

        /// <summary>
        /// Validates before touching any control, and copies the anchors so the caller's story is
        /// never aliased. AutoSeasonOnly overrides the stored season.
        /// </summary>
        private void LoadStoryIntoEditor(WeatherStory story)
        {
            ValidateStoryForEditor(story);
            var anchors = story.Anchors.Select(CopyAnchor).ToList();
            bool oldSuppress = _suppressForecastChanges;
            _suppressForecastChanges = true;
            gvAnchors.HideEditor();
            gridControlAnchors.BeginUpdate();
            try
            {
                cboSeason.EditValue = _autoSeasonOnly ? Season.Auto : story.Season;
                // The mode is set before the list is replaced. If it differs from the current
                // mode, the mode-change handler updates the presentation. If it is the same, the
                // handler does not fire and the presentation already matches.
                rgTriggerBy.EditValue = story.TriggerMode;
                _anchors.Clear();
                foreach (WeatherAnchor anchor in anchors)
                    _anchors.Add(anchor);
            }
            finally
            {
                gridControlAnchors.EndUpdate();
                _suppressForecastChanges = oldSuppress;
            }
            gvAnchors.RefreshData();
            UpdateButtons();
        }

        /// <summary>
        /// Only a story that passes validation is saved. The suggested file name includes the
        /// season, e.g. WeatherStory_Auto.json. Exceptions outside IsStoryFileError propagate.
        /// </summary>
        private void SaveStory()
        {
            WeatherStory story;
            string error;
            if (!TryCreateWeatherStory(out story, out error))
                return;
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = StoryFileFilter;
                dialog.DefaultExt = "json";
                dialog.AddExtension = true;
                dialog.FileName = string.Format("WeatherStory_{0}.json", story.Season);
                dialog.InitialDirectory = FileHelper.GetThirdRailsWeatherPath();
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    string serialized = JsonConvert.SerializeObject(story, Formatting.Indented);
                    File.WriteAllText(dialog.FileName, serialized);
                }
                catch (Exception ex) when (IsStoryFileError(ex))
                {
                    ShowStoryError("Could not save Weather Story: " + ex.Message);
                }
            }
        }

        private void LoadStoryFromFile()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = StoryFileFilter;
                dialog.DefaultExt = "json";
                dialog.InitialDirectory = FileHelper.GetThirdRailsWeatherPath();
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    string serialized = File.ReadAllText(dialog.FileName);
                    // A file containing only the JSON literal null deserializes to null, and that
                    // case is reported as not being a story.
                    WeatherStory story = JsonConvert.DeserializeObject<WeatherStory>(serialized);
                    if (story == null)
                        throw new InvalidOperationException("The file does not contain a Weather Story.");
                    LoadStory(story);
                }
                catch (Exception ex) when (IsStoryFileError(ex) || ex is InvalidOperationException)
                {
                    ShowStoryError("Could not load Weather Story: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The failure kinds file I/O and Newtonsoft.Json raise for bad paths, missing permissions,
        /// unsupported path formats and malformed JSON.
        /// </summary>
        private static bool IsStoryFileError(Exception ex) =>
            ex is IOException || ex is UnauthorizedAccessException || ex is JsonException
            || ex is SecurityException || ex is ArgumentException || ex is NotSupportedException;

        private void ShowStoryError(string error)
        {
            XtraMessageBox.Show(this, error, "Weather Story", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Sequence equals the current count, which is right only for an appended anchor.
        /// InsertAnchor and CreateSpan renumber the list afterwards. FogMode keeps its default.
        /// </summary>
        private WeatherAnchor CreateAnchor(double triggerValue, WeatherProfileType profile)
        {
            return new WeatherAnchor
            {
                Sequence = _anchors.Count,
                TriggerMode = SelectedTriggerMode,
                TriggerValue = triggerValue,
                WeatherProfile = profile
            };
        }

        /// <summary>
        /// Posts the open cell editor, then ends the current row edit. A false result means the
        /// typed value was rejected, and callers abort.
        /// </summary>
        private bool CommitEdits()
        {
            if (!gvAnchors.PostEditor())
                return false;
            return gvAnchors.UpdateCurrentRow();
        }

        /// <summary>
        /// Places the new anchor one default step past the last anchor. For example, at 1200
        /// seconds with a step of 10, the new anchor is at 1200 + 10 × 60 = 1800. The profile moves
        /// one step toward the last enum value. An empty list gets a Clear anchor at 0.
        /// </summary>
        private WeatherAnchor CreateNextAnchor()
        {
            if (_readOnly || _anchors.Count >= MaxAnchorCount)
                throw new InvalidOperationException("No more anchors can be added.");
            if (_anchors.Count == 0)
                return CreateAnchor(0d, WeatherProfileType.Clear);
            var previous = _anchors[_anchors.Count - 1];
            double amount = Convert.ToDouble(cboDefaultAnchorStep.EditValue, CultureInfo.InvariantCulture);
            double value = previous.TriggerValue
                + (amount * FitUnit);
            return CreateAnchor(value, StepProfile(previous.WeatherProfile, null));
        }

        /// <summary>
        /// Moves one position in enum declaration order toward the target, or toward the last value
        /// when no target is given. For example, from index 2 toward index 5 gives index 3. A
        /// profile already at the target stays, because the sign of the difference is 0.
        /// </summary>
        private static WeatherProfileType StepProfile(WeatherProfileType from, WeatherProfileType? to)
        {
            var catalog = (WeatherProfileType[])Enum.GetValues(typeof(WeatherProfileType));
            int fromIndex = Array.IndexOf(catalog, from);
            if (fromIndex < 0) return from;
            int toIndex = to.HasValue ? Array.IndexOf(catalog, to.Value) : catalog.Length - 1;
            return toIndex < 0 ? from : catalog[fromIndex + Math.Sign(toIndex - fromIndex)];
        }

        /// <summary>
        /// The new anchor goes before the focused row, halfway to the previous anchor, e.g. 600 and
        /// 1200 give 900. The first row and the new-item row cannot take an insertion.
        /// </summary>
        private bool TryGetInsertPosition(out int index, out double position)
        {
            var current = gvAnchors.GetFocusedRow() as WeatherAnchor;
            index = current == null ? -1 : _anchors.IndexOf(current);
            position = 0;
            if (_readOnly || _anchors.Count >= MaxAnchorCount || index <= 0
                || gvAnchors.IsNewItemRow(gvAnchors.FocusedRowHandle))
                return false;
            double previousPosition = _anchors[index - 1].TriggerValue;
            double currentPosition = _anchors[index].TriggerValue;
            // Halving each side before adding keeps the sum from overflowing for very large
            // values. The range check rejects neighbours that are equal or too close for a
            // midpoint to fall strictly between them.
            position = (previousPosition / 2d) + (currentPosition / 2d);
            return !double.IsNaN(position) && !double.IsInfinity(position)
                && position > previousPosition && position < currentPosition;
        }

        /// <summary>
        /// Focuses and selects only the second row. With fewer than two anchors it does nothing.
        /// </summary>
        internal void SelectSecondAnchor()
        {
            if (_anchors.Count < 2)
                return;
            int handle = gvAnchors.GetRowHandle(1);
            if (handle < 0)
                return;
            gvAnchors.ClearSelection();
            gvAnchors.FocusedRowHandle = handle;
            gvAnchors.SelectRow(handle);
            UpdateButtons();
        }

        private void InsertAnchor()
        {
            int index;
            double position;
            if (!CommitEdits() || !TryGetInsertPosition(out index, out position))
                return;
            // The inserted profile steps one position from the previous anchor's profile toward
            // the focused anchor's profile.
            var inserted = CreateAnchor(position, StepProfile(_anchors[index - 1].WeatherProfile, _anchors[index].WeatherProfile));
            _anchors.Insert(index, inserted);
            for (int i = 0; i < _anchors.Count; i++)
                _anchors[i].Sequence = i;
            gvAnchors.RefreshData();
            gvAnchors.FocusedRowHandle = gvAnchors.GetRowHandle(index);
            UpdateButtons();
            ForecastChanged();
        }

        /// <summary>
        /// An anchor is part of a span when either neighbour has the same weather profile.
        /// </summary>
        private bool IsSpanAnchor(int index)
        {
            if (index < 0 || index >= _anchors.Count)
                return false;
            WeatherProfileType profile = _anchors[index].WeatherProfile;
            return (index > 0 && _anchors[index - 1].WeatherProfile == profile)
                || (index + 1 < _anchors.Count && _anchors[index + 1].WeatherProfile == profile);
        }

        /// <summary>
        /// Inserts a copy of the focused anchor 600 seconds or 10000 metres later and pushes every
        /// later anchor back by the same amount. For example, 0, 600, 1200 with 600 focused becomes
        /// 0, 600, 1200, 1800, where the new 1200 is the copy.
        /// </summary>
        private void CreateSpan()
        {
            if (_anchors.Count >= MaxAnchorCount || !CommitEdits())
                return;
            var current = gvAnchors.GetFocusedRow() as WeatherAnchor;
            int index = current == null ? -1 : _anchors.IndexOf(current);
            if (index < 0)
                return;
            double delta = SelectedTriggerMode == WeatherTriggerMode.Time ? 600 : 10000;
            // Checks every shift before changing anything, so that either all anchors move or none
            // do. A shift that is non-finite or too small to change a very large value stops the
            // whole operation.
            for (int i = index; i < _anchors.Count; i++)
            {
                double shifted = _anchors[i].TriggerValue + delta;
                if (double.IsNaN(shifted) || double.IsInfinity(shifted) || shifted <= _anchors[i].TriggerValue)
                    return;
            }
            // The focused anchor itself is not shifted; the copy inserted after it takes the
            // shifted position.
            for (int i = index + 1; i < _anchors.Count; i++)
                _anchors[i].TriggerValue += delta;

            // A span repeats the current anchor ten minutes or ten kilometres later.
            _anchors.Insert(index + 1, new WeatherAnchor
            {
                TriggerMode = current.TriggerMode,
                TriggerValue = current.TriggerValue + delta,
                WeatherProfile = current.WeatherProfile,
                FogMode = current.FogMode
            });
            for (int i = 0; i < _anchors.Count; i++)
                _anchors[i].Sequence = i;
            gvAnchors.RefreshData();
            gvAnchors.FocusedRowHandle = gvAnchors.GetRowHandle(index + 1);
            UpdateButtons();
            ForecastChanged();
        }

        /// <summary>
        /// After removal the anchors are renumbered and the first one is set back to zero, so
        /// removing the first row leaves a valid start. Dropping below two anchors is left for
        /// validation to report.
        /// </summary>
        private void RemoveAnchor()
        {
            var anchor = gvAnchors.GetFocusedRow() as WeatherAnchor;
            if (anchor == null)
                return;
            if (!CommitEdits())
                return;
            _anchors.Remove(anchor);
            for (int i = 0; i < _anchors.Count; i++)
                _anchors[i].Sequence = i;
            if (_anchors.Count > 0)
                _anchors[0].TriggerValue = 0;
            gvAnchors.RefreshData();
            UpdateButtons();
            ForecastChanged();
        }

        private void UpdateButtons()
        {
            RefreshFitControls();
            // The new-item row disappears in read-only mode and at the anchor limit, and the add
            // permission follows the same rule.
            gvAnchors.OptionsView.NewItemRowPosition = !_readOnly && _anchors.Count < MaxAnchorCount
                ? NewItemRowPosition.Bottom : NewItemRowPosition.None;
            gvAnchors.OptionsBehavior.AllowAddRows = !_readOnly && _anchors.Count < MaxAnchorCount
                ? DefaultBoolean.True : DefaultBoolean.False;
            // In read-only mode the disabled states set by SetReadOnly are left as they are.
            if (_readOnly)
                return;
            int index;
            double position;
            btnAddAnchor.Enabled = TryGetInsertPosition(out index, out position);
            var anchor = gvAnchors.GetFocusedRow() as WeatherAnchor;
            btnRemoveAnchor.Enabled = anchor != null;
            btnCreateSpan.Enabled = anchor != null && _anchors.Count < MaxAnchorCount;
        }

        /// <summary>
        /// Maps selected row handles to distinct, ascending indices in _anchors, skipping rows that
        /// are not anchors in the list.
        /// </summary>
        private int[] GetFitSelection()
        {
            return gvAnchors.GetSelectedRows()
                .Select(handle => gvAnchors.GetRow(handle) as WeatherAnchor)
                .Where(anchor => anchor != null)
                .Select(anchor => _anchors.IndexOf(anchor))
                .Where(index => index >= 0)
                .Distinct()
                .OrderBy(index => index)
                .ToArray();
        }

        /// <summary>
        /// With two or more selected rows, the range runs from the first to the last selected row
        /// and must have no gaps. Selecting {1, 2, 3} passes, but {1, 3} fails because 3 - 1 + 1 ≠
        /// 2. Otherwise the range is the whole story, which fails when there are fewer than two
        /// anchors.
        /// </summary>
        private bool TryGetFitRange(out int first, out int last)
        {
            int[] selection = GetFitSelection();
            first = selection.Length >= 2 ? selection[0] : 0;
            last = selection.Length >= 2 ? selection[selection.Length - 1] : _anchors.Count - 1;
            return first >= 0 && last > first && last < _anchors.Count
                && (selection.Length < 2 || (last - first + 1) == selection.Length);
        }

        /// <summary>
        /// Seconds per minute or metres per kilometre, converting between stored trigger values and
        /// the length box and step units.
        /// </summary>
        private double FitUnit => SelectedTriggerMode == WeatherTriggerMode.Time ? 60.0 : 1000.0;

        /// <summary>
        /// Round-trips the value through current-culture text and accepts only positive, finite
        /// lengths.
        /// </summary>
        private bool TryGetFitLength(out double length)
        {
            length = 0;
            return seLength.EditValue != null
                && double.TryParse(Convert.ToString(seLength.EditValue, CultureInfo.CurrentCulture),
                    NumberStyles.Float, CultureInfo.CurrentCulture, out length)
                && length > 0 && !double.IsInfinity(length) && !double.IsNaN(length);
        }

        private void UpdateFitEnabled()
        {
            int first, last;
            double length;
            btnFit.Enabled = !_readOnly && TryGetFitRange(out first, out last)
                && TryGetFitLength(out length);
        }

        /// <summary>
        /// The length box shows the current range length, e.g. anchors 0, 600, 1800 in time mode
        /// give 1800 / 60 = 30 min. It is recomputed only when _fitContext changes, so a length the
        /// user typed survives refreshes that change nothing relevant.
        /// </summary>
        private void RefreshFitControls()
        {
            if (_applyingFit)
                return;
            int[] selection = GetFitSelection();
            btnFit.Caption = selection.Length >= 2 ? "Fit Selection" : "Fit Story";
            btnFit.Hint = selection.Length >= 2
                ? "Scale consecutive selected anchors; shift following anchors by the length difference."
                : "Scale all weather anchors proportionally to the specified story length.";
            seLength.Enabled = !_readOnly;
            seLength.Edit.DisplayFormat.FormatString = SelectedTriggerMode == WeatherTriggerMode.Time
                ? "0.######## 'min'" : "0.######## 'km'";
            string context = SelectedTriggerMode.ToString() + ':'
                + string.Join(",", selection.Length >= 2 ? selection : new int[0])
                + ':'
                + string.Join(",", _anchors.Select(a => a.TriggerValue.ToString("R", CultureInfo.InvariantCulture)));
            if (context != _fitContext)
            {
                _fitContext = context;
                int first, last;
                seLength.EditValue = TryGetFitRange(out first, out last)
                    ? (_anchors[last].TriggerValue - _anchors[first].TriggerValue) / FitUnit
                    : 0d;
            }
            UpdateFitEnabled();
        }

        private void FitLengthEnter(object sender, EventArgs e)
        {
            _fitLengthBeforeEdit = seLength.EditValue;
        }

        /// <summary>
        /// Marks Enter and Escape as input keys so that FitLengthKeyDown receives them.
        /// </summary>
        private void FitLengthPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
                e.IsInputKey = true;
        }

        /// <summary>
        /// Escape restores the snapshot in both the live editor and the bar item. Enter validates
        /// and posts the value, then runs Fit if it is enabled. Otherwise the error is shown only
        /// when the length itself is invalid.
        /// </summary>
        private void FitLengthKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape)
                return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            BaseEdit sourceEditor = (BaseEdit)sender;
            if (e.KeyCode == Keys.Escape)
            {
                sourceEditor.EditValue = _fitLengthBeforeEdit;
                seLength.EditValue = _fitLengthBeforeEdit;
                return;
            }
            if (!sourceEditor.DoValidate())
                return;
            foreach (BarEditItemLink link in seLength.Links)
                link.PostEditor();
            UpdateFitEnabled();
            if (btnFit.Enabled)
            {
                btnFit.PerformClick();
            }
            else
            {
                double length;
                if (!TryGetFitLength(out length))
                    ShowValidationError(InvalidFitLengthMessage);
            }
        }

        /// <summary>
        /// Fits a validated copy of the story first, so a result that breaks the rules leaves the
        /// grid untouched. The fitted trigger values are then copied back by index; the copy has
        /// the same count and order.
        /// </summary>
        private void FitAnchors()
        {
            if (_readOnly)
                return;
            foreach (BarEditItemLink link in seLength.Links)
                link.PostEditor();
            double targetLength;
            if (!TryGetFitLength(out targetLength))
            {
                ShowValidationError(InvalidFitLengthMessage);
                return;
            }
            WeatherStory story;
            string validationError;
            int first, last;
            if (!TryCreateWeatherStory(out story, out validationError) || !TryGetFitRange(out first, out last))
                return;
            FitAnchorRange(story, first, last, targetLength * FitUnit);
            try
            {
                ValidateStoryForEditor(story);
            }
            catch (InvalidOperationException ex)
            {
                ShowValidationError(ex.Message);
                return;
            }

            _applyingFit = true;
            gvAnchors.BeginDataUpdate();
            try
            {
                // Clearing the edit anchor stops these value changes from rippling.
                _triggerEditAnchor = null;
                for (int i = 0; i < _anchors.Count; i++)
                    _anchors[i].TriggerValue = story.Anchors[i].TriggerValue;
            }
            finally
            {
                gvAnchors.EndDataUpdate();
                _applyingFit = false;
            }
            // Resetting the context forces the length box to be recomputed from the fitted values.
            _fitContext = null;
            gvAnchors.RefreshData();
            UpdateButtons();
            ForecastChanged();
        }

        internal static WeatherStory CopyStory(WeatherStory story)
        {
            return new WeatherStory
            {
                Season = story.Season,
                TriggerMode = story.TriggerMode,
                Anchors = story.Anchors.Select(CopyAnchor).ToList()
            };
        }

        /// <summary>
        /// Fits a whole time story to the given duration, e.g. 0, 600, 1200 fitted to 30 minutes
        /// becomes 0, 900, 1800. It throws ArgumentException for a non-time story or a non-positive
        /// duration, and InvalidOperationException when validation fails.
        /// </summary>
        internal static WeatherStory FitTimeStory(WeatherStory story, TimeSpan duration)
        {
            ValidateStoryForEditor(story);
            if (story.TriggerMode != WeatherTriggerMode.Time || duration <= TimeSpan.Zero)
                throw new ArgumentException("Fit requires a Time Story and a positive duration.");
            var result = CopyStory(story);
            FitAnchorRange(result, 0, result.Anchors.Count - 1, duration.TotalSeconds);
            ValidateStoryForEditor(result);
            return result;
        }

        /// <summary>
        /// Keeps the first anchor of the range fixed, scales the anchors inside the range in
        /// proportion, sets the last one to start plus newLength, and shifts every anchor after the
        /// range by the change in its end. For example, 0, 600, 1200, 1800 with range 1..2 and a
        /// new length of 1200 becomes 0, 600, 1800, 2400.
        /// </summary>
        private static void FitAnchorRange(WeatherStory candidate, int first, int last, double newLength)
        {
            double start = candidate.Anchors[first].TriggerValue;
            double oldLength = candidate.Anchors[last].TriggerValue - start;
            double newEnd = start + newLength;
            double shift = newEnd - candidate.Anchors[last].TriggerValue;
            for (int i = first + 1; i < candidate.Anchors.Count; i++)
                candidate.Anchors[i].TriggerValue = i > last
                    ? candidate.Anchors[i].TriggerValue + shift
                    : i == last
                    ? newEnd
                    : start + ((candidate.Anchors[i].TriggerValue - start) / oldLength * newLength);
        }

        /// <summary>
        /// Commits pending grid edits first, then checks each anchor in order and reports only the
        /// first rule broken: finite, first at zero, positive and strictly increasing, matching
        /// mode, Sequence equal to position, defined fog mode.
        /// </summary>
        public bool ValidateAnchors(out string error)
        {
            error = null;
            if (!CommitEdits())
            {
                error = "Enter a valid trigger value.";
                return false;
            }
            if (_anchors.Count < 2 || _anchors.Count > MaxAnchorCount)
            {
                error = string.Format("Use between 2 and {0} anchors.", MaxAnchorCount);
                return false;
            }
            for (int i = 0; i < _anchors.Count; i++)
            {
                var anchor = _anchors[i];
                if (double.IsNaN(anchor.TriggerValue) || double.IsInfinity(anchor.TriggerValue))
                    error = "Trigger values must be finite numbers.";
                else if (i == 0 && anchor.TriggerValue != 0)
                    error = "The first anchor must start at zero.";
                else if (i > 0 && (anchor.TriggerValue <= 0 || anchor.TriggerValue <= _anchors[i - 1].TriggerValue))
                    error = "Trigger values must be positive and strictly increasing.";
                else if (anchor.TriggerMode != SelectedTriggerMode)
                    error = "All anchors must use the selected trigger mode.";
                else if (anchor.Sequence != i)
                    error = "Anchor sequence must match collection order.";
                else if (!Enum.IsDefined(typeof(FogMode), anchor.FogMode))
                    error = "All anchors must use a valid fog mode.";
                if (error != null)
                    break;
            }
            return error == null;
        }


        /// <summary>
        /// Passes the service duration and distance to the randomizer and loads its story only on
        /// OK.
        /// </summary>
        private void btnGenerateStory_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new WeatherRandomizerForm())
            {
                form.ServiceDuration = ServiceDuration;
                form.ServiceDistanceKm = ServiceDistanceKm;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    LoadStory(form.WeatherStory);
                }
            }
        }

        /// <summary>Duration of the selected service.</summary>
        public TimeSpan? ServiceDuration
        {
            get => _serviceDuration;
            set => _serviceDuration = value;
        }

        /// <summary>Length in km of the selected route.</summary>
        public double? ServiceDistanceKm
        {
            get => _serviceDistanceKm;
            set => _serviceDistanceKm = value;
        }

        private void labelControl5_Click(object sender, EventArgs e)
        {

        }

    }
}
