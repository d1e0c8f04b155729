// Stand-in for DevExpress.XtraPdfViewer.PdfViewer, written from the program's calls. A plain stand-in of a renderer:
// it loads a PDF file (checks its header and counts its pages), keeps the zoom and scroll commands and shows the
// file's name, page count and zoom instead of the pages. A right click offers the popup menu the program fills.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.XtraPdfViewer
{
    /// <summary>
    /// Only Custom exists here; the real PdfZoomMode also has fitting modes such as FitToWidth.
    /// </summary>
    public enum PdfZoomMode { Custom }

    public enum PdfNavigationPaneVisibility { Hidden }

    public class PdfPopupMenuShowingEventArgs : EventArgs
    {
        internal PdfPopupMenuShowingEventArgs(PopupMenu menu) => Menu = menu;

        internal PopupMenu Menu { get; }
        public BarItemLinkCollection ItemLinks => Menu.ItemLinks;
    }

    public delegate void PdfPopupMenuShowingEventHandler(object sender, PdfPopupMenuShowingEventArgs e);

    public class PdfViewer : Control
    {
        private readonly PopupMenu _menu = new PopupMenu();
        private float _zoomFactor = 100;

        public PdfViewer()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = Color.Gray;
        }

        public event PdfPopupMenuShowingEventHandler PopupMenuShowing;

        internal string DocumentFilePath { get; private set; }
        internal int PageCount { get; private set; }
        internal Point ScrollPosition { get; private set; }
        public PdfZoomMode ZoomMode { get; set; }
        /// <summary>
        /// Stored but never read: this stub has no navigation pane, while the real viewer shows or
        /// hides one by this value.
        /// </summary>
        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }

        public float ZoomFactor
        {
            get => _zoomFactor;
            set
            {
                _zoomFactor = Math.Max(10, Math.Min(500, value));
                ZoomMode = PdfZoomMode.Custom;
                Invalidate();
            }
        }

        public void LoadDocument(string path)
        {
            var text = Encoding.ASCII.GetString(File.ReadAllBytes(path));
            if (!text.StartsWith("%PDF-", StringComparison.Ordinal))
                throw new InvalidDataException("The file is not a PDF document: " + path);
            DocumentFilePath = path;
            PageCount = Math.Max(1, Regex.Matches(text, @"/Type\s*/Page(?![a-zA-Z])").Count);
            ScrollPosition = Point.Empty;
            Invalidate();
        }

        public void CloseDocument()
        {
            DocumentFilePath = null;
            PageCount = 0;
            ScrollPosition = Point.Empty;
            Invalidate();
        }

        public void ScrollHorizontal(int amount) => ScrollTo(ScrollPosition.X + amount, ScrollPosition.Y);

        public void ScrollVertical(int amount) => ScrollTo(ScrollPosition.X, ScrollPosition.Y + amount);

        private void ScrollTo(int x, int y)
        {
            ScrollPosition = new Point(Math.Max(0, x), Math.Max(0, y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
                return;
            // The menu is emptied before each showing, so the handler gets no built-in commands as
            // in the real viewer, and with nothing added no menu appears.
            _menu.ItemLinks.Clear();
            PopupMenuShowing?.Invoke(this, new PdfPopupMenuShowingEventArgs(_menu));
            if (_menu.ItemLinks.Count > 0)
                _menu.ShowPopup(PointToScreen(e.Location));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _menu.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DocumentFilePath != null)
                TextRenderer.DrawText(e.Graphics, $"{Path.GetFileName(DocumentFilePath)}: {PageCount} page(s), {ZoomFactor}%",
                    Font, new Point(8 - ScrollPosition.X, 8 - ScrollPosition.Y), Color.White);
        }
    }
}
