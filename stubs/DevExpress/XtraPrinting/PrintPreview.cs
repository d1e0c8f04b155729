// Stand-in for the DevExpress printing system's print preview (XtraPrinting): a control's ShowPrintPreview shows a
// picture of the control as the page, in a plain window. No printer is needed.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    internal static class PrintPreview
    {
        internal static void Show(Control control)
        {
            var size = control.Width > 0 && control.Height > 0 ? control.Size : new Size(640, 480);
            using (var page = new Bitmap(size.Width, size.Height))
            using (var form = new Form { Text = "Print Preview", ClientSize = size, StartPosition = FormStartPosition.CenterScreen })
            {
                control.DrawToBitmap(page, new Rectangle(Point.Empty, size));
                form.Controls.Add(new PictureBox { Image = page, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White });
                form.ShowDialog(control.FindForm());
            }
        }
    }
}
