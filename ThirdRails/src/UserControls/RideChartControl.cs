using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ThirdRailsCore.Classes;

namespace ThirdRails.Usercontrols
{
    /// <summary>
    /// Speed and elevation profile of a ride over its distance. It follows the bound collection,
    /// so a ride being driven or replayed grows on the chart; the announcements of the ride are
    /// marked as annotations.
    /// </summary>
    public class RideChartControl : UserControl
    {
        readonly Form _owner;
        readonly bool _showElevation;
        readonly bool _showAnnotations;
        ObservableCollection<Location> _locations = new ObservableCollection<Location>();
        readonly List<Location> _annotations = new List<Location>();

        public RideChartControl(Form owner, bool showElevation, bool showAnnotations)
        {
            _owner = owner;
            _showElevation = showElevation;
            _showAnnotations = showAnnotations;
            DoubleBuffered = true;
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>The locations shown, as bound by SetupCharts.</summary>
        public IReadOnlyList<Location> Locations => _locations;

        /// <summary>The locations marked with their announcement.</summary>
        public IReadOnlyList<Location> Annotations => _annotations;

        /// <summary>Binds the chart to the locations; later changes of the collection are drawn.</summary>
        public void SetupCharts(ObservableCollection<Location> locations)
        {
            // The handler is removed from the old collection first, so that collection no longer
            // redraws this chart or keeps a reference to it.
            _locations.CollectionChanged -= Locations_CollectionChanged;
            // A null collection becomes an empty one. This is how Clear empties the chart without
            // touching the caller's collection.
            _locations = locations ?? new ObservableCollection<Location>();
            _locations.CollectionChanged += Locations_CollectionChanged;
            // Annotations are rebuilt from the whole new collection.
            _annotations.Clear();
            AddAnnotations(_locations);
            Invalidate();
        }

        /// <summary>Empties the chart; the collection given to SetupCharts is left as it is.</summary>
        public void Clear()
        {
            SetupCharts(null);
        }

        public void ClearAnnotations()
        {
            _annotations.Clear();
            Invalidate();
        }

        void Locations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reset drops every annotation. Otherwise only newly added items are scanned for
            // announcements.
            if (e.Action == NotifyCollectionChangedAction.Reset)
                _annotations.Clear();
            else if (e.NewItems != null)
                AddAnnotations(e.NewItems.OfType<Location>());
            // Changes raised off the UI thread are marshalled with BeginInvoke. Before the handle
            // exists, Invalidate is called directly.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }

        void AddAnnotations(IEnumerable<Location> locations)
        {
            // Locations with no announcement are never marked, and nothing is kept while
            // annotations are off.
            if (_showAnnotations)
                _annotations.AddRange(locations.Where(l => l != null && !string.IsNullOrEmpty(l.Announcement)));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var points = _locations.Where(l => l != null).ToList();
            // Margins are 40 px left and right, 10 px top and 25 px bottom for the distance
            // labels. A 300×200 client gives a 220×165 plot at (40,10). The size never goes below
            // 1.
            var plot = new Rectangle(40, 10, Math.Max(1, ClientSize.Width - 80), Math.Max(1, ClientSize.Height - 35));
            using (var axisPen = new Pen(Color.Gray))
            {
                e.Graphics.DrawRectangle(axisPen, plot);
            }
            // At least two points are needed to draw a line.
            if (points.Count < 2)
            {
                TextRenderer.DrawText(e.Graphics, "No ride data", Font, plot, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            double minDistance = points.Min(p => p.Distance);
            // The minimum range of 0.001 avoids division by zero when all distances are equal.
            double distanceRange = Math.Max(0.001, points.Max(p => p.Distance) - minDistance);
            // Distances map linearly across the plot. With distances 2 to 12 and a 220 px width, 7
            // maps to 40 + 110 = 150.
            Func<Location, float> x = p => plot.Left + (float)((p.Distance - minDistance) / distanceRange * plot.Width);

            // Speed is scaled from zero up to the maximum, which is at least 1, so an all-zero
            // ride lies on the bottom edge.
            float maxSpeed = Math.Max(1f, points.Max(p => p.Speed));
            DrawLine(e.Graphics, Color.RoyalBlue, points.Select(p => new PointF(x(p), plot.Bottom - p.Speed / maxSpeed * plot.Height)));
            TextRenderer.DrawText(e.Graphics, "Speed " + Math.Round(maxSpeed), Font, new Point(plot.Left, 0), Color.RoyalBlue);
            if (_showElevation)
            {
                // Elevation, unlike speed, is scaled from its own minimum to its maximum.
                float minElevation = points.Min(p => p.Elevation);
                float elevationRange = Math.Max(0.001f, points.Max(p => p.Elevation) - minElevation);
                DrawLine(e.Graphics, Color.ForestGreen, points.Select(p => new PointF(x(p), plot.Bottom - (p.Elevation - minElevation) / elevationRange * plot.Height)));
                TextRenderer.DrawText(e.Graphics, "Elevation", Font, new Point(plot.Right - 60, 0), Color.ForestGreen);
            }
            using (var pen = new Pen(Color.Orange) { DashStyle = DashStyle.Dash })
            {
                foreach (var annotation in _annotations)
                {
                    float ax = x(annotation);
                    e.Graphics.DrawLine(pen, ax, plot.Top, ax, plot.Bottom);
                    TextRenderer.DrawText(e.Graphics, annotation.Announcement, Font, new Point((int)ax + 2, plot.Top + 2), Color.DarkOrange);
                }
            }
            TextRenderer.DrawText(e.Graphics, Math.Round(minDistance, 1) + " mi", Font, new Point(plot.Left, plot.Bottom + 4), ForeColor);
            TextRenderer.DrawText(e.Graphics, Math.Round(minDistance + distanceRange, 1) + " mi", Font, new Point(plot.Right - 40, plot.Bottom + 4), ForeColor);
        }

        static void DrawLine(Graphics graphics, Color color, IEnumerable<PointF> points)
        {
            using (var pen = new Pen(color, 2))
            {
                graphics.DrawLines(pen, points.ToArray());
            }
        }
    }
}
