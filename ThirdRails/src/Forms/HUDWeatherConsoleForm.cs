/*
 * Floating, borderless, semi-transparent tool window that shows weather values pushed in through
 * UpdateZeusState, in one of three modes: Live (a bar per value), History (a line per value
 * against seconds since the first sample) or Log (the state's log entries as text). The chart
 * series, the extra pane and the secondary axes are built lazily on the first accepted state, and
 * ApplyChartMode then only toggles visibility of panes, axes, series and the log memo. State
 * updates are marshalled onto the UI thread, and the chart is refreshed only every fifth call
 * unless the story anchor index changes. The form can be dragged by its header and resized from
 * the right and bottom edges of the content panel; its placement is restored on load and saved on
 * close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using BraneBex.Model;

namespace ThirdRails.Forms
{
    public partial class HUDWeatherConsoleForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Adds WS_EX_TOOLWINDOW to the extended window style, the Win32 flag that keeps a window
        /// out of the taskbar and the Alt+Tab list.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        public string ViewId { get; set; }
        int WS_EX_TOOLWINDOW = 0x80;

        /// <summary>
        /// Screen rectangle the form is placed above when no saved placement exists; null means
        /// centre on screen.
        /// </summary>
        Rectangle? _anchorBounds = null;
        Size _defaultSize = new Size(380, 290);
        const double DefaultWeatherLatitude = 51.378;
        const double DefaultWeatherLongitude = 0.5279;
        /// <summary>
        /// Resize grip widths in pixels: 3 normally, widened to 8 once the cursor is within 8
        /// pixels of the right or bottom edge, so the grip is easier to keep hold of.
        /// </summary>
        int _gripBase = 3;
        int _gripHover = 8;
        readonly int _toolbarExpandedHeight = 32;
        readonly int _toolbarMinHeight = 6;
        private bool _focusedShiftedToTS = false;
        public event EventHandler OnHide;
        public event EventHandler HoldWeatherRequested;
        public event EventHandler ResumeWeatherRequested;
        /// <summary>
        /// Header drag state: set on mouse down, cleared on mouse up; lastLocation is the press
        /// point in header client coordinates.
        /// </summary>
        private bool mouseDown = false;
        private Point lastLocation;

        /// <summary>
        /// InitializeComponent must run first, because InitializeLogView reuses lblChartType and
        /// pnlHeader. The strip control's hold and resume events are re-raised unchanged from this
        /// form.
        /// </summary>
        public HUDWeatherConsoleForm(Rectangle? anchorBounds)
        {
            InitializeComponent();
            weatherStoryStripControl1.WeatherCommandsEnabled = true;
            weatherStoryStripControl1.HoldWeatherRequested += (sender, e) =>
                HoldWeatherRequested?.Invoke(sender, e);
            weatherStoryStripControl1.ResumeWeatherRequested += (sender, e) =>
                ResumeWeatherRequested?.Invoke(sender, e);
            InitializeLogView();
            pnlContent.MouseDown += this.Pnl_MouseDown;
            pnlContent.MouseMove += this.Pnl_MouseMove;
            pnlContent.MouseUp += (s, e) => StopResize();
            // On leaving the panel, resets the grip width and the cursor, and restores the 1-pixel
            // padding that Pnl_MouseMove widened.
            pnlContent.MouseLeave += (s, e) =>
            {
                _currentGrip = _gripBase;
                pnlContent.Cursor = Cursors.Default;
                pnlContent.Padding = new Padding(0, 0, 1, 1);
            };
        
            _anchorBounds = anchorBounds;
        }
        public void UpdateWeatherConsole()
        {
            this.SetFocusToSimWhenOutOfBounds();
        }

        /// <summary>
        /// Runs only while this form is the active form. If the mouse test fails and the mode popup
        /// menu is not open, focus is handed back to the active sim through ProcessHelper, so
        /// keyboard input goes back there.
        /// </summary>
        private void SetFocusToSimWhenOutOfBounds()
        {
            if (Form.ActiveForm == this)
            {
                var p = this.PointToClient(this.PointToScreen(MousePosition));
                if (this.Bounds.Contains(p))
                {
                    _focusedShiftedToTS = false;
                }
                else
                {
                    if (!_focusedShiftedToTS && !popupMenu.Visible)
                    {
                        this.SetFocusToActiveSim();
                    }
                }
            }
        }


        /// <summary>
        /// With an anchor, the form's bottom edge sits 10 pixels above the anchor's top: for an
        /// anchor top of 500 and a height of 290, Y = 500 - 290 - 10 = 200.
        /// </summary>
        public void SetPosition()
        {
            if (_anchorBounds == null)
            {
                this.CenterToScreen();
            }
            else
            {
                this.Location = new Point(_anchorBounds.Value.Left, _anchorBounds.Value.Top - this.Height - 10);
                SetFocusToActiveSim();
            }
                
        }

    
        private void SetFocusToActiveSim()
        {
            ProcessHelper.SetFocusToActiveSim();
        }

        /// <summary>
        /// A restored placement that is smaller than 380x290 is grown back to that default size.
        /// The size buttons are then set from whether the form is exactly the default size.
        /// </summary>
        private async void HUDWeatherConsoleForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            var restored = WindowPlacementStore.Restore(this);

            if (!restored)
            {
                SetPosition();
            }
            else
            {
                if(this.Width < this._defaultSize.Width || this.Height < this._defaultSize.Height)
                    this.Size = _defaultSize;
                            SetFocusToActiveSim();
            }

            bool shrinked = this.Width == _defaultSize.Width && this.Height == _defaultSize.Height;
            DoWeatherPanelSizeSettings(shrinked);
        }
    
        #region Move form
    
        /// <summary>
        /// Only hides the form, so the instance and its chart history survive; OnHide lets the
        /// owner react.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            Hide();

            if (OnHide != null)
            {
                OnHide(this, EventArgs.Empty);
            }
        }

        private void pnl_MouseDown(object sender, MouseEventArgs e)
        {
            this.ActiveControl = null;
            mouseDown = true;
            lastLocation = e.Location;
        }
        /// <summary>
        /// The form moves by the mouse offset from the press point: pressed at (20,10) and now at
        /// (25,12), the form shifts by (5,2).
        /// </summary>
        private void pnl_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                Location = new Point((Location.X - lastLocation.X) + e.X, (Location.Y - lastLocation.Y) + e.Y);
            }
        }

        private void pnl_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }
        #endregion

        #region Expand/Shrink
        /// <summary>
        /// Exactly one of the two size buttons is visible: expand when at the default size, shrink
        /// otherwise.
        /// </summary>
        void DoWeatherPanelSizeSettings(bool shrinked)
        {
            btnSize.Visible = shrinked;
            btnShrink.Visible = !shrinked;

        }
        /// <summary>
        /// Expands to a fixed 720x540 rather than restoring any previous size.
        /// </summary>
        private void btnSize_Click(object sender, EventArgs e)
        {
            this.Width = 720;
            this.Height = 540;
            DoWeatherPanelSizeSettings(false);
        }

        private void btnShrink_Click(object sender, EventArgs e)
        {
            this.Width = _defaultSize.Width;
            this.Height = _defaultSize.Height;
            DoWeatherPanelSizeSettings(true);
        }

        #endregion

        /// <summary>
        /// Moves focus to the header so that no child control is focused while the Live/History/Log
        /// popup is open at the cursor.
        /// </summary>
        private void btnBackMainHUDpanel_Click(object sender, EventArgs e)
        {
            this.ActiveControl = pnlHeader;
            popupMenu.ShowPopup(MousePosition);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupMenu.HidePopup();
        }

        private void HUDWeatherConsoleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowPlacementStore.Save(this);
        }

        private enum ResizeDir { None, Right, Bottom, BottomRight }

        /// <summary>
        /// Starts a resize only for a left press inside the grip zone. It records the start bounds
        /// and the start screen position, and captures the mouse so that moves keep arriving when
        /// the cursor leaves the panel.
        /// </summary>
        private void Pnl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            _activeDir = HitTestRB(pnlContent, e.Location, _currentGrip);
            if (_activeDir == ResizeDir.None) return;

            _isResizing = true;
            _startBounds = this.Bounds;
            _startMouseScreen = Control.MousePosition;
            pnlContent.Capture = true;
        }

        private bool _isResizing;
        private ResizeDir _activeDir;
        private Rectangle _startBounds;
        private Point _startMouseScreen;
        private const int MinW = 380, MinH = 290;
        private int _currentGrip;

        /// <summary>
        /// Widens the right and bottom padding to 3 pixels so that docked children leave a strip
        /// where the panel itself receives mouse events.
        /// </summary>
        private void Pnl_MouseMove(object sender, MouseEventArgs e)
        {
            pnlContent.Padding = new Padding(0, 0, 3, 3);

            // Sizes are computed from the start bounds plus the total screen delta, not
            // incrementally, and each axis is clamped to the minimum. Starting 400 wide and
            // dragging 50 left gives Max(380, 350) = 380.
            if (_isResizing)
            {
                var p = Control.MousePosition; // global coords
                int dx = p.X - _startMouseScreen.X;
                int dy = p.Y - _startMouseScreen.Y;
                var b = _startBounds;

                switch (_activeDir)
                {
                    case ResizeDir.Right:
                        b.Width = Math.Max(MinW, _startBounds.Width + dx);
                        break;
                    case ResizeDir.Bottom:
                        b.Height = Math.Max(MinH, _startBounds.Height + dy);
                        break;
                    case ResizeDir.BottomRight:
                        b.Width = Math.Max(MinW, _startBounds.Width + dx);
                        b.Height = Math.Max(MinH, _startBounds.Height + dy);
                        break;
                }

                this.Bounds = b; // resize the form
                return;
            }

            // Picks the grip width for the hover test; the cursor then shows the matching resize
            // arrow or the default arrow.
            bool nearEdge = (e.X >= pnlContent.ClientSize.Width - 8 || e.Y >= pnlContent.ClientSize.Height - 8);
            _currentGrip = nearEdge ? _gripHover : _gripBase;

            var dir = HitTestRB(pnlContent, e.Location, _currentGrip);
            pnlContent.Cursor = dir switch
            {
                ResizeDir.Right => Cursors.SizeWE,
                ResizeDir.Bottom => Cursors.SizeNS,
                ResizeDir.BottomRight => Cursors.SizeNWSE,
                _ => Cursors.Default
            };
        }

        void StopResize()
        {
            _isResizing = false;
            _activeDir = ResizeDir.None;
            pnlContent.Capture = false;
            pnlContent.Cursor = Cursors.Default;
        }


        private void SetCheckButtons()
        {
        }

        void ToggleButtonStyle(SvgImageBox btn)
        {
            btn.ItemAppearance.Normal.FillColor = btn.ItemAppearance.Normal.FillColor == Color.Gray ? Color.White : Color.Gray;
        }

        private void ShowToolbarPanel()
        {
            pnlHeader.Height = _toolbarExpandedHeight;
        }

        private void pnlHeader_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pnlHeader_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btnZoomMapToPlayer_Click(object sender, EventArgs e)
        {
        }

        private void btnZoomMapToPlayer_Click_1(object sender, EventArgs e)
        {
          
        }

        private void HUDWeatherConsoleForm_VisibleChanged(object sender, EventArgs e)
        {
            
        }

        private void barCheckItemPause_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
        }

        /// <summary>
        /// Classifies a client point by closeness to the right and bottom edges, with the corner
        /// taking priority. With a 400-wide client area and a grip of 8, X &gt;= 392 counts as
        /// right.
        /// </summary>
        private static ResizeDir HitTestRB(Control c, Point p, int grip)
        {
            bool right = p.X >= c.ClientSize.Width - grip;
            bool bottom = p.Y >= c.ClientSize.Height - grip;
            if (right && bottom) return ResizeDir.BottomRight;
            if (right) return ResizeDir.Right;
            if (bottom) return ResizeDir.Bottom;
            return ResizeDir.None;

        }

        public void UpdateWeatherRadar()
        {
            SetFocusToSimWhenOutOfBounds();
        }

        /// <summary>
        /// Runs from the first accepted state and timestamps each history sample.
        /// </summary>
        private readonly Stopwatch _historyClock = new Stopwatch();
        /// <summary>
        /// Each sample keeps the same six-value array that was pushed to the chart.
        /// </summary>
        private readonly List<WeatherHistorySample> _history = new List<WeatherHistorySample>();

        private sealed class WeatherHistorySample
        {
            public TimeSpan Elapsed { get; set; }
            public double[] Values { get; set; }
        }

        /// <summary>
        /// Order is shared by WeatherNames, WeatherColors, the bar points and _historySeries, and
        /// it matches the values array built in UpdateZeusState; index i means the same quantity in
        /// all of them.
        /// </summary>
        private static readonly string[] WeatherNames =
        {
            "Cloudiness", "Precipitation", "Wetness",
            "FogDensity", "GroundSnow", "PiledSnow"
        };

        private static readonly Color[] WeatherColors =
        {
            Color.LightSkyBlue, Color.DodgerBlue, Color.MediumSeaGreen,
            Color.Silver, Color.Plum, Color.Orange
        };

        /// <summary>
        /// Enum values 0 to 2 double as indexes into _modeLabels, so the declaration order must
        /// match the label order.
        /// </summary>
        private enum WeatherConsoleChartMode
        {
            Live,
            History,
            Log
        }

        private MemoEdit _logMemo;
        private LabelControl[] _modeLabels;
        /// <summary>
        /// Starts at -1 so that the first non-forced log refresh always renders, even when there
        /// are no entries.
        /// </summary>
        private int _displayedLogCount = -1;
        private ZeusLogEntry _lastDisplayedLogEntry;
        private WeatherConsoleChartMode _chartMode = WeatherConsoleChartMode.Live;
        private XYDiagramPane _historyPane;
        private Series _currentValues;
        private Series[] _historySeries;
        /// <summary>
        /// Last anchor index and serialized story passed to the strip; used to skip reloading it
        /// when nothing changed.
        /// </summary>
        private int _stripAnchorIndex = -1;
        private string _stripStoryKey;

        /// <summary>
        /// Adds a hidden, read-only, non-wrapping memo over the content panel for Log mode. It then
        /// turns the header label into three mode labels: lblChartType becomes Live, and two new
        /// labels, History and Log, are placed 10 pixels apart to its right.
        /// </summary>
        private void InitializeLogView()
        {
            _logMemo = new MemoEdit
            {
                Dock = DockStyle.Fill,
                Visible = false
            };
            _logMemo.Properties.ReadOnly = true;
            _logMemo.Properties.WordWrap = false;
            _logMemo.Properties.ScrollBars = ScrollBars.Both;
            _logMemo.LookAndFeel.UseDefaultLookAndFeel = false;
            _logMemo.LookAndFeel.SetSkinStyle("Office 2019 Black");
            _logMemo.Font = new Font("Consolas", 8F);
            pnlContent.Controls.Add(_logMemo);
            _logMemo.BringToFront();

            lblChartType.AllowHtmlString = false;
            // Removes the toggle handler wired by the designer, so the first label's click selects
            // Live like the others instead of toggling.
            lblChartType.Click -= lblHUDSpeedUnit_Click;
            _modeLabels = new[] { lblChartType, new LabelControl(), new LabelControl() };

            for (int i = 0; i < _modeLabels.Length; i++)
            {
                var mode = (WeatherConsoleChartMode)i;
                var label = _modeLabels[i];
                label.Text = mode.ToString();
                label.Appearance.Font = new Font(lblChartType.Appearance.Font,
                    FontStyle.Regular);
                label.Appearance.Options.UseFont = true;
                label.Appearance.Options.UseForeColor = true;
                label.Cursor = Cursors.Hand;
                label.ToolTip = lblChartType.ToolTip;
                label.Top = lblChartType.Top;

                if (i > 0)
                {
                    pnlHeader.Controls.Add(label);
                    label.Left = _modeLabels[i - 1].Right + 10;
                }

                // Each lambda captures its own loop-local mode, so every label selects its own
                // mode.
                label.Click += (sender, e) =>
                {
                    _chartMode = mode;
                    ApplyChartMode();
                };
            }

            lblStoryPosition.Left = _modeLabels[2].Right + 10;
            ApplyChartMode();
        }

        /// <summary>
        /// Distance values are metres shown as km to one decimal (12345 gives "12.3 km"). Other
        /// values are seconds shown as hours:minutes:seconds, with hours not wrapped at 24: 3725
        /// gives "01:02:05" and 90000 gives "25:00:00".
        /// </summary>
        private static string FormatPosition(WeatherTriggerMode mode, double value)
        {
            if (mode == WeatherTriggerMode.Distance)
                return (value / 1000.0).ToString("0.0",
                    CultureInfo.InvariantCulture) + " km";

            var time = TimeSpan.FromSeconds(value);
            return string.Format(CultureInfo.InvariantCulture,
                "{0:00}:{1:00}:{2:00}", Math.Floor(time.TotalHours),
                time.Minutes, time.Seconds);
        }

        /// <summary>
        /// Does nothing outside Log mode. Without force, it skips the rebuild when both the entry
        /// count and the last entry reference are unchanged. Entries are written in reverse of
        /// their stored order, so the last entry is at the top, which is why the caret is moved to
        /// the start.
        /// </summary>
        private void UpdateLogView(bool force = false)
        {
            if (_chartMode != WeatherConsoleChartMode.Log) return;

            var entries = _latestZeusState?.LogEntries;
            int count = entries == null ? 0 : entries.Count;
            var latest = count == 0 ? null : entries[count - 1];
            if (!force && count == _displayedLogCount &&
                ReferenceEquals(latest, _lastDisplayedLogEntry)) return;

            _logMemo.Text = entries == null ? string.Empty : string.Join(
                Environment.NewLine,
                entries.Reverse().Select(entry =>
                {
                    // Entries with a trigger mode and value show the story position; others fall
                    // back to their local time of day.
                    string position = entry.TriggerMode.HasValue &&
                        entry.TriggerValue.HasValue
                        ? FormatPosition(entry.TriggerMode.Value,
                            entry.TriggerValue.Value)
                        : entry.Timestamp.ToLocalTime().ToString("HH:mm:ss",
                            CultureInfo.InvariantCulture);
                    return position + "  " + entry.Level + "  " + entry.Message;
                }));
            _logMemo.SelectionStart = 0;
            _logMemo.ScrollToCaret();
            _displayedLogCount = count;
            _lastDisplayedLogEntry = latest;
        }

        /// <summary>
        /// Safe to call from any thread: it re-posts itself onto the UI thread. Live switches to
        /// History and any other mode, Log included, switches to Live.
        /// </summary>
        public void ToggleChartMode()
        {
            if (IsDisposed || Disposing) return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ToggleChartMode));
                return;
            }

            _chartMode = _chartMode == WeatherConsoleChartMode.Live
                ? WeatherConsoleChartMode.History
                : WeatherConsoleChartMode.Live;
            ApplyChartMode();
        }

        /// <summary>
        /// Highlights the selected label and swaps the memo and the chart. Until the chart is built
        /// (_historySeries null) nothing more can be switched.
        /// </summary>
        private void ApplyChartMode()
        {
            bool isLive = _chartMode == WeatherConsoleChartMode.Live;
            bool isLog = _chartMode == WeatherConsoleChartMode.Log;

            for (int i = 0; i < _modeLabels.Length; i++)
            {
                _modeLabels[i].Appearance.ForeColor = i == (int)_chartMode
                    ? Color.LightSkyBlue
                    : Color.DimGray;
            }

            _logMemo.Visible = isLog;
            chartControl.Visible = !isLog;
            UpdateLogView(true);

            if (_historySeries == null) return;

            var diagram = (XYDiagram)chartControl.Diagram;
            // Live rotates the diagram so the bars run horizontally on the default pane and
            // primary axes. History hides them and shows the extra pane, its secondary axes, the
            // line series and the legend.
            diagram.Rotated = isLive;
            diagram.DefaultPane.Visibility = isLive
                ? ChartElementVisibility.Visible
                : ChartElementVisibility.Hidden;
            _historyPane.Visibility = isLive
                ? ChartElementVisibility.Hidden
                : ChartElementVisibility.Visible;
            diagram.AxisX.Visibility = isLive ? DefaultBoolean.True : DefaultBoolean.False;
            diagram.AxisY.Visibility = isLive ? DefaultBoolean.True : DefaultBoolean.False;
            diagram.SecondaryAxesX[0].Visibility = isLive ? DefaultBoolean.False : DefaultBoolean.True;
            diagram.SecondaryAxesY[0].Visibility = isLive ? DefaultBoolean.False : DefaultBoolean.True;
            _currentValues.Visible = isLive;
            foreach (var series in _historySeries)
                series.Visible = !isLive;
            chartControl.Legend.Visibility = isLive
                ? DefaultBoolean.False
                : DefaultBoolean.True;
        }

        /// <summary>
        /// Live: one bar per weather value on the default pane. History: one line per value over
        /// the elapsed seconds, on its own pane with the secondary axes.
        /// </summary>
        private void InitializeWeatherConsole()
        {
            chartControl.Series.Clear();
            _currentValues = new Series("Current", ViewType.Bar);
            for (int i = 0; i < WeatherNames.Length; i++)
                _currentValues.Points.Add(new SeriesPoint(WeatherNames[i], 0d) { Color = WeatherColors[i] });
            chartControl.Series.Add(_currentValues);

            var diagram = (XYDiagram)chartControl.Diagram;
            _historyPane = new XYDiagramPane("History");
            diagram.Panes.Add(_historyPane);
            var axisX = new SecondaryAxisX("Elapsed");
            var axisY = new SecondaryAxisY("Value");
            diagram.SecondaryAxesX.Add(axisX);
            diagram.SecondaryAxesY.Add(axisY);

            _historySeries = new Series[WeatherNames.Length];
            for (int i = 0; i < WeatherNames.Length; i++)
            {
                var series = new Series(WeatherNames[i], ViewType.Line);
                var view = (XYDiagramSeriesViewBase)series.View;
                view.Color = WeatherColors[i];
                view.Pane = _historyPane;
                view.AxisX = axisX;
                view.AxisY = axisY;
                _historySeries[i] = series;
                chartControl.Series.Add(series);
            }
            ApplyChartMode();
        }

        /// <summary>
        /// The temperature is pushed on every call. The story is serialized to JSON only to serve
        /// as a comparison key, so the strip reloads only when the story content or the anchor
        /// index changes.
        /// </summary>
        private void UpdateStrip(ZeusState state)
        {
            weatherStoryStripControl1.Temperature =
                state.WeatherState.Temperature;
            string storyKey = state.Story == null
                ? null
                : JsonConvert.SerializeObject(state.Story);
            if (_stripAnchorIndex == state.CurrentAnchorIndex && _stripStoryKey == storyKey)
                return;

            weatherStoryStripControl1.LoadStory(state.Story,
                state.CurrentAnchorIndex);
            _stripStoryKey = storyKey;
            _stripAnchorIndex = state.CurrentAnchorIndex;
        }

        private bool _initialized;
        private int _updateCounter = 0;
        private const int UpdateIntervalTicks = 5;

        ZeusState _latestZeusState = null;

        /// <summary>
        /// States without weather are ignored. The header position and the log refresh on every
        /// call. The strip, bars and history are updated on the first call, whenever the anchor
        /// index differs from the strip's, and otherwise on every fifth call (the counter reaches 5
        /// and resets).
        /// </summary>
        public void UpdateZeusState(ZeusState state)
        {
            if (state?.WeatherState == null) return;
            if (IsDisposed || Disposing) return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => UpdateZeusState(state)));
                return;
            }

            _latestZeusState = state;
            weatherStoryStripControl1.UpdateWeatherCommandState(
                state.IsWeatherHeld);
            lblStoryPosition.Text = "At " + FormatPosition(state.TriggerMode,
                state.TriggerValue);
            UpdateLogView();
            if (_initialized && state.CurrentAnchorIndex == _stripAnchorIndex &&
                ++_updateCounter < UpdateIntervalTicks) return;
            _updateCounter = 0;

            // The first accepted state builds the chart and starts the history clock, so the first
            // sample lands at about zero seconds.
            if (!_initialized)
            {
                InitializeWeatherConsole();
                _initialized = true;
                _historyClock.Start();
            }

            UpdateStrip(state);
            var weather = state.WeatherState;
            double[] values =
            {
                weather.Cloudiness, weather.Precipitation,
                weather.Wetness, weather.FogDensity,
                weather.GroundSnow, weather.PiledSnow
            };
            // Bar points are updated in place by index, which relies on the bars being created in
            // WeatherNames order.
            for (int i = 0; i < values.Length; i++)
                _currentValues.Points[i].Values[0] = values[i];
            var elapsed = _historyClock.Elapsed;
            // The first sample is pinned to zero so the history X axis starts at 0.
            if (_history.Count == 0) elapsed = TimeSpan.Zero;
            _history.Add(new WeatherHistorySample
            {
                Elapsed = elapsed,
                Values = values
            });
            for (int i = 0; i < values.Length; i++)
                _historySeries[i].Points.Add(new SeriesPoint(
                    elapsed.TotalSeconds, values[i]));
            chartControl.RefreshData();
        }

        private void lblHUDSpeedUnit_Click(object sender, EventArgs e)
        {
            ToggleChartMode();
        }

        private void btnModeLive_CheckedChanged(object sender,
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _chartMode = WeatherConsoleChartMode.Live;
            ApplyChartMode();
        }

        private void btnModeHistory_CheckedChanged(object sender,
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _chartMode = WeatherConsoleChartMode.History;
            ApplyChartMode();
        }

        private void btnModeLog_CheckedChanged(object sender,
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _chartMode = WeatherConsoleChartMode.Log;
            ApplyChartMode();
        }
    }
}
