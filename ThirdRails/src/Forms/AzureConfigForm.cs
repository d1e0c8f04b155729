/*
 * Lets the user choose the ThirdRails speech service or enter an own Azure key and region; after
 * OK, the caller reads the choice and the trimmed values.
 */
using System.Windows.Forms;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Chooses between the ThirdRails speech service and an own Azure Speech key and region.
    /// </summary>
    public class AzureConfigForm : SimpleDialogForm
    {
        readonly CheckBox chkUseThirdRails;
        readonly TextBox txtKey;
        readonly TextBox txtLocation;

        public AzureConfigForm(string key, string location) : base("Speech service", 420, 150)
        {
            // The service box starts checked unless both a key and a region were passed in.
            chkUseThirdRails = AddRow(null, new CheckBox { Text = "Use the ThirdRails speech service", Checked = string.IsNullOrEmpty(key) || string.IsNullOrEmpty(location) });
            txtKey = AddText("Azure key", key);
            txtLocation = AddText("Azure region", location);
            // The key and region boxes are usable only while the service box is unchecked; the
            // next line sets their starting state, because CheckedChanged has not fired yet.
            chkUseThirdRails.CheckedChanged += (s, e) => txtKey.Enabled = txtLocation.Enabled = !chkUseThirdRails.Checked;
            txtKey.Enabled = txtLocation.Enabled = !chkUseThirdRails.Checked;
            AddButton("Cancel", DialogResult.Cancel);
            AcceptButton = AddButton("OK", DialogResult.OK, (s, e) =>
            {
                // With an own key chosen, both values must be non-empty after trimming; otherwise
                // a message is shown and CloseOK is not called.
                if (!UseThirdRailsService && (AzureKey.Length == 0 || AzureLocation.Length == 0))
                {
                    MessageBox.Show(this, "Enter both your Azure key and region.", Text);
                    return;
                }
                CloseOK();
            });
        }

        public bool UseThirdRailsService => chkUseThirdRails.Checked;
        public string AzureKey => txtKey.Text.Trim();
        public string AzureLocation => txtLocation.Text.Trim();
    }
}
