using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Creates a Whistle Board account, or updates the given one, at the account server and stores it locally.
    /// </summary>
    public class WhistleBoardAccountForm : SimpleDialogForm
    {
        readonly User _user;
        readonly TextBox txtUsername;
        readonly TextBox txtEmail;
        readonly TextBox txtPassword;

        public WhistleBoardAccountForm(User user) : base(user == null ? "Create Whistle Board account" : "Update Whistle Board account", 380, 150)
        {
            _user = user;
            txtUsername = AddText("User name", user?.Username);
            // The user name is fixed when an existing account is updated.
            txtUsername.ReadOnly = user != null;
            txtEmail = AddText("E-mail", user?.Email);
            txtPassword = AddText("Password", user?.Password, true);
            AddButton("Cancel", DialogResult.Cancel);
            AcceptButton = AddButton("OK", DialogResult.OK, (s, e) => Post());
        }

        public User User { get; private set; }

        void Post()
        {
            // The user name must be non-blank after trimming. The password is not trimmed, so
            // spaces count as characters.
            if (txtUsername.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                XtraMessageBox.Show("Enter a user name and a password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Guid comes from the account being updated and is null when creating a new one.
            var user = new User { Username = txtUsername.Text.Trim(), Email = txtEmail.Text.Trim(), Password = txtPassword.Text, Guid = _user?.Guid };
            User result = null;
            try
            {
                result = FeedHelper.PostUser(user, false);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A null result leaves the dialog open, so the user can change the name.
            if (result == null)
            {
                XtraMessageBox.Show("The account could not be saved; the user name may be taken.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The account is stored locally only after the server has returned it.
            UserHelper.StoreUser(result);
            User = result;
            CloseOK();
        }
    }
}
