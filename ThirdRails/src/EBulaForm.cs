/*
 * Shows a PDF in a borderless, semi-transparent overlay with small hotspot panels and icon buttons
 * for loading, zooming, scrolling, closing the document and changing opacity. Most actions end by
 * calling ProcessHelper.SetFocusToActiveSim, so focus leaves the overlay after each click.
 * Dragging the form background moves the window through the mouseDown and lastLocation fields.
 * ToggleFullScreen switches between a fixed framed layout and a free-size layout where the viewer
 * fills the form and WndProc makes the edges resizable. WindowPlacementStore restores placement on
 * Load and saves it on FormClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using ThirdRails.Helpers;

namespace ThirdRails
{
    public partial class EBulaForm : DevExpress.XtraEditors.XtraForm
    {
        #region Private Fields

        /// <summary>
        /// Size the framed layout is forced to on load and when leaving free-size mode.
        /// </summary>
        private readonly Size _originalSize = new Size(360, 286);
        /// <summary>
        /// Cleared whenever the cursor is inside the form; while true, SetFocusToSimWhenOutOfBounds
        /// does not hand focus away.
        /// </summary>
        private bool _focusedShiftedToTS;
        private bool mouseDown;
        /// <summary>
        /// Cursor point at the press, in the form's client coordinates.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// Whatever size the form has after RestoreLocation on load; reapplied when entering
        /// free-size mode.
        /// </summary>
        private Size _restoredSizableSize;

        #endregion

        #region Constructors

        public EBulaForm()
        {
            InitializeComponent();
            pdfViewer.NavigationPaneInitialVisibility = PdfNavigationPaneVisibility.Hidden;
            this.Load += (s, e) =>
            {
            };
            this.FormClosing += (s, e) =>
            {
                // lblClose only hides the form, so this save runs only when the form is really
                // closed.
                WindowPlacementStore.Save(this);
            };


        }

        #endregion

        private const int WS_EX_TOOLWINDOW = 0x00000080;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The tool-window style keeps the overlay off the taskbar and the Alt+Tab list.
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }
                
        /// <summary>
        /// New items are created on every menu opening, each wired to the same zoom steps as the
        /// side buttons.
        /// </summary>
        private void pdfViewer_PopupMenuShowing(object sender, PdfPopupMenuShowingEventArgs e)
        {
            BarButtonItem zoomInItem = new BarButtonItem();
            zoomInItem.Caption = "Zoom In (CTRL +)";
            BarButtonItem zoomOutItem = new BarButtonItem();
            zoomOutItem.Caption = "Zoom Out (CTRL -)";
            e.ItemLinks.Add(zoomInItem, true);
            e.ItemLinks.Add(zoomOutItem, false);
            zoomInItem.ItemClick += BtnZoomIn_ItemClick;
            zoomOutItem.ItemClick += BtnZoomOut_ItemClick;
        }
        #region Event Handlers

        private void ToggleFullScreen()
        {
            // True means the framed layout with all controls shown; btnFullScreen is never hidden,
            // so the mode can always be toggled back.
            bool visible = true;
            // An undocked viewer means the form is framed now and is switching to free-size.
            if (pdfViewer.Dock == DockStyle.None)
            {
                btnFullScreen.Width = 12;
                btnFullScreen.Height = 12;
                visible = false;
                Size = _restoredSizableSize;
            }
            else
            {

                btnFullScreen.Width = 18;
                btnFullScreen.Height = 18;

                Width = _originalSize.Width;
                Height = _originalSize.Height;
            }

            pnlBrightness.Visible = visible;
            pnlClose.Visible = visible;
            pnlScrollDown.Visible = visible;
            pnlScrollLeft.Visible = visible;
            pnlScrollRight.Visible = visible;
            pnlScrollUp.Visible = visible;
            btnLoad.Visible = visible;
            btnZoomIn.Visible = visible;
            btnZoomOut.Visible = visible;

            // Fill docking is also the flag WndProc checks before allowing edge resizing.
            pdfViewer.Dock = visible ? DockStyle.None : DockStyle.Fill;

            SetFocusToActiveSim();
        }

        private void BtnZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomOut();
        }

        private void ZoomIn()
        {
            // Percent steps of 10, e.g. the designer's 70 becomes 80; no bounds are applied here.
            pdfViewer.ZoomFactor += 10;
            SetFocusToActiveSim();
        }

        private void ZoomOut()
        {
            pdfViewer.ZoomFactor -= 10;
            SetFocusToActiveSim();
        }

        private void BtnZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomIn();
        }

        private void OpenBuchFahrPlan()
        {
            // On cancel the current document stays loaded.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                pdfViewer.LoadDocument(openFileDialog.FileName);
            }

            SetFocusToActiveSim();
        }

        /// <summary>
        /// Closes only the document; the form stays open.
        /// </summary>
        private void panelControl1_Click(object sender, EventArgs e)
        {

            HideHint(); //pnlClose

            pdfViewer.CloseDocument();

            SetFocusToActiveSim();
        }

        private void panelControl5_Click(object sender, EventArgs e)
        {
            // Negative amounts scroll left or up, positive right or down, 100 units per click.
            pdfViewer.ScrollHorizontal(-100);
            SetFocusToActiveSim();
        }

        private void panelControl7_Click(object sender, EventArgs e)
        {
            pdfViewer.ScrollHorizontal(100);
            SetFocusToActiveSim();
        }

        private void panelControl3_Click(object sender, EventArgs e)
        {
            pdfViewer.ScrollVertical(-100);
            SetFocusToActiveSim();
        }

        private void panelControl4_Click(object sender, EventArgs e)
        {
            pdfViewer.ScrollVertical(100);
            SetFocusToActiveSim();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenBuchFahrPlan();
        }

        private void panelControl2_Click(object sender, EventArgs e)
        {
            HideHint();//pnlBrightness
            Opacity += 0.1;
            // The opacity wraps instead of reaching full opacity, so repeated clicks from the
            // designer's 0.7 climb in 0.1 steps and then restart at 0.1.
            if (Opacity >= 1)
            {
                Opacity = 0.1;
            }
        }

        public event EventHandler OnHide;

        /// <summary>
        /// Hide keeps the form and its loaded document alive, and OnHide lets the owner react.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            Hide();

            if (this.OnHide != null)
            {
                this.OnHide(this, EventArgs.Empty);
            }
        }

        private void SetFocusToActiveSim()
        {
            ProcessHelper.SetFocusToActiveSim();
        }

        public void UpdateEBula()
        {
            SetFocusToSimWhenOutOfBounds();
        }

        /// <summary>
        /// Acts only while this form is active: cursor inside keeps focus and clears the flag,
        /// cursor outside hands focus to the simulator.
        /// </summary>
        private void SetFocusToSimWhenOutOfBounds()
        {
            if (Form.ActiveForm != this)
            {
                return;
            }

            // The two conversions cancel, leaving the screen cursor position, which matches Bounds
            // for a top-level form.
            var mousePos = this.PointToClient(this.PointToScreen(Control.MousePosition));
            if (this.Bounds.Contains(mousePos))
            {
                _focusedShiftedToTS = false;
                return;
            }

            if (_focusedShiftedToTS)
            {
                return;
            }

            SetFocusToActiveSim();
        }

        private void pnl_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }

        private void pnl_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown == true)
            {
                // Moves by the cursor's offset from the press point, e.g. press at (20,10) then
                // move to (25,13) shifts the form by (5,3), keeping the grabbed point under the
                // cursor.
                this.Location = new Point((this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                UpdateEBula();
            }
        }

        private void pnl_MouseUp(object sender, MouseEventArgs e)
        {

            // A right-button release on the viewer belongs to its context menu, so focus is left
            // alone and the drag flag is untouched.
            if (sender == pdfViewer && e.Button == MouseButtons.Right)
            {
                return;
            }
            mouseDown = false;
            SetFocusToActiveSim();
        }

        private void svgImageBox1_Click(object sender, EventArgs e)
        {
            ToggleFullScreen();
        }

        private void pnlClose_MouseEnter(object sender, EventArgs e)
        {
            ShowHint("Close Document");
        }

        private void ShowHint(string hint)
        {
            // Hiding first lets a fresh hint show each time the cursor enters a panel.
            toolTipController1.HideHint();
            toolTipController1.ShowHint(hint);
        }

        private void pnlBrightness_MouseEnter(object sender, EventArgs e)
        {

            ShowHint("Increase Opacity");
        }

        private void HideHint()
        {
            toolTipController1.HideHint();
        }

        private void pnlClose_MouseLeave(object sender, EventArgs e)
        {
            HideHint();
        }

        private void pnlBrightness_MouseLeave(object sender, EventArgs e)
        {
            HideHint();
        }

        private void svgImageBox1_Click_1(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void svgImageBox2_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        protected override void WndProc(ref Message m)
        {
            // Base processing runs first so the default hit-test result can be inspected and
            // replaced.
            base.WndProc(ref m);

            if (pdfViewer.Dock != DockStyle.Fill)
            {
                return;
            }

            // Only client-area hits (HTCLIENT = 1) within 6 pixels of an edge become resize codes;
            // corners are tested before single edges, so (3,3) yields HTTOPLEFT rather than
            // HTLEFT.
            if (m.Msg == 0x84 && (int)m.Result == 1) // WM_NCHITTEST
            {
                var clientPos = this.PointToClient(Cursor.Position);
                const int resizeMargin = 6;
                bool left = clientPos.X <= resizeMargin;
                bool right = clientPos.X >= this.Width - resizeMargin;
                bool top = clientPos.Y <= resizeMargin;
                bool bottom = clientPos.Y >= this.Height - resizeMargin;

                if (left && top) { m.Result = (IntPtr)13; return; } // HTTOPLEFT
                if (right && top) { m.Result = (IntPtr)14; return; } // HTTOPRIGHT
                if (left && bottom) { m.Result = (IntPtr)16; return; } // HTBOTTOMLEFT
                if (right && bottom) { m.Result = (IntPtr)17; return; } // HTBOTTOMRIGHT
                if (left) { m.Result = (IntPtr)10; return; } // HTLEFT
                if (right) { m.Result = (IntPtr)11; return; } // HTRIGHT
                if (top) { m.Result = (IntPtr)12; return; } // HTTOP
                if (bottom) { m.Result = (IntPtr)15; return; } // HTBOTTOM
            }
        }

        private void EBulaForm_Resize(object sender, EventArgs e)
        {
            // Fixed margins around the viewer in the framed layout; at 360x286 the viewer becomes
            // 256x200, never smaller than 50 in either direction.
            int left = 52;
            int top = 43;
            int right = 52;
            int bottom = 43;

            pdfViewer.Left = left;
            pdfViewer.Top = top;
            pdfViewer.Width = Math.Max(50, ClientSize.Width - left - right);
            pdfViewer.Height = Math.Max(50, ClientSize.Height - top - bottom);
        }

        private void EBulaForm_Load(object sender, EventArgs e)
        {
            // Location is restored first so the size it leaves is captured before the framed size
            // overrides it.
            WindowPlacementStore.RestoreLocation(this);
            _restoredSizableSize = Size;
            Size = _originalSize;
        }

        #endregion
    }
}
