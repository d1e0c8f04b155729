using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Lists the radar addresses of this driver and, with a group tag, of the group, each with
    /// copy, QR code and open.
    /// </summary>
    public class UrlShareForm : XtraForm
    {
        public UrlShareForm(string viewId, string tag)
        {
            Text = "Share";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The form fits itself to the panel, which holds two or four addresses.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(6) };
            AddUrl(panel, "Personal radar", UrlHelper.GetPersonlRadarUrl(viewId));
            // Group addresses are listed only with a non-empty tag.
            if (!string.IsNullOrEmpty(tag))
            {
                AddUrl(panel, "Group radar", UrlHelper.GetGroupRadarPrivateUrl(tag));
                AddUrl(panel, "Public group radar", UrlHelper.GetGroupRadarPublicUrl(tag));
            }
            AddUrl(panel, "Spectator radar", UrlHelper.GetSpectatorRadarUrl());
            Controls.Add(panel);
        }

        private static void AddUrl(FlowLayoutPanel panel, string name, string url)
        {
            panel.Controls.Add(new Label { Text = name, AutoSize = true });
            // The label text and the control's UrlName are the same name.
            panel.Controls.Add(new UrlShareControl { UrlName = name, Url = url });
        }
    }
}
