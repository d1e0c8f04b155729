/*
 * Edits a TRMSettings object through a tabbed dialog. The settings constructor copies each setting
 * into its control, and LoadTSWApi shows either the detected TSW key or activation instructions.
 * On OK, ReadSettings copies the controls back into the same object and WriteSettings then
 * persists it. Cancel only closes the form, so control edits are dropped, but Azure changes made
 * through btnAzureConfig_Click are already stored in the object. The Whistle Board user lives in
 * _wbUser, which is reloaded on form load and on every tab change, and DoWBAccountSettings
 * switches between the two account panels from it.
 */
#nullable enable
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using System.Text.RegularExpressions;

namespace ThirdRails.Forms
{
    public partial class SettingsForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Assigned only by the settings constructor, so ReadSettings, btnOK_Click and
        /// btnAzureConfig_Click need the form built through that constructor.
        /// </summary>
        private TRMSettings _settings;

        /// <summary>
        /// Only builds the controls; no settings are loaded.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The enum's integer value is used directly as the page index, so its values must follow
        /// page order (0 General, 1 HUD, 2 Radar, 3 Whistle Board, 4 Guard Voices, 5 TSW). General
        /// is skipped because the designer already selects page 0.
        /// </summary>
        public SettingsForm(TRMSettings settings, SettingsTab openTab = SettingsTab.General) : this()
        {
            _settings = settings;
            LoadSettings(settings);
            LoadTSWApi();

            if (openTab != SettingsTab.General)
                xtraTabControl1.SelectedTabPageIndex = Convert.ToInt32(openTab);
        }

        private void LoadTSWApi()
        {
            // A null or empty key counts as not found: the key box and the other TSW settings are
            // hidden and the instruction panel is shown instead.
            string key = TSWDataHelper.ReadAPIKey(TswDetector.DetectRunningTswVersion());
            bool isFound = !string.IsNullOrEmpty(key);
            txtDetectedAPIKey.Text = key;
            txtDetectedAPIKey.Visible = isFound;
            pnlTSWAPIInstruction.Visible = !isFound;
            lblTSWAPIKey.Text = isFound ? "Your API Key" : "Your API Key is not found";
            pnlOtherTSWSettings.Visible = isFound;
        }

        private void LoadSettings(TRMSettings settings)
        {
            chkKeepOpen.Checked = settings.KeepPOIPanelOpen;
            chkAutoFocusTS.Checked = settings.AutoFocusTS;
            chkAutoFocusTSLeaveBounds.Checked = settings.AutoFocusTSBoundsLeft;
            chkUseTrainIcon.Checked = settings.UseTrainIcon;
            chkSuspendDrawingPath.Checked = settings.SuspendDrawingPathDuringBroadcast;
            // EditValue is used instead of Checked so that a null value carries through, matching
            // the bool? read back in ReadSettings.
            chkServiceContextAfterFollow.EditValue = settings.OpenServiceContextAfterFollow;
            chkAutoBroadCast.Checked = settings.AutoBroadCast;
            seRefreshrate.Value = settings.RefreshRate;
            txtThirdRailsId.Text = settings.ThirdRailsId;
            txtThirdRailsName.Text = settings.ThirdRailsName;
            txtRealName.Text = settings.PersonalName;
            txtSteamId.Text = settings.SteamId;
            // Converts a stored fraction to a percent, e.g. 0.45 becomes 45. The trackbar only
            // spans 20 to 100, so stored values are expected to lie between 0.2 and 1.0.
            rangeControlOpacity.Value = Convert.ToInt32(settings.HudOpacity * 100);
            speAutohideMouse.Value = settings.AutoHideMouseSeconds;
            chkTimetableActions.Checked = settings.HudShowTimetableActions;
            chkHideConfigPanel.Checked = settings.HideHudConfigPanel;
            chkOpenRadarPanel.Checked = settings.OpenHUDRadarAuto;
            chkOpenSpeedometerPanel.Checked = settings.OpenHUDSpeedometerAuto;
            txtStockInfoTemplate.Text = settings.StockInfoBroadcastTemplate;
            SetAzureServiceLabel(useThirdRailsSpeechService: settings.UseThirdRailsSpeechService); 
        }

        private void SetAzureServiceLabel(bool useThirdRailsSpeechService)
        {
            if (useThirdRailsSpeechService)
                lblAzureService.Text = "ThirdRails Default Speech Service is used";
            else
                lblAzureService.Text = "Your Own Speech Service is used";
        }

        private ThirdRailsCore.Classes.User? _wbUser;
        private void LoadWhistleBoardAccount()
        {
            // A null result means no stored account, and DoWBAccountSettings then shows the
            // login/create panel.
            _wbUser = UserHelper.GetUser();
            DoWBAccountSettings();
        }

