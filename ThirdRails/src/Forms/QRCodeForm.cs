/*
 * Renders the given address as a QR code with QRCoder and shows it zoomed into a 300-pixel picture
 * box on a fixed, centred dialog. The address itself appears in a read-only text box below the
 * code.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QRCoder;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Shows an address as a QR code to scan with a phone, with the address beneath it.
    /// </summary>
    public class QRCodeForm : XtraForm
    {
        public QRCodeForm(string url, string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 360);

            var picture = new PictureBox { Left = 10, Top = 10, Width = 300, Height = 300, SizeMode = PictureBoxSizeMode.Zoom };
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(url ?? string.Empty, QRCodeGenerator.ECCLevel.Q))
            {
                // Uses error correction level Q and 10 pixels per module, then loads the PNG bytes
                // into an Image through a memory stream.
                byte[] png = new PngByteQRCode(data).GetGraphic(10);
                picture.Image = Image.FromStream(new MemoryStream(png));
            }
            var txtUrl = new TextBox { Text = url, ReadOnly = true, Left = 10, Top = 322, Width = 300 };
            Controls.AddRange(new Control[] { picture, txtUrl });
        }
    }
}
