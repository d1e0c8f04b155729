/*
 * Shows a fixed dialog that explains how to enable the game's HTTP API. It also shows, in a
 * read-only box that can be copied from, the key file path for the game version detected as
 * running.
 */
using System.Windows.Forms;
using ThirdRails.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Explains how Train Sim World's HTTP API is switched on and where its key is read from.
    /// </summary>
    public class TSWAPIInstructionForm : SimpleDialogForm
    {
        public TSWAPIInstructionForm() : base("Train Sim World API", 520, 240)
        {
            // The path depends on which game version is running when the dialog opens.
            string keyFile = FileHelper.GetTSWAPIKeyFilePath(TswDetector.DetectRunningTswVersion());
            AddRow(null, new Label
            {
                AutoSize = true,
                MaximumSize = new System.Drawing.Size(490, 0),
                Text = "ThirdRails reads Train Sim World through the game's HTTP API.\r\n\r\n" +
                       "1. Add the launch option -HTTPAPI to Train Sim World (Steam: Properties > Launch Options; Epic: Settings > Additional Command Line Arguments).\r\n" +
                       "2. Start the game once: it writes its API key to the file below.\r\n" +
                       "3. Restart ThirdRails (or follow again) so the key is read.\r\n\r\nKey file:"
            });
            AddRow(null, new TextBox { ReadOnly = true, Text = keyFile });
            // Close is both the Enter button and, through its Cancel result, the Esc button. Each
            // way closes the dialog with Cancel.
            AcceptButton = AddButton("Close", DialogResult.Cancel);
        }
    }
}