        private void DoWBAccountSettings()
        {
            // Both panels sit at the same location, so exactly one of them is visible at a time.
            pnlActiveUserAccount.Visible = _wbUser != null;
            pnlNoUserAccount.Visible = !pnlActiveUserAccount.Visible;

            if (_wbUser != null)
            {
                lblWBUserName.Text = _wbUser.Username;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ThirdRailsId is not written back because its box is read-only. The Azure key and
        /// location are not copied here; btnAzureConfig_Click sets them directly.
        /// </summary>
        private void ReadSettings()
        {
            _settings.KeepPOIPanelOpen = chkKeepOpen.Checked;
            _settings.AutoFocusTS = chkAutoFocusTS.Checked;
            _settings.AutoFocusTSBoundsLeft = chkAutoFocusTSLeaveBounds.Checked;
            _settings.UseTrainIcon = chkUseTrainIcon.Checked;
            _settings.SuspendDrawingPathDuringBroadcast = chkSuspendDrawingPath.Checked;
            _settings.OpenServiceContextAfterFollow = chkServiceContextAfterFollow.EditValue as bool?;
            _settings.AutoBroadCast = chkAutoBroadCast.Checked;
            // The spin edit holds a decimal between 200 and 3000; Convert.ToInt32 rounds it to a
            // whole number of milliseconds.
            _settings.RefreshRate = Convert.ToInt32(seRefreshrate.Value);
            _settings.ThirdRailsName = txtThirdRailsName.Text;
            _settings.PersonalName = txtRealName.Text;
            _settings.SteamId = txtSteamId.Text;
            // Dividing by 100.0 keeps the result fractional, e.g. 45 becomes 0.45; integer
            // division would truncate it to 0.
            _settings.HudOpacity = rangeControlOpacity.Value / 100.0;
            _settings.AutoHideMouseSeconds = Convert.ToInt32(speAutohideMouse.Value);
            _settings.HudShowTimetableActions = chkTimetableActions.Checked;
            _settings.HideHudConfigPanel = chkHideConfigPanel.Checked;
            _settings.OpenHUDRadarAuto = chkOpenRadarPanel.Checked;
            _settings.OpenHUDSpeedometerAuto = chkOpenSpeedometerPanel.Checked;
            _settings.StockInfoBroadcastTemplate = txtStockInfoTemplate.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReadSettings();
            // Must run after ReadSettings, or the values saved would be the ones from before the
            // dialog.
            _settings.WriteSettings();
            this.Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using(RDSettingsForm form = new RDSettingsForm())
            {
                form.TopMost = this.TopMost;
                form.ShowDialog();
            }            
        }

        private void labelControl12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the tag name and real name boxes. It strips every character that is not an
        /// ASCII letter, digit, space or hyphen.
        /// </summary>
        private void txtThirdRailsName_KeyUp(object sender, KeyEventArgs e)
        {
            TextEdit te = sender as TextEdit;
            int curPos = te.SelectionStart;
            te.Text = Regex.Replace(te.Text, @"[^0-9a-zA-Z -]", "");
            // Restores the caret by its old index, so removed characters shift it forward. For
            // example, "ab!c" with the caret at 3 becomes "abc" with the caret at its end.
            te.SelectionStart = curPos;
        }

        private void OpenWhistleBoardAccountForm()
        {
            // Passes the current user, which is null when creating an account. On OK, the returned
            // user replaces _wbUser and the panels are refreshed.
            using (WhistleBoardAccountForm form = new WhistleBoardAccountForm(_wbUser))
            {
                form.TopMost = this.TopMost;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _wbUser = form.User;
                    DoWBAccountSettings();
                }
            }
        }

        private void btnWBCreateAccount_Click(object sender, EventArgs e)
        {
            OpenWhistleBoardAccountForm();
        }

        private void btnWBLogin_Click(object sender, EventArgs e)
        {
            using (WhistleBoardLoginForm form = new WhistleBoardLoginForm())
            {
                form.TopMost = this.TopMost;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _wbUser = form.User;
                    DoWBAccountSettings();
                }
            }
        }

        private void btnWBAccountUpdate_Click(object sender, EventArgs e)
        {
            OpenWhistleBoardAccountForm();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            LoadWhistleBoardAccount();
        }

        /// <summary>
        /// Re-reads the stored account on every page switch, so the Whistle Board panels reflect
        /// changes made elsewhere.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            LoadWhistleBoardAccount();
        }

        private void btnWBLogout_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Are you sure to log out your Whistle Board account?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Clears the stored account before the local copy, so the panels and storage
                // agree.
                UserHelper.LogoutUser();
                _wbUser = null;
                DoWBAccountSettings();
            }
        }

        private void labelControl28_Click(object sender, EventArgs e)
        {

        }

        private void btnAzureConfig_Click(object sender, EventArgs e)
        {
            // The current key and location pre-fill the dialog. Choosing the ThirdRails service
            // empties both. These values go straight into _settings but are only persisted if OK
            // is pressed on this form.
            using (AzureConfigForm form = new AzureConfigForm(_settings.AzureKey, _settings.AzureLocation))
            {
                form.TopMost = this.TopMost;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.UseThirdRailsService)
                    {
                        _settings.AzureKey = string.Empty;
                        _settings.AzureLocation = string.Empty;
                    }
                    else
                    {
                        _settings.AzureKey = form.AzureKey;
                        _settings.AzureLocation = form.AzureLocation;
                    }
                    SetAzureServiceLabel(form.UseThirdRailsService);
                }
            }

        }

        private void btnAPIInstructions_Click(object sender, EventArgs e)
        {
            OpenTSWAPIInstructionForm();
        }

        private void OpenTSWAPIInstructionForm()
        {
            using (TSWAPIInstructionForm instructionForm = new TSWAPIInstructionForm())
            {
                instructionForm.TopMost = this.TopMost;
                instructionForm.ShowDialog();
            }
        }

        private void txtStockInfoTemplate_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 0 is the Undo button labelled "Set to default", which restores the default
            // template. Any other index, here only the Clear button, empties the text.
            if (e.Button.Index == 0)
                txtStockInfoTemplate.Text = "Formed of # wagons";
            else
                txtStockInfoTemplate.Text = "";
        }

        private void btnResetHUD_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(
                "Are you sure you want to reset the HUD panels to their default position?",
                "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                // Acts immediately and independently of OK or Cancel; no other setting is touched.
                WindowPlacementStore.ClearAll();
            }
        }
    }
}
