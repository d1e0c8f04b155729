/*
 * Edits a speech settings object for the guard voice. A checkbox switches it on, a track bar sets
 * a volume from 0 to 100, and a combo box lists the active announcement configurations read from
 * the announcement database. Voices are loaded on Load, so Init can only select a stored
 * configuration after that. The SpeechSettings setter copies an object into the controls, and each
 * user change writes back into the held object and raises OnSpeechSettingsChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;

namespace ThirdRails.Usercontrols
{
    public partial class ServiceGuardControl : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Raised after user changes to active state, volume, voice or randomize, but not by the
        /// volume restore inside Init.
        /// </summary>
        public event EventHandler OnSpeechSettingsChanged;

        public ServiceGuardControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until the setter runs or the getter first creates a default.
        /// </summary>
        private ThirdRailsCore.Classes.SpeechSettings _speechSetting;

        private void ServiceGuardControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer because FillVoices reads the announcement database file.
            if (DesignMode) return;

            FillVoices();
        }

        public bool CanPlayGongBeforeTimetableAnnouncement()
        {
            // A gong needs the control active, Auto Gong ticked and Mute clear.
            return chkActive.Checked && chkGong.Checked && !(chkMute.Checked);
        }

        public void Init(int guardVolume, int? guardConfig)
        {
            // Detached so restoring a stored volume neither writes back into the settings nor
            // raises the change event.
            trVolume.EditValueChanged -= trVolume_EditValueChanged;
            try
            {
                trVolume.Value = guardVolume;
                SetVolumeLabel();
            }
            finally
            {
                trVolume.EditValueChanged += trVolume_EditValueChanged;
            }

            // The configuration is matched by Id among the loaded items. Before FillVoices has
            // run, the list is empty and nothing is selected.
            if (guardConfig != null)
            {
                var config = cboVoice.Properties.Items.Cast<GarnoLor.Classes.AnnouncementConfiguration>().ToList()
                .FirstOrDefault(n => n.Id == (int)guardConfig);
                if (config != null)
                {
                    // Setting the selection fires cboVoice_SelectedIndexChanged, which fills in
                    // the voice fields and raises the change event.
                    cboVoice.SelectedItem = config;
                }
                
            }

        }

        public bool MuteTimetableAnnouncements
        {
            get { return chkMute.Checked; }
        }
        
        public ThirdRailsCore.Classes.SpeechSettings SpeechSettings
        {
            get
            {
                // Only Active and Volume are synced from the controls on each read. The other
                // fields change only in the event handlers.
                if (_speechSetting != null)
                {
                    _speechSetting.Active = chkActive.Checked;
                    _speechSetting.Volume = trVolume.Value;
                }
                else
                {
                    // When no object is held, only Volume is copied. Every other field keeps its
                    // value from CreateDefaultSetting.
                    _speechSetting = ThirdRailsCore.Classes.SpeechSettings.CreateDefaultSetting();
                    _speechSetting.Volume = trVolume.Value;
                }

                return _speechSetting;
            }
            set
            {
                _speechSetting = value;
                // FillControls dereferences the new object, so a null value fails there. Because
                // its handlers stay attached, changed values can raise OnSpeechSettingsChanged.
                FillControls();
            }
        }

        void FillControls()
        {
            chkActive.Checked = _speechSetting.Active;
            // With no voice set, the first item is selected, or none if the list is empty.
            if (string.IsNullOrEmpty(_speechSetting.Voice))
                cboVoice.SelectedIndex = cboVoice.Properties.Items.Count > 0 ? 0 : -1;
            else
                cboVoice.EditValue = _speechSetting.Voice;

            trVolume.Value = _speechSetting.Volume;

            SetVolumeLabel();
        }

        List<GarnoLor.Classes.AnnouncementConfiguration> GetAnnouncementConfigurations()
        {
            // A new database object is opened on each call, so every caller reads current data.
            var adb = new GarnoLor.Classes.AnnouncementDB(Helpers.FileHelper.GetAnnouncementDBFileName());
            return adb.GetAnnouncementConfigurations();
        }



        void FillVoices()
        {
            cboVoice.SelectedIndexChanged -= cboVoice_SelectedIndexChanged;
            try
            {
                cboVoice.Properties.Items.Clear();

                // Inactive configurations are dropped and the rest are sorted by voice name. Each
                // group is added in that order, so one voice's entries stay together.
                foreach (var grp in GetAnnouncementConfigurations()
                    .Where(n => n.Active == true)
                    .OrderBy(n=>n.VoiceName)
                    .ToList()
                    .GroupBy(n => n.VoiceName))
                {
                    cboVoice.Properties.Items.AddRange(grp.ToList());
                }
            }
            finally
            {
                cboVoice.SelectedIndexChanged += cboVoice_SelectedIndexChanged;
            }
        }

        private void trVolume_EditValueChanged(object sender, EventArgs e)
        {
            // Reading SpeechSettings here creates the default object if none is held yet.
            SpeechSettings.Volume = trVolume.Value;
            SetVolumeLabel();
            if (OnSpeechSettingsChanged != null)
                OnSpeechSettingsChanged(this, new EventArgs());
        }


        void SetVolumeLabel()
        {
            lblVolume.Text = string.Format("Volume - {0}", trVolume.Value);
        }

        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            bool isActive = chkActive.Checked;
            SpeechSettings.Active = isActive;
            // Turning the control off clears and disables Mute, so MuteTimetableAnnouncements is
            // false while inactive.
            if (!isActive)
                chkMute.Checked = false;
            chkMute.Enabled = isActive;
            if (OnSpeechSettingsChanged != null)
                OnSpeechSettingsChanged(this, new EventArgs());
        }

        private void cboVoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the selection is not a configuration, the label is left at this value.
            lblLanguage.Text = "en-GB";

            var item = cboVoice.SelectedItem;
            if (item is GarnoLor.Classes.AnnouncementConfiguration config)
            {



                var configs = GetAnnouncementConfigurations()
                    .Where(n => n.Active == true && n.Language == config.Language)
                    .ToList();

                // Randomize is enabled only with more than one active configuration in the
                // selected language. For example, two en-GB configurations enable it and one
                // disables it.
                chkRandomCalls.Enabled = configs.Count > 1;

                SpeechSettings.VoiceConfigurations = configs;
                SpeechSettings.Configuration = config;
                SpeechSettings.Voice = config.VoiceName;
                SpeechSettings.LanguageCode = config.Language;
                SpeechSettings.IsAIVoice = config.IsAIVoice;

                lblLanguage.Text = config.Language;

            }

            if (OnSpeechSettingsChanged != null)
                OnSpeechSettingsChanged(this, new EventArgs());

        }

        internal void CancelSpeaking()
        {
            chkActive.Checked = false;
        }

        void OpenAnnouncementBuilder()
        {
            using (var fm = new Forms.AnnouncementBuilderForm())
            {
                fm.TopMost = true;
                fm.ShowDialog();
                // Voices are reloaded after the builder closes. The builder's chosen configuration
                // is then matched by Id among the new items.
                FillVoices();
                var config = fm.GetSelectedConfig();
                if(config != null)
                {
                    var cfgItem = cboVoice.Properties.Items.Cast<GarnoLor.Classes.AnnouncementConfiguration>().ToList()
                        .FirstOrDefault(n => n.Id == config.Id);

                    if(cfgItem != null)
                    {
                        cboVoice.SelectedItem = cfgItem;
                    }
                }
            }

        }

        private void cboVoice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the glyph button added after the dropdown button in the designer.
            if (e.Button.Index == 1)
            {
                OpenAnnouncementBuilder();
            }
        }

        private void ServiceGuardControl_Resize(object sender, EventArgs e)
        {
            // Keeps the language label aligned with the combo box, whose position follows its
            // right anchor.
            lblLanguage.Left = cboVoice.Left;
        }

        private void chkRandomCalls_CheckedChanged(object sender, EventArgs e)
        {
            SpeechSettings.UseRandomConfuration = chkRandomCalls.Checked;
            if (OnSpeechSettingsChanged != null)
                OnSpeechSettingsChanged(this, new EventArgs());
        }



        private void lblVolume_Click(object sender, EventArgs e)
        {

        }

        internal void AllowAutoGongOption(bool value)
        {
            chkGong.Enabled= value;
            // Unchecking on disable makes CanPlayGongBeforeTimetableAnnouncement return false.
            if (!value)
                chkGong.Checked = false;
        }


        public bool IsActive
        {
            get => chkActive.Checked;
        }
    }
}
