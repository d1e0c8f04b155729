/*
 * Builds a fixed-size information dialog in code, centred on its parent. A wrapped label explains
 * driving another service of a scenario and which scenario files get changed, and one OK button
 * closes the dialog.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Explains what choosing another train of a Train Simulator Classic scenario does.
    /// </summary>
    public class MultiplayerInfoForm : XtraForm
    {
        public MultiplayerInfoForm()
        {
            Text = "Drive another train";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 190);

            // The label takes most of the 420x190 client area and leaves the strip below it for
            // the button at top 155.
            Controls.Add(new Label
            {
                Left = 10, Top = 10, Width = 400, Height = 140,
                Text = "A scenario holds more services than the player train. Pick one of them as driver to drive it yourself, " +
                       "for instance when several drivers each take a service of the same scenario.\r\n\r\n" +
                       "ThirdRails then changes ScenarioProperties.xml and Scenario.bin of the scenario; the original files are backed up. " +
                       "Retrieve the timetable first, and restart Train Simulator Classic afterwards to see the change."
            });
            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Left = 335, Top = 155 };
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            // The same button is both the accept and the cancel button, so Enter and Escape both
            // close the dialog with OK.
            CancelButton = btnOK;
        }
    }
}
