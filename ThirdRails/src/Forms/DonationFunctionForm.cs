/*
 * Explains that dashboards need a Friend licence and installs a chosen licence file at the fixed
 * licence path, closing with OK only when that installed file validates.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Explains the Friend licence and installs a licence file; it closes with OK only when the
    /// installed file is valid.
    /// </summary>
    public class DonationFunctionForm : SimpleDialogForm
    {
        public DonationFunctionForm() : base("Become a ThirdRails Friend", 440, 150)
        {
            AddRow(null, new Label
            {
                AutoSize = true,
                MaximumSize = new System.Drawing.Size(410, 0),
                Text = "Dashboards are for ThirdRails Friends. Friends receive a licence file; install it here to unlock them."
            });
            AddButton("Close", DialogResult.Cancel);
            // DialogResult.None keeps the form open while the file is chosen and checked.
            AddButton("Install licence file...", DialogResult.None, (s, e) => InstallLicence());
        }

        void InstallLicence()
        {
            using (var dialog = new OpenFileDialog { Filter = "Licence files|*.lic|All files|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                string target = FileHelper.GetDonationPoweredLicFilePath();
                try
                {
                    // The target folder may not exist yet; the copy then overwrites any earlier
                    // licence file.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(dialog.FileName, target, true);
                }
                catch (Exception ex)
                {
                    // A failed copy is reported, and the validity check is skipped.
                    XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The check reads the installed copy at the licence path, not the picked file.
            if (DonationHelper.ValidateLicFile(FileHelper.GetDonationPoweredLicFilePath()))
                CloseOK();
            else
                XtraMessageBox.Show("This licence file is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
