/*
 * Fixed-size dialog that asks for a single group tag; the caller checks for OK and then calls
 * GetTagName, which reads the box at that moment.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Asks for the group tag that puts drivers together on one group radar.
    /// </summary>
    public class GroupTagForm : XtraForm
    {
        private readonly TextEdit txtTagName = new TextEdit();

        public GroupTagForm()
        {
            Text = "Group Tag";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 90);

            Controls.Add(new Label { Text = "Tag shared with your group", Left = 10, Top = 10, Width = 300 });
            txtTagName.SetBounds(10, 30, 300, 24);
            Controls.Add(txtTagName);
            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Left = 154, Top = 60 };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 60 };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // Enter acts as OK and Escape as Cancel, so the dialog can be used from the keyboard
            // alone.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string GetTagName()
        {
            // Surrounding whitespace is removed, so a blank or whitespace-only entry comes back as
            // an empty string that the caller has to reject itself.
            return txtTagName.Text.Trim();
        }
    }
}
