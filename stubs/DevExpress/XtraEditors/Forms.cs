// Stand-in for DevExpress (DevExpress.XtraEditors forms and message box): written from ThirdRails's callers, not from DevExpress's own code.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form _form;
        internal FormIconOptions(Form form) { _form = form; }

        public Icon Icon { get => _form.Icon; set { if (value != null) _form.Icon = value; } }
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public Image BackgroundImageStore { get => BackgroundImage; set => BackgroundImage = value; }
        public ImageLayout BackgroundImageLayoutStore { get => BackgroundImageLayout; set => BackgroundImageLayout = value; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Bind(this); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraMessageBoxForm : XtraForm { }

    public class XtraMessageShowingArgs : EventArgs
    {
        internal XtraMessageShowingArgs(XtraMessageBoxForm form) { Form = form; }
        public XtraMessageBoxForm Form { get; }
    }

    public class XtraMessageBoxArgs
    {
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }

        public event EventHandler<XtraMessageShowingArgs> Showing;

        internal void OnShowing(XtraMessageBoxForm form) => Showing?.Invoke(this, new XtraMessageShowingArgs(form));
    }

    // Shows a real message box and returns the button the user chose.
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);

        // A message form with the asked buttons, so that Showing can reach the form.
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var form = new XtraMessageBoxForm { Text = args.Caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
                if (args.Icon != null) layout.Controls.Add(new PictureBox { Image = args.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
                layout.Controls.Add(new Label { Text = args.Text ?? "", AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(8) }, 1, 0);
                var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                foreach (var result in (args.Buttons ?? new[] { DialogResult.OK }).Reverse())
                {
                    var button = new Button { Text = result.ToString(), DialogResult = result };
                    buttons.Controls.Add(button);
                    if (form.AcceptButton == null || result == DialogResult.OK || result == DialogResult.Yes) form.AcceptButton = button;
                    if (result == DialogResult.Cancel || result == DialogResult.No) form.CancelButton = button;
                }
                layout.Controls.Add(buttons, 1, 1);
                form.Controls.Add(layout);
                args.OnShowing(form);
                return args.Owner != null ? form.ShowDialog(args.Owner) : form.ShowDialog();
            }
        }
    }
}
