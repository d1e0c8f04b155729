// Stand-in for DevExpress (DevExpress.XtraSplashScreen): written from ThirdRails's callers, not from DevExpress's own code.
// Shows a wait form (a form type given by the caller) over its parent on the UI thread, passes caption and
// description to it, and closes it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, CenterOnParent, Manual }

    public class SplashScreenManager : Component
    {
        private static Form _shared;
        private readonly Form _parent;
        private readonly Type _formType;
        private Form _form;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored: the wait form appears and closes at once, where
        /// the real manager fades it in and out on request.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut)
        {
            _parent = parentForm;
            _formType = formType;
        }

        public SplashFormStartPosition SplashFormStartPosition { get; set; }
        public Point SplashFormLocation { get; set; }

        public void ShowWaitForm()
        {
            CloseWaitForm();
            _form = Open(_formType, _parent, SplashFormStartPosition, SplashFormLocation);
        }

        public void SetWaitFormCaption(string caption) => (_form as WaitForm)?.SetCaption(caption);
        public void SetWaitFormDescription(string description) => (_form as WaitForm)?.SetDescription(description);

        public void CloseWaitForm()
        {
            if (_form != null && !_form.IsDisposed) { _form.Close(); _form.Dispose(); }
            _form = null;
        }

        public static void ShowForm(Type formType)
        {
            CloseForm();
            _shared = Open(formType, Form.ActiveForm, SplashFormStartPosition.CenterOnParent, Point.Empty);
        }

        public static void CloseForm()
        {
            if (_shared != null && !_shared.IsDisposed) { _shared.Close(); _shared.Dispose(); }
            _shared = null;
        }

        private static Form Open(Type formType, Form parent, SplashFormStartPosition position, Point location)
        {
            var form = (Form)Activator.CreateInstance(formType);
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.Manual;
            if (position == SplashFormStartPosition.Manual) form.Location = location;
            else
            {
                var bounds = parent != null && !parent.IsDisposed ? parent.Bounds : Screen.PrimaryScreen.WorkingArea;
                form.Location = new Point(bounds.X + (bounds.Width - form.Width) / 2, bounds.Y + (bounds.Height - form.Height) / 2);
            }
            if (parent != null && !parent.IsDisposed && parent.Visible) form.Show(parent); else form.Show();
            form.Refresh();
            return form;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}
