using System.Windows.Forms;
using CefSharp.WinForms;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// "Steam Chat": the Steam community chat in a browser window beside the drive.
    /// </summary>
    public class CommunicationForm : XtraForm
    {
        private const string SteamChatUrl = "https://steamcommunity.com/chat";

        public CommunicationForm()
        {
            Text = "Steam Chat";
            Name = "CommunicationForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(480, 640);
            Controls.Add(new ChromiumWebBrowser(SteamChatUrl) { Dock = DockStyle.Fill });
        }
    }
}
