// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Tile): written from ThirdRails's callers, not from DevExpress's own code.
// Tiles are painted on a scrolling panel: an item's HTML template is shown as its text (fields ${Name} filled from
// the row, tags dropped, the .tile background colour of its styles kept), or the visible columns' texts without one.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Html;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Views.Tile
{
    public enum HighlightFocusedTileStyle { Default, None, Border, DottedBorder }

    public class TileView : ColumnView
    {
        private readonly TilePanel _panel;

        public TileView()
        {
            _panel = new TilePanel(this);
            OptionsTiles.Changed += () => _panel.Relayout();
        }

        internal override Control ViewControl => _panel;

        public TileView_OptionsBehavior OptionsBehavior { get; } = new TileView_OptionsBehavior();
        public TileView_OptionsTiles OptionsTiles { get; } = new TileView_OptionsTiles();
        /// <summary>
        /// HtmlImages is stored but never read in this stub, so no template image is drawn, unlike
        /// the real view, which renders the template's image tags from this collection.
        /// </summary>
        public SvgImageCollection HtmlImages { get; set; }

        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event TileViewCustomItemTemplateEventHandler CustomItemTemplate;
        public event TileViewItemCustomizeEventHandler ItemCustomize;

        public TileViewHitInfo CalcHitInfo(Point point)
        {
            int handle = _panel.TileAt(new Point(point.X - _panel.Left, point.Y - _panel.Top));
            return new TileViewHitInfo { RowHandle = handle, InItem = handle >= 0 };
        }

        internal override void ShowRows() => _panel.Relayout();
        internal override void ShowColumns() => _panel.Invalidate();
        internal override void ShowFocusedRow() { _panel.ScrollToTile(FocusedRowHandle); _panel.Invalidate(); }

        internal bool IsItemEnabled(int rowHandle)
        {
            var e = new TileViewItemCustomizeEventArgs(rowHandle);
            ItemCustomize?.Invoke(this, e);
            return e.Item.Enabled;
        }

        internal HtmlTemplate TemplateOf(int rowHandle)
        {
            var e = new TileViewCustomItemTemplateEventArgs(rowHandle);
            CustomItemTemplate?.Invoke(this, e);
            return e.HtmlTemplate;
        }

        internal bool DrawEmpty(Graphics graphics, Rectangle bounds)
        {
            var e = new CustomDrawEventArgs(new GraphicsCache(graphics), bounds, new AppearanceObject());
            CustomDrawEmptyForeground?.Invoke(this, e);
            return e.Handled;
        }

        // The text of a tile: the template with its fields filled, one line per block.
        internal string TextOf(int rowHandle, HtmlTemplate template)
        {
            if (template?.Template == null)
                return string.Join("\n", VisibleColumns.Select(c => GetRowDisplayText(rowHandle, c)).Where(t => t.Length > 0));
            string markup = Regex.Replace(template.Template, @"\$\{(\w+)\}", m =>
            {
                var column = Columns.ColumnByFieldName(m.Groups[1].Value);
                object value = column != null ? GetRowDisplayText(rowHandle, column)
                    : GetDataRow(rowHandle)?.Table.Columns.Contains(m.Groups[1].Value) == true ? GetDataRow(rowHandle)[m.Groups[1].Value] : "";
                return WebUtility.HtmlEncode(Convert.ToString(value));
            });
            markup = Regex.Replace(markup, @"<\s*(br|/?div|/?p|/?li|/?tr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            markup = Regex.Replace(markup, "<[^>]*>", "");
            var lines = WebUtility.HtmlDecode(markup).Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l.Length > 0);
            return string.Join("\n", lines);
        }

        internal static Color BackColorOf(HtmlTemplate template)
        {
            // Only the last .tile rule's six-digit hex background-color is read in this stub, so
            // rgb(), named or three-digit colours and other selectors give white, whereas the real
            // view applies the template's CSS through its own style engine.
            var match = Regex.Matches(template?.Styles ?? "", @"\.tile\s*\{[^}]*background-color\s*:\s*#([0-9A-Fa-f]{6})").Cast<Match>().LastOrDefault();
            return match == null ? Color.White : Color.FromArgb(0xFF << 24 | Convert.ToInt32(match.Groups[1].Value, 16));
        }
    }

    public class TileView_OptionsBehavior { public bool Editable { get; set; } = true; }

    public class TileView_OptionsTiles
    {
        private int _columnCount, _indent = 8;
        private Size _itemSize = new Size(248, 120);
        private Padding _padding = new Padding(8);
        private bool _stretch;

        internal event Action Changed;

        public int ColumnCount { get => _columnCount; set { _columnCount = value; Changed?.Invoke(); } }
        public int IndentBetweenItems { get => _indent; set { _indent = value; Changed?.Invoke(); } }
        public Size ItemSize { get => _itemSize; set { _itemSize = value; Changed?.Invoke(); } }
        public Padding Padding { get => _padding; set { _padding = value; Changed?.Invoke(); } }
        public bool StretchItems { get => _stretch; set { _stretch = value; Changed?.Invoke(); } }
        /// <summary>
        /// Orientation is stored but never read in this stub: tiles always fill rows left to right
        /// and scroll vertically, whereas the real TileView with Horizontal orientation arranges
        /// its tiles to scroll sideways.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public HighlightFocusedTileStyle HighlightFocusedTileStyle { get; set; }
    }

    public class TileViewCustomItemTemplateEventArgs : EventArgs
    {
        public TileViewCustomItemTemplateEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public HtmlTemplate HtmlTemplate { get; set; }
    }

    public delegate void TileViewCustomItemTemplateEventHandler(object sender, TileViewCustomItemTemplateEventArgs e);

    public class TileViewItemCustomizeEventArgs : EventArgs
    {
        public TileViewItemCustomizeEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public TileViewItemCustomizeEventArgs_Item Item { get; } = new TileViewItemCustomizeEventArgs_Item();
    }

    public class TileViewItemCustomizeEventArgs_Item { public bool Enabled { get; set; } = true; }

    public delegate void TileViewItemCustomizeEventHandler(object sender, TileViewItemCustomizeEventArgs e);

    // The tiles, laid out in rows of ColumnCount (as many as fit when 0) and scrolled vertically.
    internal class TilePanel : ScrollableControl
    {
        private readonly TileView _view;
        private bool _eventsHooked;

        internal TilePanel(TileView view)
        {
            _view = view;
            AutoScroll = true;
            TabStop = true;
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ParentChanged += (s, e) => { if (Parent is GridControl grid && !_eventsHooked) { _eventsHooked = true; grid.HookEvents(this); } };
        }

        private int Columns
        {
            get
            {
                var o = _view.OptionsTiles;
                int fit = Math.Max(1, (ClientSize.Width - o.Padding.Horizontal + o.IndentBetweenItems) / Math.Max(1, o.ItemSize.Width + o.IndentBetweenItems));
                return o.ColumnCount > 0 ? o.ColumnCount : fit;
            }
        }

        private Rectangle TileBounds(int index)
        {
            var o = _view.OptionsTiles;
            int columns = Columns;
            int width = o.StretchItems ? Math.Max(1, (ClientSize.Width - o.Padding.Horizontal - (columns - 1) * o.IndentBetweenItems) / columns) : o.ItemSize.Width;
            int x = o.Padding.Left + index % columns * (width + o.IndentBetweenItems);
            int y = o.Padding.Top + index / columns * (o.ItemSize.Height + o.IndentBetweenItems);
            return new Rectangle(x + AutoScrollPosition.X, y + AutoScrollPosition.Y, width, o.ItemSize.Height);
        }

        internal void Relayout()
        {
            var o = _view.OptionsTiles;
            int rows = (_view.RowCount + Columns - 1) / Columns;
            AutoScrollMinSize = new Size(0, o.Padding.Vertical + rows * (o.ItemSize.Height + o.IndentBetweenItems));
            Invalidate();
        }

        internal int TileAt(Point point)
        {
            for (int i = 0; i < _view.RowCount; i++) if (TileBounds(i).Contains(point)) return i;
            return GridControl.InvalidRowHandle;
        }

        internal void ScrollToTile(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= _view.RowCount) return;
            var bounds = TileBounds(rowHandle);
            if (bounds.Top < 0 || bounds.Bottom > ClientSize.Height)
                AutoScrollPosition = new Point(0, bounds.Top - AutoScrollPosition.Y - _view.OptionsTiles.Padding.Top);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            int handle = TileAt(e.Location);
            if (handle >= 0) _view.FocusedRowHandle = handle;
            base.OnMouseDown(e);
        }

        protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) is Keys.Left or Keys.Right or Keys.Up or Keys.Down || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int step = e.KeyCode switch { Keys.Left => -1, Keys.Right => 1, Keys.Up => -Columns, Keys.Down => Columns, _ => 0 };
            if (step != 0 && _view.RowCount > 0) _view.FocusedRowHandle = Math.Max(0, Math.Min(_view.RowCount - 1, Math.Max(0, _view.FocusedRowHandle) + step));
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_view.RowCount == 0) { _view.DrawEmpty(e.Graphics, ClientRectangle); return; }
            for (int i = 0; i < _view.RowCount; i++)
            {
                var bounds = TileBounds(i);
                if (!bounds.IntersectsWith(e.ClipRectangle)) continue;
                bool enabled = _view.IsItemEnabled(i);
                var template = _view.TemplateOf(i);
                using (var back = new SolidBrush(enabled ? TileView.BackColorOf(template) : Color.FromArgb(240, 240, 240))) e.Graphics.FillRectangle(back, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                if (i == _view.FocusedRowHandle && _view.OptionsTiles.HighlightFocusedTileStyle != HighlightFocusedTileStyle.None)
                    using (var pen = new Pen(SystemColors.Highlight, 2) { DashStyle = _view.OptionsTiles.HighlightFocusedTileStyle == HighlightFocusedTileStyle.DottedBorder ? DashStyle.Dot : DashStyle.Solid })
                        e.Graphics.DrawRectangle(pen, bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
                var lines = _view.TextOf(i, template).Split('\n');
                var text = Rectangle.Inflate(bounds, -8, -6);
                Color color = enabled ? SystemColors.ControlText : SystemColors.GrayText;
                using (var bold = new Font(Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, lines[0], bold, text, color, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    text.Y += bold.Height + 4;
                    text.Height -= bold.Height + 4;
                }
                TextRenderer.DrawText(e.Graphics, string.Join("\n", lines.Skip(1)), Font, text, color, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    public class TileViewHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public bool InItem { get; internal set; }
    }
}
