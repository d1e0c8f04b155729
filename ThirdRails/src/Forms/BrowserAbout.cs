using System.Windows.Forms;
using ThirdRails.Forms;

namespace ThirdRailsLiveRadar.Forms
{
    /// <summary>
    /// About box of the live browser.
    /// </summary>
    public class BrowserAbout : SimpleDialogForm
    {
        public BrowserAbout() : base("About the Live Navigator", 360, 130)
        {
            AddRow(null, new Label
            {
                AutoSize = true,
                Text = "ThirdRails Live Navigator " + Application.ProductVersion + "\r\n\r\n" +
                       "Live radars, real time train information, maps and manuals for your simulator rides."
            });
            // The only button returns Cancel; this box never closes with OK.
            AcceptButton = AddButton("Close", DialogResult.Cancel);
        }
    }
}
