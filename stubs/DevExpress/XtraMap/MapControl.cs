// Stand-in for DevExpress.XtraMap.MapControl, written from the program's calls. Layers are kept in designer order
// and addressed by index; the view (CenterPoint, ZoomLevel) uses real Web Mercator maths with 256-pixel tiles, so
// screen points and geographic points convert both ways. It draws its vector items and overlays on a plain
// background (no tiles: there is no network), pans by dragging, zooms with the wheel and raises MapItemClick for the
// item under a click, which it also selects in its layer; a hovered callout shows its tooltip pattern.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Map;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraMap
{
    public class MapControl : Control, ISupportInitialize
    {
        private const double MaxLatitude = 85.05112878;
        private readonly RootElement _root;
        private CoordPoint _centerPoint = new GeoPoint(0, 0);
        private double _zoomLevel = 1;
        private bool _tilesStale = true;
        private Point? _dragStart;
        private bool _dragged;

        public MapControl()
        {
            _root = new RootElement(this);
            Layers = new MapElementCollection<LayerBase>(_root);
            Overlays = new MapElementCollection<MapOverlay>(_root);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.FromArgb(242, 239, 233);
        }

        public event MapItemClickEventHandler MapItemClick;

        public MapElementCollection<LayerBase> Layers { get; }
        public MapElementCollection<MapOverlay> Overlays { get; }
        /// <summary>
        /// BorderStyle is stored but never read in this stub, so no border is drawn, while the real
        /// control paints the chosen border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// MiniMap is kept but never drawn in this stub, unlike the real control, which shows the
        /// mini map when one is set.
        /// </summary>
        public MiniMap MiniMap { get; set; } = new MiniMap();
        public MapMeasurements Measurements { get; } = new MapMeasurements();
        /// <summary>
        /// The navigation panel is never drawn in this stub, even though Visible starts true,
        /// whereas the real control shows the panel by default.
        /// </summary>
        public NavigationPanelOptions NavigationPanelOptions { get; } = new NavigationPanelOptions();

        public CoordPoint CenterPoint
        {
            get => _centerPoint;
            set
            {
                _centerPoint = value ?? new GeoPoint(0, 0);
                ViewChanged();
            }
        }

        public double ZoomLevel
        {
            get => _zoomLevel;
            set
            {
                _zoomLevel = Math.Max(1, Math.Min(20, value));
                ViewChanged();
            }
        }

        /// <summary>
        /// The animated flag is ignored in this stub and the map jumps at once, unlike the real
        /// control, which animates the move when it is true.
        /// </summary>
        public void SetCenterPoint(GeoPoint centerPoint, bool animated) => CenterPoint = centerPoint;

        public void Zoom(int zoomLevel) => ZoomLevel = zoomLevel;

        /// <summary>
        /// The animated flag is ignored here too, so the zoom changes at once rather than animating
        /// as the real control does.
        /// </summary>
        public void Zoom(int zoomLevel, bool animated) => ZoomLevel = zoomLevel;

        public void ForceRender()
        {
            if (IsHandleCreated)
                Invalidate();
        }

        public void ShowPrintPreview() => XtraPrinting.PrintPreview.Show(this);

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each change made during designer
        /// initialisation repaints at once, whereas the real control holds its updates until
        /// EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        #region Projection

        private double WorldSize => 256 * Math.Pow(2, _zoomLevel);

        private (double X, double Y) ToWorld(CoordPoint point)
        {
            double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, point.GetY()));
            double sinLat = Math.Sin(GeoUtils.ToRadians(lat));
            double x = (point.GetX() + 180) / 360;
            double y = 0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI);
            return (x * WorldSize, y * WorldSize);
        }

        private PointF CoordPointToScreen(CoordPoint point)
        {
            var (x, y) = ToWorld(point);
            var center = ToWorld(_centerPoint);
            return new PointF((float)(x - center.X + Width / 2.0), (float)(y - center.Y + Height / 2.0));
        }

        public CoordPoint ScreenPointToCoordPoint(Point point)
        {
            var center = ToWorld(_centerPoint);
            double x = (center.X + point.X - Width / 2.0) / WorldSize;
            double y = (center.Y + point.Y - Height / 2.0) / WorldSize;
            double lat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y))) * 180 / Math.PI;
            return new GeoPoint(lat, x * 360 - 180);
        }

        /// <summary>A size in kilometres at the anchor, as degrees of longitude (width) and latitude (height).</summary>
        public MapSize MeasureUnitToCoordSize(GeoPoint anchorPoint, MapSize size)
        {
            double kmPerLongitudeDegree = GeoUtils.KmPerDegree * Math.Cos(GeoUtils.ToRadians(anchorPoint.Latitude));
            return new MapSize(size.Width / kmPerLongitudeDegree, size.Height / GeoUtils.KmPerDegree);
        }

        /// <summary>A size in degrees of longitude (width) and latitude (height) at the anchor, in kilometres.</summary>
        public MapSize CoordToMeasureUnitSize(GeoPoint anchorPoint, MapSize size)
        {
            double kmPerLongitudeDegree = GeoUtils.KmPerDegree * Math.Cos(GeoUtils.ToRadians(anchorPoint.Latitude));
            return new MapSize(size.Width * kmPerLongitudeDegree, size.Height * GeoUtils.KmPerDegree);
        }

        #endregion Projection

        #region Drawing

        private void ViewChanged()
        {
            _tilesStale = true;
            ForceRender();
        }

        internal void TilesChanged() => _tilesStale = true;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _tilesStale = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // No tile is fetched or painted in this stub. Each visible ImageLayer only runs
            // LoadData once, on the first paint after a view change, resize or layer change,
            // whereas the real control downloads and draws the provider's tiles.
            if (_tilesStale)
            {
                _tilesStale = false;
                foreach (var layer in Layers.OfType<ImageLayer>().Where(l => l.Visible).ToList())
                    layer.LoadData();
            }
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var layer in VisibleVectorLayers())
                foreach (var item in layer.Data.Items.ToList())
                    DrawItem(g, item);
            DrawOverlays(g);
        }

        private IEnumerable<VectorItemsLayer> VisibleVectorLayers() =>
            Layers.OfType<VectorItemsLayer>().Where(l => l.Visible && l.Data != null);

        private void DrawItem(Graphics g, MapItem item)
        {
            switch (item)
            {
                case MapPolyline line when line.Points.Count > 1:
                    using (var pen = new Pen(line.Stroke, line.StrokeWidth) { LineJoin = LineJoin.Round })
                        g.DrawLines(pen, line.Points.Select(CoordPointToScreen).ToArray());
                    break;
                case MapEllipse ellipse when ellipse.Location != null:
                    var bounds = EllipseBounds(ellipse);
                    if (ellipse.Fill.A > 0)
                        using (var brush = new SolidBrush(ellipse.Fill))
                            g.FillEllipse(brush, bounds);
                    using (var pen = new Pen(ellipse.Stroke, ellipse.StrokeWidth))
                        g.DrawEllipse(pen, bounds);
                    break;
                case MapCallout callout when callout.Location != null:
                    var box = CalloutBounds(callout, out string text);
                    var tip = CoordPointToScreen(callout.Location);
                    g.FillPolygon(Brushes.White, new[] { new PointF(box.Left + 6, box.Bottom - 1), new PointF(box.Left + 14, box.Bottom - 1), tip });
                    g.FillRectangle(Brushes.White, box);
                    g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                    float x = box.X + 3;
                    if (callout.Image != null)
                    {
                        g.DrawImage(callout.Image, x, box.Y + 3, callout.Image.Width, callout.Image.Height);
                        x += callout.Image.Width + 3;
                    }
                    TextRenderer.DrawText(g, text, Font, new Point((int)x, (int)box.Y + 3), Color.Black);
                    break;
                case MapPushpin pin when pin.Location != null:
                    var pinBounds = PushpinBounds(pin);
                    if (pin.Image != null)
                        g.DrawImage(pin.Image, pinBounds);
                    else
                    {
                        g.FillEllipse(Brushes.Red, pinBounds.X, pinBounds.Y, pinBounds.Width, pinBounds.Width);
                        g.DrawLine(Pens.Red, pinBounds.X + pinBounds.Width / 2, pinBounds.Y, pinBounds.X + pinBounds.Width / 2, pinBounds.Bottom);
                    }
                    break;
            }
        }

        private RectangleF EllipseBounds(MapEllipse ellipse)
        {
            var northWest = new GeoPoint(ellipse.Location.GetY(), ellipse.Location.GetX());
            var size = MeasureUnitToCoordSize(northWest, new MapSize(ellipse.Width, ellipse.Height));
            PointF topLeft = CoordPointToScreen(northWest);
            PointF bottomRight = CoordPointToScreen(new GeoPoint(northWest.Latitude - size.Height, northWest.Longitude + size.Width));
            return RectangleF.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y);
        }

        private RectangleF CalloutBounds(MapCallout callout, out string text)
        {
            text = callout.Text ?? string.Empty;
            if (callout.AllowHtmlText)
                text = StripTags(text);
            Size textSize = text.Length > 0 ? TextRenderer.MeasureText(text, Font) : Size.Empty;
            Size imageSize = callout.Image?.Size ?? Size.Empty;
            float width = textSize.Width + imageSize.Width + (textSize.Width > 0 && imageSize.Width > 0 ? 9 : 6);
            float height = Math.Max(textSize.Height, imageSize.Height) + 6;
            PointF tip = CoordPointToScreen(callout.Location);
            return new RectangleF(tip.X - 10, tip.Y - height - 10, width, height);
        }

        private static string StripTags(string html) => Regex.Replace(html, "<[^>]*>", string.Empty);

        private RectangleF PushpinBounds(MapPushpin pin)
        {
            PointF point = CoordPointToScreen(pin.Location);
            SizeF size = pin.Image?.Size ?? new Size(12, 20);
            return new RectangleF(point.X - size.Width / 2, point.Y - size.Height, size.Width, size.Height);
        }

        private void DrawOverlays(Graphics g)
        {
            var offsets = new Dictionary<ContentAlignment, int>();
            foreach (var overlay in Overlays.ToList())
            {
                var texts = overlay.Items.OfType<MapOverlayTextItem>().Where(i => i.Visible && !string.IsNullOrEmpty(i.Text)).Select(i => i.Text).ToList();
                if (texts.Count == 0)
                    continue;
                var sizes = texts.Select(t => TextRenderer.MeasureText(t, Font)).ToList();
                var size = new Size(sizes.Max(s => s.Width) + overlay.Padding.Horizontal, sizes.Sum(s => s.Height) + overlay.Padding.Vertical);
                offsets.TryGetValue(overlay.Alignment, out int offset);
                offsets[overlay.Alignment] = offset + size.Height + overlay.Margin.Vertical;
                var a = overlay.Alignment;
                int x = (a & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0 ? overlay.Margin.Left
                    : (a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? Width - size.Width - overlay.Margin.Right
                    : (Width - size.Width) / 2;
                int y = (a & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0 ? overlay.Margin.Top + offset
                    : (a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? Height - size.Height - overlay.Margin.Bottom - offset
                    : (Height - size.Height) / 2 + offset;
                using (var brush = new SolidBrush(Color.FromArgb(200, Color.White)))
                    g.FillRectangle(brush, x, y, size.Width, size.Height);
                int lineY = y + overlay.Padding.Top;
                for (int i = 0; i < texts.Count; i++)
                {
                    TextRenderer.DrawText(g, texts[i], Font, new Point(x + overlay.Padding.Left, lineY), Color.Black);
                    lineY += sizes[i].Height;
                }
            }
        }

        #endregion Drawing

        #region Mouse

        /// <summary>The topmost item under a screen point, with its layer.</summary>
        private (MapItem, VectorItemsLayer) HitTest(Point point)
        {
            foreach (var layer in VisibleVectorLayers().Reverse())
                foreach (var item in layer.Data.Items.Reverse())
                {
                    bool hit = item switch
                    {
                        MapCallout c when c.Location != null => CalloutBounds(c, out _).Contains(point),
                        MapPushpin p when p.Location != null => PushpinBounds(p).Contains(point),
                        MapEllipse el when el.Location != null => InEllipse(EllipseBounds(el), point),
                        MapPolyline l => NearLine(l.Points.Select(CoordPointToScreen).ToList(), point, Math.Max(3f, l.StrokeWidth / 2f)),
                        _ => false
                    };
                    if (hit)
                        return (item, layer);
                }
            return (null, null);
        }

        private static bool InEllipse(RectangleF r, Point p)
        {
            if (r.Width <= 0 || r.Height <= 0)
                return false;
            double dx = (p.X - (r.X + r.Width / 2)) / (r.Width / 2), dy = (p.Y - (r.Y + r.Height / 2)) / (r.Height / 2);
            return dx * dx + dy * dy <= 1;
        }

        private static bool NearLine(List<PointF> points, Point p, float tolerance)
        {
            for (int i = 1; i < points.Count; i++)
            {
                PointF a = points[i - 1], b = points[i];
                float dx = b.X - a.X, dy = b.Y - a.Y, lengthSquared = dx * dx + dy * dy;
                float t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / lengthSquared));
                float ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
                if (ex * ex + ey * ey <= tolerance * tolerance)
                    return true;
            }
            return false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                _dragStart = e.Location;
                _dragged = false;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragStart is Point start && e.Button == MouseButtons.Left &&
                (_dragged || Math.Abs(e.X - start.X) + Math.Abs(e.Y - start.Y) > 3))
            {
                _dragged = true;
                CenterPoint = ScreenPointToCoordPoint(new Point(Width / 2 - e.X + start.X, Height / 2 - e.Y + start.Y));
                _dragStart = e.Location;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool dragged = _dragged;
            _dragStart = null;
            _dragged = false;
            if (!dragged)
            {
                var (item, layer) = HitTest(e.Location);
                if (item != null)
                {
                    layer.SelectedItem = item;
                    MapItemClick?.Invoke(this, new MapItemClickEventArgs(item, e));
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>Hovering a callout shows its ToolTipPattern, {Name} filled from its attributes, through the ToolTipController.</summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            var (item, _) = HitTest(PointToClient(Cursor.Position));
            if (ToolTipController != null && item is MapCallout callout && !string.IsNullOrEmpty(callout.ToolTipPattern))
            {
                string text = Regex.Replace(callout.ToolTipPattern, @"\{(\w+)\}", m => callout.Attributes[m.Groups[1].Value]?.Value?.ToString() ?? m.Value);
                ToolTipController.ShowHint(StripTags(text), null, Cursor.Position);
            }
            ResetMouseEventArgs();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // In this stub the wheel first rounds ZoomLevel to a whole number, then steps one
            // level per event and keeps CenterPoint where it is. For example, 5.4 with a positive
            // Delta becomes 6.
            ZoomLevel = Math.Round(ZoomLevel) + Math.Sign(e.Delta);
            base.OnMouseWheel(e);
        }

        #endregion Mouse

        private sealed class RootElement : MapElement
        {
            private readonly MapControl _control;

            public RootElement(MapControl control) => _control = control;

            internal override MapControl Map => _control;

            internal override void Changed() => _control.ForceRender();
        }
    }

    public class MapMeasurements
    {
        public MeasurementsToolbarOptions ToolbarOptions { get; } = new MeasurementsToolbarOptions();
    }

    public class MeasurementsToolbarOptions
    {
        public bool ShowAreaButton { get; set; } = true;
    }

    public class NavigationPanelOptions
    {
        public int Height { get; set; } = 80;
        public bool Visible { get; set; } = true;
    }
}
