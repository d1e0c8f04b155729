// Stand-in for DevExpress (DevExpress.Utils flyout panels): written from ThirdRails's callers, not from DevExpress's own code.
// A flyout panel is hidden where the designer puts it and shows in a small borderless window over its owner control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public delegate void FlyoutPanelEventHandler(object sender, FlyoutPanelEventArgs e);

    public class FlyoutPanelEventArgs : EventArgs { }

    public class FlyoutObjectInfo
    {
        internal FlyoutObjectInfo(Form form) { Form = form; }
        public Form Form { get; }
    }

    public class FlyoutPanel : XtraUserControl, ISupportInitialize
    {
        private Form _popup;
        private bool _initialized;

        public FlyoutPanel() { }

        public Control OwnerControl { get; set; }

        public event FlyoutPanelEventHandler Shown;

        public FlyoutObjectInfo GetCurrentObjectInfo() => new FlyoutObjectInfo(_popup);

        /// <summary>
        /// This stub raises no Showing event before the window appears, unlike DevExpress's
        /// FlyoutPanel; it raises only Shown, after the window is shown.
        /// </summary>
        public void ShowPopup()
        {
            if (_popup == null || _popup.IsDisposed)
            {
                _popup = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = Size };
                Parent?.Controls.Remove(this);
                Dock = DockStyle.Fill;
                Visible = true;
                _popup.Controls.Add(this);
            }
            var owner = OwnerControl ?? _popup.Owner;
            if (owner != null)
            {
                var origin = owner.PointToScreen(Point.Empty);
                _popup.Location = new Point(origin.X + Math.Max(0, (owner.Width - _popup.Width) / 2), origin.Y);
            }
            var ownerForm = owner?.FindForm();
            if (!_popup.Visible)
            {
                if (ownerForm != null) _popup.Show(ownerForm); else _popup.Show();
            }
            Shown?.Invoke(this, new FlyoutPanelEventArgs());
        }

        /// <summary>
        /// This stub only hides the window and raises none of the Hiding and Hidden events that
        /// DevExpress's FlyoutPanel raises.
        /// </summary>
        public void HidePopup() => _popup?.Hide();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { _initialized = true; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Hidden where the designer placed it: it shows only through ShowPopup.
            if (!(Parent is Form form && form == _popup)) Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _popup != null && !_popup.IsDisposed && Parent != _popup) _popup.Dispose();
            base.Dispose(disposing);
        }
    }

    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanel FlyoutPanel { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
