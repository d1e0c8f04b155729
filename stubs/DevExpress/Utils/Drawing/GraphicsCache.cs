// Stand-in for DevExpress (DevExpress.Utils.Drawing): written from ThirdRails's callers, not from DevExpress's own code.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    // The drawing surface handed to custom-draw events.
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }

        public void DrawLine(Pen pen, Point p1, Point p2) => Graphics.DrawLine(pen, p1, p2);

        public void FillRectangle(Color color, Rectangle rect)
        {
            using (var brush = new SolidBrush(color)) Graphics.FillRectangle(brush, rect);
        }

        public void DrawSvgImage(Svg.SvgImage image, Rectangle bounds, object palette)
        {
            var bitmap = image?.Render(bounds.Size);
            if (bitmap != null) Graphics.DrawImage(bitmap, bounds);
        }
    }
}
