/*
 * Shows one URL in a clickable label beside two icon buttons: one copies the URL and one opens a
 * QR code dialog for it. The label's text is the only store of the URL, and copy, QR and open all
 * read it. Until Url is set, the label shows "..." and that text is what gets used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using ThirdRails.Forms;

namespace ThirdRails.Usercontrols
{
    /// <summary>
    /// Control for displaying URLs with copy, QR code and open functionality
    /// </summary>
    public class UrlShareControl : UserControl
    {
        private IContainer components;
        private HyperlinkLabelControl lblUrl;
        private SimpleButton btnCopy;
        private SimpleButton btnQRCode;

        /// <summary>
        /// Name of the url, shown with its QR code
        /// </summary>
        public string UrlName { get; set; }
        public UrlShareControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only, so callers can't read the URL back from the control.
        /// </summary>
        public string Url
        {
            set { lblUrl.Text = value; }

        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblUrl.Text);
        }

        private void btnQRCode_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns.
            using (var frm = new QRCodeForm(lblUrl.Text, UrlName))
            {
                frm.TopMost = true;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }

        }

        private void lblUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Launch errors are caught and shown as a warning, so the control does not crash.
                System.Diagnostics.Process.Start(lblUrl.Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Oops unable to launch your browser\r\n" + ex.Message, "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Auto-size is off, so long URLs are cut with an ellipsis inside the 305-pixel label. The
        /// buttons sit at 324 and 354 and are 24 pixels wide, which fits the 384-pixel control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UrlShareControl));
            lblUrl = new HyperlinkLabelControl();
            btnCopy = new SimpleButton();
            btnQRCode = new SimpleButton();
            SuspendLayout();
            // 
            // lblUrl
            // 
            lblUrl.Appearance.Options.UseTextOptions = true;
            lblUrl.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblUrl.AutoSizeMode = LabelAutoSizeMode.None;
            lblUrl.Location = new Point(13, 6);
            lblUrl.Name = "lblUrl";
            lblUrl.Size = new Size(305, 18);
            lblUrl.TabIndex = 0;
            lblUrl.Text = "...";
            lblUrl.Click += new EventHandler(lblUrl_Click);
            // 
            // btnCopy
            // 
            btnCopy.ImageOptions.SvgImage = (SvgImage)resources.GetObject("btnCopy.ImageOptions.SvgImage");
            btnCopy.ImageOptions.SvgImageSize = new Size(16, 16);
            btnCopy.Location = new Point(324, 3);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(24, 24);
            btnCopy.TabIndex = 1;
            btnCopy.ToolTip = "Copy url to clipboard";
            btnCopy.Click += new EventHandler(btnCopy_Click);
            // 
            // btnQRCode
            // 
            btnQRCode.ImageOptions.SvgImage = (SvgImage)resources.GetObject("btnQRCode.ImageOptions.SvgImage");
            btnQRCode.ImageOptions.SvgImageSize = new Size(16, 16);
            btnQRCode.Location = new Point(354, 3);
            btnQRCode.Name = "btnQRCode";
            btnQRCode.Size = new Size(24, 24);
            btnQRCode.TabIndex = 2;
            btnQRCode.ToolTip = "Scan QR code with your device";
            btnQRCode.Click += new EventHandler(btnQRCode_Click);
            // 
            // UrlShareControl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnQRCode);
            Controls.Add(btnCopy);
            Controls.Add(lblUrl);
            Name = "UrlShareControl";
            Size = new Size(384, 30);
            ResumeLayout(false);
        }

    }
}
