/*
 * Sets the folder that should hold the RailDriver DLL, prefilled from the saved setting or from a
 * default. OK runs Save, which either warns and keeps the dialog open or stores the setting and
 * closes with OK. Browse only changes the text box. A caller may pass an error message, which is
 * shown in red above the path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Chooses the folder of Train Simulator's RailDriver library (RailDriver64.dll, in RailWorks\plugins).
    /// </summary>
    public class RDSettingsForm : SimpleDialogForm
    {
        readonly TextBox txtPath;

        public RDSettingsForm() : this(null)
        {
        }

        public RDSettingsForm(string errorMessage) : base("RailDriver settings", 480, 150)
        {
            if (!string.IsNullOrEmpty(errorMessage))
                AddRow(null, new Label { Text = errorMessage, AutoSize = true, ForeColor = System.Drawing.Color.Red });
            string path = Properties.Settings.Default.RailDriverPath;
            // An empty saved path falls back to the default folder.
            txtPath = AddText("Folder of " + Constants.railDriverDLL, string.IsNullOrEmpty(path) ? Constants.DefaultRailDriverPath : path);
            AddRow(null, new Label { Text = "(usually ...\\steamapps\\common\\RailWorks\\plugins)", AutoSize = true });
            AddButton("Cancel", DialogResult.Cancel);
            AcceptButton = AddButton("OK", DialogResult.OK, (s, e) => Save());
            AddButton("Browse...", DialogResult.None, (s, e) => Browse());
        }

        /// <summary>
        /// Trimmed, so spaces around a typed path affect neither the file check nor the saved
        /// value.
        /// </summary>
        public string RailDriverPath => txtPath.Text.Trim();

        void Browse()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = RailDriverPath })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = dialog.SelectedPath;
            }
        }

        void Save()
        {
            // Checks for the DLL file inside the folder, not just that the folder exists; on
            // failure nothing is saved.
            if (!File.Exists(Path.Combine(RailDriverPath, Constants.railDriverDLL)))
            {
                XtraMessageBox.Show(Constants.railDriverDLL + " is not found in this folder.", "RailDriver", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Properties.Settings.Default.RailDriverPath = RailDriverPath;
            Properties.Settings.Default.Save();
            CloseOK();
        }
    }
}
