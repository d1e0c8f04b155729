/*
 * Draws a strip summarising a weather story: an optional hold/resume button, a temperature block,
 * a fog icon for the current anchor, then one label per run of consecutive anchors sharing a
 * weather profile, captioned by trigger distance or time. LoadStory rebuilds every child label,
 * and the compact, overview and command setters store their flag and call it again with the
 * remembered story and anchor index. Normal mode sizes the control's width and hides passed runs;
 * overview mode shows all runs in a scrollable area for SetOverviewActiveAnchor to highlight. The
 * command button only raises events; the host reports held state back through
 * UpdateWeatherCommandState.
 */
namespace ThirdRails.Usercontrols
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Globalization;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using BraneBex.Model;

    /// <summary>
    /// Event data carrying a weather story plus an optional preset name, description and id. The
    /// story is required and a null one throws ArgumentNullException, while the preset values may
    /// stay null.
    /// </summary>
    public sealed class WeatherStorySelectedEventArgs : EventArgs
    {
        public WeatherStory Story { get; }

        public string PresetName { get; }

        public string PresetDescription { get; }

        public string PresetId { get; }

        public WeatherStorySelectedEventArgs(WeatherStory story, string presetName = null, string presetDescription = null, string presetId = null)
        {
            this.Story = story ?? throw new ArgumentNullException(nameof(story));
            this.PresetName = presetName;
            this.PresetDescription = presetDescription;
            this.PresetId = presetId;
        }
    }

    public partial class WeatherStoryStripControl : UserControl
    {
        /// <summary>
        /// Pixel gaps for horizontal layout: padding at both ends, space after each anchor label,
        /// the gap before the fog icon, and the wider gap after the fog icon or command button
        /// where OnPaint draws its separator lines.
        /// </summary>
        private const int HorizontalPadding = 3;
        private const int AnchorSpacing = 3;
        private const int EnvironmentStatusSpacing = 2;
        private const int EnvironmentSeparatorSpacing = 8;
        /// <summary>
        /// Width of the temperature block in normal mode. Compact mode uses 104 instead, and a
        /// visible fog icon shrinks the block to 72 or 96.
        /// </summary>
        private const int TemperatureBlockWidth = 100;

        /// <summary>
        /// Kept outside the label so the reading survives LoadStory, which recreates the
        /// temperature label.
        /// </summary>
        private double? _temperature;
        /// <summary>
        /// One entry per anchor run built in overview mode: first sequence, last sequence and the
        /// label showing that run. SetOverviewActiveAnchor reads it, and every rebuild clears it.
        /// </summary>
        private readonly List<Tuple<int, int, LabelControl>> _overviewGroups = new List<Tuple<int, int, LabelControl>>();
        private LabelControl _temperatureLabel;
        private LabelControl _fogLabel;
        /// <summary>
        /// Story and anchor index are remembered so the mode setters can rebuild without the caller
        /// passing them again.
        /// </summary>
        private WeatherStory _story;
        private int _currentAnchorIndex;
        private bool _compactMode;
        private bool _overviewMode;
        private LabelControl _overviewActiveLabel;
        /// <summary>
        /// Height before compact mode was switched on, restored when it is switched off.
        /// </summary>
        private int _normalHeight;
        private bool _weatherCommandsEnabled;
        /// <summary>
        /// Held state reported by the host. It is kept even when no command button exists, so
        /// LoadStory can apply it to the next button it builds.
        /// </summary>
        private bool _isWeatherHeld;
        private LabelControl _weatherCommandLabel;

        /// <summary>
        /// Highlights the overview label whose run covers the given sequence and clears the old
        /// highlight; it does nothing outside overview mode. Example: with runs 0–2 and 3–5,
        /// sequence 4 highlights the second label, while null or a sequence in no run only clears
        /// the highlight.
        /// </summary>
        public void SetOverviewActiveAnchor(int? sequence)
        {
            if (!this.OverviewMode)
            {
                return;
            }

            LabelControl label = sequence == null
                ? null
                : this._overviewGroups.FirstOrDefault(g => g.Item1 <= sequence.Value && sequence.Value <= g.Item2)?.Item3;

            // The same label as before (or null twice) needs no change or repaint.
            if (ReferenceEquals(label, this._overviewActiveLabel))
            {
                return;
            }

            if (this._overviewActiveLabel != null)
            {
                // Turning UseBackColor off returns the label to its default background.
                this._overviewActiveLabel.Appearance.Options.UseBackColor = false;
                this._overviewActiveLabel.Invalidate();
            }

            this._overviewActiveLabel = label;
            if (label != null)
            {
                label.Appearance.BackColor = Color.FromArgb(36, 78, 110);
                label.Appearance.Options.UseBackColor = true;
                label.Invalidate();
            }
        }

        [DefaultValue(false)]
        public bool OverviewMode
        {
            get => this._overviewMode;
            set
            {
                if (this._overviewMode == value)
                {
                    return;
                }

                this._overviewMode = value;
                // Overview mode drops the command button and temperature block and lets all runs
                // scroll, so switching it toggles AutoScroll and rebuilds.
                this.AutoScroll = value;
                this.LoadStory(this._story, this._currentAnchorIndex);
            }
        }

        /// <summary>
        /// Swaps the button's icon, tooltip and accessible text to show the action a click would
        /// take. While held it offers resume with index 3 (weather_play); otherwise it offers hold
        /// with index 2 (weather_pause). The count check leaves the icon empty if the collection is
        /// shorter.
        /// </summary>
        public void UpdateWeatherCommandState(bool isHeld)
        {
            this._isWeatherHeld = isHeld;
            if (this._weatherCommandLabel == null)
            {
                return;
            }

            int imageIndex = isHeld ? 3 : 2;
            this._weatherCommandLabel.ImageOptions.SvgImage = imageIndex < this.svgImageCollectionOther.Count
                ? this.svgImageCollectionOther[imageIndex]
                : null;
            this._weatherCommandLabel.ToolTip = isHeld ? "Resume Weather Story" : "Hold Weather";
            this._weatherCommandLabel.AccessibleName = this._weatherCommandLabel.ToolTip;
            this._weatherCommandLabel.AccessibleDescription = isHeld
                ? "Continue the forecast from the held position."
                : "Hold the current weather and pause the forecast.";
        }

        /// <summary>
        /// Raised by the command button's click. Which one fires depends on _isWeatherHeld, and the
        /// control does not change that state itself.
        /// </summary>
        public event EventHandler HoldWeatherRequested;

        public event EventHandler ResumeWeatherRequested;

        [DefaultValue(false)]
        public bool WeatherCommandsEnabled
        {
            get => this._weatherCommandsEnabled;
            set
            {
                if (this._weatherCommandsEnabled == value)
                {
                    return;
                }

                this._weatherCommandsEnabled = value;
                // The command button exists only in normal mode with anchors, so toggling rebuilds
                // to add or remove it.
                this.LoadStory(this._story, this._currentAnchorIndex);
            }
        }

        [DefaultValue(false)]
        public bool CompactMode
        {
            get => this._compactMode;
            set
            {
                if (this._compactMode == value)
                {
                    return;
                }

                // The default is false and equal values return early, so the first change is
                // always to true and _normalHeight is recorded before it is ever restored.
                if (value)
                {
                    this._normalHeight = this.Height;
                }

                this._compactMode = value;
                // Compact mode is a fixed 35 pixels tall, and the rebuild switches child blocks to
                // their 29-pixel forms.
                this.Height = value ? 35 : this._normalHeight;
                LoadStory(this._story, _currentAnchorIndex);
            }
        }

        public double? Temperature
        {
            get => this._temperature;
            // Updates the live label text in place without a rebuild. The null check covers
            // overview mode, which has no temperature label.
            set
            {
                this._temperature = value;
                if (this._temperatureLabel != null)
                {
                    this._temperatureLabel.Text = FormatTemperature(value);
                }
            }
        }

        /// <summary>
        /// Keeps the strip out of focus and tab order, then builds the empty state, which shows
        /// only the temperature block.
        /// </summary>
        public WeatherStoryStripControl()
        {
            this.InitializeComponent();
            this.TabStop = false;
            this.SetStyle(ControlStyles.Selectable, false);
            this.LoadStory(null);
        }

        /// <summary>
        /// Rebuilds every child in layout order, advancing an x position after each. Normal mode
        /// places an optional command button, the temperature block, a fog icon when the current
        /// anchor has fog, then the runs from the one containing the current index, and sets the
        /// control's width to fit. Overview mode places all runs and sets AutoScrollMinSize
        /// instead. The current index is compared with anchor Sequence values, not list positions,
        /// and a negative index counts as 0.
        /// </summary>
        public void LoadStory(WeatherStory story, int currentAnchorIndex = 0)
        {
            this._story = story;
            this._currentAnchorIndex = currentAnchorIndex;

            this.SuspendLayout();
            try
            {
                // The highlight and groups refer to labels about to be disposed, so they are
                // dropped first.
                this._overviewActiveLabel = null;
                this._overviewGroups.Clear();

                // Disposing a child control removes it from Controls, so the loop keeps taking
                // index 0 and ends when the collection is empty.
                while (this.Controls.Count > 0)
                {
                    this.Controls[0].Dispose();
                }

                this._fogLabel = null;
                this._temperatureLabel = null;
                this._weatherCommandLabel = null;
                // Scrolling is reset before placing children so the locations below are measured
                // from the unscrolled origin.
                this.AutoScrollPosition = Point.Empty;
                this.AutoScrollMinSize = Size.Empty;

                var x = HorizontalPadding;

                // The command button needs a story with anchors and never appears in overview
                // mode. It sits at the left edge and pushes later items right by its width plus
                // the 8-pixel gap.
                if (!this.OverviewMode && this.WeatherCommandsEnabled && story?.Anchors != null)
                {
                    this._weatherCommandLabel = this.CreateWeatherCommandLabel();
                    this._weatherCommandLabel.Location = new Point(x, 3);
                    this.Controls.Add(this._weatherCommandLabel);
                    // Applies the remembered held state to the new button's icon and texts.
                    this.UpdateWeatherCommandState(this._isWeatherHeld);
                    x = this._weatherCommandLabel.Right + EnvironmentSeparatorSpacing;
                }

                if (!this.OverviewMode)
                {
                    this._temperatureLabel = this.CreateTemperatureLabel();
                    this._temperatureLabel.Location = new Point(x, 3);
                    this.Controls.Add(this._temperatureLabel);
                }

                // Without anchors nothing more is drawn, and in normal mode the strip shrinks to
                // the temperature block plus padding on both sides.
                if (story?.Anchors == null)
                {
                    if (!this.OverviewMode)
                    {
                        this.Width = HorizontalPadding * 2 + this._temperatureLabel.Width;
                    }

                    return;
                }

                // Null anchors are dropped and the rest sorted by Sequence, so the runs below are
                // built from neighbours in sequence order.
                var anchors = story.Anchors.Where(a => a != null).OrderBy(a => a.Sequence).ToList();
                var currentAnchor = anchors.FirstOrDefault(a => a.Sequence == Math.Max(0, currentAnchorIndex));
                var anchorX = this.OverviewMode ? x : this._temperatureLabel.Right;

                // The fog icon reflects only the current anchor. Adding it narrows the temperature
                // block (100 to 72 in normal mode, 104 to 96 in compact) and places the icon 2
                // pixels after it.
                if (!this.OverviewMode && currentAnchor != null && currentAnchor.FogMode != FogMode.None)
                {
                    this._temperatureLabel.Width = this.CompactMode ? 96 : 72;
                    anchorX = this._temperatureLabel.Right;
                    this._fogLabel = this.CreateFogLabel(currentAnchor.FogMode);
                    this._fogLabel.Location = new Point(anchorX + EnvironmentStatusSpacing, 3);
                    this.Controls.Add(this._fogLabel);
                    anchorX = this._fogLabel.Right;
                }

                if (!this.OverviewMode)
                {
                    // Gap before the first run: 8 pixels after a fog icon, 3 after the temperature
                    // block. OnPaint draws its separator in the middle of this gap.
                    anchorX += this._fogLabel != null ? EnvironmentSeparatorSpacing : HorizontalPadding;
                }

                // labelPosition counts only labels actually shown, so the first visible run gets
                // position 0 (white text, largest icon).
                var labelPosition = 0;
                var i = 0;
                while (i < anchors.Count)
                {
                    var rangeStart = i;
                    var rangeEnd = i;
                    // Extends the run while the next anchor has the same WeatherProfile. Example:
                    // two anchors with equal profiles followed by one with a different profile, at
                    // sequences 0, 1, 2, give runs 0–1 and 2–2.
                    while (rangeEnd + 1 < anchors.Count && anchors[rangeEnd + 1].WeatherProfile == anchors[i].WeatherProfile)
                    {
                        rangeEnd++;
                    }

                    var start = anchors[rangeStart];
                    var end = anchors[rangeEnd];
                    i = rangeEnd + 1;

                    // In normal mode a run ending before the current index is skipped, while a run
                    // that contains it is still shown from its own start. Example: runs 0–1 and
                    // 2–4 with current index 3 show only the second run, labelled from anchor 2.
                    if (!this.OverviewMode && end.Sequence < Math.Max(0, currentAnchorIndex))
                    {
                        continue;
                    }

                    // A single-anchor run shows one trigger value; a longer run shows its first
                    // and last, such as "0 km - 5 km" for distance values 0 and 5000.
                    var text = FormatTriggerValue(start.TriggerValue, story.TriggerMode);
                    if (!ReferenceEquals(start, end))
                    {
                        text += " - " + FormatTriggerValue(end.TriggerValue, story.TriggerMode);
                    }

                    var label = this.CreateAnchorLabel(start, text, labelPosition++);
                    label.Location = new Point(anchorX, 3);
                    this.Controls.Add(label);
                    if (this.OverviewMode)
                    {
                        this._overviewGroups.Add(Tuple.Create(start.Sequence, end.Sequence, label));
                    }

                    anchorX += label.Width + AnchorSpacing;
                }

                if (this.OverviewMode)
                {
                    // Overview mode scrolls instead of resizing. The minimum width covers all
                    // labels, replacing the trailing 3-pixel anchor gap with end padding, and a
                    // height of 0 adds no vertical scroll extent.
                    this.AutoScrollMinSize = new Size(anchorX + HorizontalPadding - AnchorSpacing, 0);
                }
                else
                {
                    // The same sum in normal mode sets the control's own width, dropping the
                    // anchor gap the last label added.
                    this.Width = anchorX + HorizontalPadding - AnchorSpacing;
                }
            }
            finally
            {
                // Runs on every exit, including the early return for a story without anchors.
                this.ResumeLayout();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Builds the icon-only hold/resume button, 24 pixels wide and 50 or 29 pixels tall to
        /// match the other blocks. UpdateWeatherCommandState sets its icon and texts afterwards.
        /// </summary>
        private LabelControl CreateWeatherCommandLabel()
        {
            var label = new LabelControl
            {
                AutoSizeMode = LabelAutoSizeMode.None,
                ImageAlignToText = ImageAlignToText.None,
                Size = new Size(24, this.CompactMode ? 29 : 50),
                Text = string.Empty,
                Cursor = Cursors.Hand,
                TabStop = false,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
            };
            label.ImageOptions.Alignment = ContentAlignment.MiddleCenter;
            label.ImageOptions.SvgImageSize = new Size(this.CompactMode ? 18 : 24, this.CompactMode ? 18 : 24);
            // The click picks the event from the remembered held state. The icon changes only when
            // the host calls UpdateWeatherCommandState.
            label.Click += (sender, e) =>
            {
                if (this._isWeatherHeld)
                {
                    this.ResumeWeatherRequested?.Invoke(this, e);
                    return;
                }

                this.HoldWeatherRequested?.Invoke(this, e);
            };

            return label;
        }

        /// <summary>
        /// Builds the temperature block with the first icon in the other collection
        /// (weather_temperature) and text from the stored reading. The white text sits beside the
        /// icon in compact mode and under it otherwise.
        /// </summary>
        private LabelControl CreateTemperatureLabel()
        {
            var label = new LabelControl
            {
                AutoSizeMode = LabelAutoSizeMode.None,
                // Compact mode puts the icon beside the text; standard mode keeps it above.
                ImageAlignToText = this.CompactMode ? ImageAlignToText.LeftCenter : ImageAlignToText.TopCenter,
                Size = this.CompactMode ? new Size(104, 29) : new Size(TemperatureBlockWidth, 50),
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                TabStop = false,
                Text = FormatTemperature(this._temperature),
            };
            label.Appearance.ForeColor = Color.White;
            label.Appearance.Options.UseForeColor = true;
            label.Appearance.Options.UseTextOptions = true;
            label.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            label.Appearance.TextOptions.VAlignment = this.CompactMode ? VertAlignment.Center : VertAlignment.Bottom;
            var iconSize = this.CompactMode ? 20 : 32;
            label.ImageOptions.SvgImageSize = new Size(iconSize, iconSize);
            
            if (this.svgImageCollectionOther.Count > 0)
            {
                label.ImageOptions.SvgImage = this.svgImageCollectionOther[0];
            }

            return label;
        }

        /// <summary>
        /// Icon-only fog indicator using the second icon (weather_fog), 4 pixels wider than the
        /// icon itself. The tooltip names the mode, spelling DenseFog as "Dense Fog" and using the
        /// enum name for other values.
        /// </summary>
        private LabelControl CreateFogLabel(FogMode mode)
        {
            var size = this.CompactMode ? 20 : 32;
            var label = new LabelControl
            {
                AutoSizeMode = LabelAutoSizeMode.None,
                ImageAlignToText = ImageAlignToText.None,
                Size = new Size(size + 4, this.CompactMode ? 29 : 50),
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                TabStop = false,
                Text = string.Empty,
                ToolTip = "Fog: " + (mode == FogMode.DenseFog ? "Dense Fog" : mode.ToString()),
            };
            label.ImageOptions.Alignment = this.CompactMode ? ContentAlignment.MiddleCenter : ContentAlignment.TopCenter;
            label.ImageOptions.SvgImageSize = new Size(size, size);
            if (this.svgImageCollectionOther.Count > 1)
            {
                label.ImageOptions.SvgImage = this.svgImageCollectionOther[1];
            }

            return label;
        }

        /// <summary>
        /// Draws faint vertical separators between the environment blocks and the anchor runs, and
        /// after the command button when present. Nothing is drawn without a temperature label
        /// (overview mode) or with at most one child, as when the story has no anchors.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this._temperatureLabel == null || this.Controls.Count <= 1)
            {
                return;
            }

            // Centre of the gap LoadStory left after the last environment block. The division
            // applies to the chosen gap, so x is fog.Right + 4 with fog and temperature.Right + 1
            // without, because 3 / 2 is 1 in integer arithmetic.
            var x = (this._fogLabel ?? this._temperatureLabel).Right + (this._fogLabel != null ? EnvironmentSeparatorSpacing : HorizontalPadding) / 2;
            var top = this._temperatureLabel.Top + 5;
            // Lines span the temperature block inset 5 pixels at each end, clipped to the control
            // height. Example in compact mode: top 3 + 5 = 8, label bottom 32 - 5 = 27 and height
            // 35 - 5 = 30, so the line runs from 8 to 27.
            var bottom = Math.Min(this.Height - 5, this._temperatureLabel.Bottom - 5);
            if (bottom <= top)
            {
                return;
            }

            // Alpha 55 makes the gray line mostly transparent, and the pen is disposed after both
            // lines are drawn.
            using (var separator = new Pen(Color.FromArgb(55, Color.Gray)))
            {
                e.Graphics.DrawLine(separator, x, top, x, bottom);
                if (this._weatherCommandLabel != null)
                {
                    // The command separator sits 4 pixels into the 8-pixel gap after the button.
                    var commandSeparatorX = this._weatherCommandLabel.Right + 4;
                    e.Graphics.DrawLine(separator, commandSeparatorX, top, commandSeparatorX, bottom);
                }
            }
        }

        /// <summary>
        /// Forces a repaint when the background changes, so the strip and its separators are
        /// redrawn.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this.Invalidate();
        }

        /// <summary>
        /// Formats a Celsius reading as both Celsius and Fahrenheit with invariant culture,
        /// rounding halves away from zero. Example: 21.5 gives 22C, and 21.5 × 9 / 5 + 32 = 70.7
        /// gives 71F, so "22C / 71F". Null, NaN or infinity shows the dashed placeholder.
        /// </summary>
        private static string FormatTemperature(double? celsius)
        {
            if (celsius == null || double.IsNaN(celsius.Value) || double.IsInfinity(celsius.Value))
            {
                return "--C / --F";
            }

            return string.Format(
                CultureInfo.InvariantCulture,
                "{0:0}C / {1:0}F",
                Math.Round(celsius.Value, MidpointRounding.AwayFromZero),
                Math.Round((celsius.Value * 9.0 / 5.0) + 32.0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Builds one run's label in three layouts: overview (55×42, icon over text, fixed 26-pixel
        /// icon), normal (55×50, icon over text) and compact (32×29, icon only, with profile and
        /// text moved into the tooltip). Outside overview mode only the first shown run keeps white
        /// text; later runs are gray and their icons shrink with position.
        /// </summary>
        private LabelControl CreateAnchorLabel(WeatherAnchor anchor, string text, int position)
        {
            var foreground = this.OverviewMode || position == 0 ? Color.White : Color.Gray;
            var label = new LabelControl
            {
                AutoSizeMode = LabelAutoSizeMode.None,
                ImageAlignToText = this.CompactMode && !this.OverviewMode ? ImageAlignToText.None : ImageAlignToText.TopCenter,
                Size = this.OverviewMode
                    ? new Size(55, 42)
                    : (this.CompactMode ? new Size(32, 29) : new Size(55, 50)),
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                ForeColor = foreground,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                TabStop = false,
                Text = this.CompactMode && !this.OverviewMode ? string.Empty : text,
                ToolTip = this.CompactMode ? $"{anchor.WeatherProfile} - {text}" : null,
            };
            label.Appearance.Options.UseTextOptions = true;
            label.Appearance.ForeColor = foreground;
            label.Appearance.Options.UseForeColor = true;
            label.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            label.Appearance.TextOptions.VAlignment = this.CompactMode && !this.OverviewMode ? VertAlignment.Center : VertAlignment.Bottom;
            if (!this.CompactMode || this.OverviewMode)
            {
                // Widens the label to fit its caption plus 4 pixels when text is shown, never
                // narrowing it below its starting width.
                label.Width = Math.Max(label.Width, TextRenderer.MeasureText(text, label.Font).Width + 4);
            }

            // Icon size by position: normal mode uses 32, 27, 24 and then 21 for the rest; compact
            // mode uses 26, 23, 20 and then 18.
            var size = this.OverviewMode
                ? 26
                : (this.CompactMode
                    ? position switch { 2 => 20, 1 => 23, 0 => 26, _ => 18 }
                    : position switch { 2 => 24, 1 => 27, 0 => 32, _ => 21 });
            label.ImageOptions.SvgImageSize = new Size(size, size);
            if (this.CompactMode && !this.OverviewMode)
            {
                label.ImageOptions.Alignment = ContentAlignment.MiddleCenter;
            }

            // The WeatherProfile's numeric value indexes the eight weather icons in their
            // collection order. A value outside that range leaves the label without an icon.
            var imageIndex = (int)anchor.WeatherProfile;
            if (imageIndex >= 0 && imageIndex < this.svgImageCollectionWeather.Count)
            {
                label.ImageOptions.SvgImage = this.svgImageCollectionWeather[imageIndex];
            }

            return label;
        }

        /// <summary>
        /// Distance mode treats the value as metres and shows kilometres with up to two decimals,
        /// so 12500 gives "12.5 km". Any other mode treats it as seconds and shows
        /// hours:minutes:seconds. NaN or infinity shows a dash.
        /// </summary>
        private static string FormatTriggerValue(double value, WeatherTriggerMode triggerMode)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return "—";
            }

            if (triggerMode == WeatherTriggerMode.Distance)
            {
                return (value / 1000.0).ToString("0.##", CultureInfo.InvariantCulture) + " km";
            }

            // TimeSpan.FromSeconds throws for values outside TimeSpan's range, so such values show
            // a dash instead.
            if (value <= TimeSpan.MinValue.TotalSeconds || value >= TimeSpan.MaxValue.TotalSeconds)
            {
                return "—";
            }

            TimeSpan time = TimeSpan.FromSeconds(value);
            // Hours come from the floored total, so runs over a day are not wrapped: 3725 gives
            // "01:02:05" and 90000 gives "25:00:00". Negative values get one leading sign and
            // positive parts, so -90 gives "-00:01:30".
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0}{1:00}:{2:00}:{3:00}",
                value < 0 ? "-" : "",
                Math.Floor(Math.Abs(time.TotalHours)), Math.Abs(time.Minutes), Math.Abs(time.Seconds));
        }        
    }
}
