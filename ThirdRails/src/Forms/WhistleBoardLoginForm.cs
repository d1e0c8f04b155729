using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Logs in to a Whistle Board account and stores it locally; a forgotten password is reset
    /// with a code sent to the account's e-mail.
    /// </summary>
    public class WhistleBoardLoginForm : SimpleDialogForm
    {
        readonly TextBox txtUsername;
        readonly TextBox txtPassword;
        readonly TextBox txtEmail;
        readonly TextBox txtCode;

        public WhistleBoardLoginForm() : base("Whistle Board login", 420, 200)
        {
            txtUsername = AddText("User name", null);
            txtPassword = AddText("Password", null, true);
            AddRow(null, new Label { Text = "Forgot your password? Request a code with your e-mail, then set a new password with it.", AutoSize = true, MaximumSize = new System.Drawing.Size(390, 0) });
            txtEmail = AddText("E-mail", null);
            txtCode = AddText("Reset code", null);
            AddButton("Cancel", DialogResult.Cancel);
            AcceptButton = AddButton("Log in", DialogResult.OK, (s, e) => Login());
            // The reset uses the code, the user name and the Password box as the new password.
            // DialogResult.None keeps the dialog open.
            AddButton("Set new password", DialogResult.None, (s, e) => Call(() => FeedHelper.ResetPassword(txtCode.Text.Trim(), txtUsername.Text.Trim(), txtPassword.Text)));
            // Requesting a code needs both the user name and the e-mail.
            AddButton("Send code", DialogResult.None, (s, e) => Call(() => FeedHelper.RequestPasswordResetCode(txtUsername.Text.Trim(), txtEmail.Text.Trim())));
        }

        public User User { get; private set; }

        /// <summary>
        /// The string the request returns is shown as the message. A failure is shown as an error
        /// instead. The dialog stays open in both cases.
        /// </summary>
        void Call(Func<string> request)
        {
            try
            {
                XtraMessageBox.Show(request(), Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void Login()
        {
            User result = null;
            try
            {
                // Only the user name and password are sent. The e-mail box plays no part in
                // logging in.
                result = FeedHelper.PostUser(new User { Username = txtUsername.Text.Trim(), Password = txtPassword.Text }, true);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A null result is reported as wrong credentials, and the dialog stays open.
            if (result == null)
            {
                XtraMessageBox.Show("Wrong user name or password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The user is stored locally only after a successful login.
            UserHelper.StoreUser(result);
            User = result;
            CloseOK();
        }
    }
}
