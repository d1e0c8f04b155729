/*
 * Manages announcement configurations for each speech voice. The left tabs list Azure AI voices as
 * a tree grouped by main language, and installed Windows TTS voices as a flat list. The right grid
 * shows the configurations that AnnouncementDB stores for the focused voice. Selecting a voice
 * takes a description key from the voice's display text and loads the matching configurations;
 * new, edit, copy, paste and delete go through AnnouncementDB and then reload the grid for the
 * same voice. Which voice counts as selected depends on the active tab through ActiveVoiceType,
 * and the form's own AISpeech and TTSSpeech objects are shared with child dialogs and disposed
 * with the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PellaNix.Classes;
using GarnoLor.Classes;
using ThirdRails.Classes;
using PellaNix.Enums;
using ThirdRails.Helpers;

namespace ThirdRails.Forms
{
    public class AnnouncementBuilderForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Built in the constructor from the Azure key and location in settings, then reused by
        /// Play and handed to ServiceAnnouncementsForm, so it must stay alive until Dispose.
        /// </summary>
        private AISpeech _aiSpeech;
        /// <summary>
        /// Backing field for the lazily created Settings; read for the Azure credentials by
        /// InitAISpeech and by btnTest.
        /// </summary>
        private TRMSettings _settings;
        /// <summary>
        /// Backing field for the lazily opened AnnouncementDB property, so the database file is
        /// first touched only when a handler needs it.
        /// </summary>
        private AnnouncementDB _announcementDB;
        /// <summary>
        /// Created as a field initialiser, before the constructor body runs, so it already exists
        /// when the voice lists are filled at Load.
        /// </summary>
        private TTSSpeech _trSpeech = new TTSSpeech();
        
        /// <summary>
        /// Both speech objects are disposed whatever the value of disposing, before the designer
        /// components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _trSpeech.Dispose();
            _aiSpeech.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates TRMSettings on first access and caches it, so every later read returns the same
        /// instance.
        /// </summary>
        private TRMSettings Settings
        {
            get
            {
                if (_settings == null)
                    _settings = new TRMSettings();
                return _settings;
            }
        }

        /// <summary>
        /// InitializeComponent must build the controls first; InitAISpeech then reads Settings,
        /// which fixes the Azure key and location for the whole life of _aiSpeech.
        /// </summary>
        public AnnouncementBuilderForm()
        {
            InitializeComponent();
            InitAISpeech();

        }

        private void InitAISpeech()
        {
            _aiSpeech = new AISpeech(Settings.AzureKey, Settings.AzureLocation);
        }

        /// <summary>
        /// The voice lists are filled at Load, not in the constructor. The finally block restores
        /// the cursor even if enumerating voices throws.
        /// </summary>
        private void AnnouncementBuilderForm_Load(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                FillTTSVoices();       
                FillAIVoices();
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the database from FileHelper's file name on first use and reuses that instance for
        /// every later query, upsert and delete.
        /// </summary>
        private AnnouncementDB AnnouncementDB
        {
            get
            {
                if (_announcementDB == null)
                    _announcementDB = new AnnouncementDB(FileHelper.GetAnnouncementDBFileName());
                return _announcementDB;
            }
        }

        /// <summary>
        /// Wraps each installed System.Speech voice as a TRVoice built from its name, culture
        /// string and description. The trailing false is passed for every voice from this source.
        /// </summary>
        private List<TRVoice> GetTTSVoices()
        {
            var foundVoices = new List<TRVoice>();

            var voices = _trSpeech.GetInstalledVoices<System.Speech.Synthesis.InstalledVoice>();
            foreach (System.Speech.Synthesis.InstalledVoice voice in voices)
            {
                foundVoices.Add(new TRVoice(voice.VoiceInfo.Name, voice.VoiceInfo.Culture.ToString(), voice.VoiceInfo.Description, false));
            }

            return foundVoices;
        }

        /// <summary>
        /// Rebuilds the tree from scratch. With onlyConfigured, a voice is kept only when its Name
        /// equals the VoiceDescription of some stored configuration; Distinct means a voice with
        /// two configurations still appears once. The tab caption shows the count after filtering,
        /// so 12 matches give "Azure AI (12 Used)".
        /// </summary>
        private void FillAIVoices(bool onlyConfigured = false)
        {
            tlAIVoices.ClearNodes();
            var voices = _aiSpeech.GetInstalledVoices().ToList();

            if (onlyConfigured)
            {
                var aiConfigs = AnnouncementDB.GetAIAnnouncementConfigurations();

                var voiceNames = aiConfigs.Select(x => x.VoiceDescription).Distinct().ToList();

                voices = voices.Where(n => voiceNames.Contains(n.Name)).ToList();

            }

            var itemText = onlyConfigured ? " Used" : "";
            this.tabAI.Text = $"Azure AI ({voices.Count}{itemText})";

            // Top nodes carry only the language key and no Tag. The focus handler treats a node
            // without a parent as a group header, not as a voice.
            var grouped = voices.GroupBy(n => n.MainLanguage).OrderBy(o => o.Key);

            foreach (var group in grouped)
            {
                var node = tlAIVoices.Nodes.Add(group.Key);

                foreach (var voice in group.ToList())
                {
                    // The child text is the voice's ToString. The selection handlers later split
                    // this text at '|' to get the configuration key, and the Tag holds the TRVoice
                    // for GetSelectedVoice.
                    var childNode = node.Nodes.Add(voice.ToString());
                    childNode.Tag = voice;
                }
            }
        }

        /// <summary>
        /// Replaces all list items with the installed voices. The caption count is read back from
        /// the list, so 3 voices give "Windows TTS (3)".
        /// </summary>
        private void FillTTSVoices()
        {
            this.lbTTSVoices.Items.Clear();
            this.lbTTSVoices.Items.AddRange(GetTTSVoices().ToArray());
            this.tabTTS.Text = $"Windows TTS ({this.lbTTSVoices.Items.Count})";
        }

        /// <summary>
        /// ClearConfigurations calls this with empty strings, which leaves each caption ending in "
        /// - ".
        /// </summary>
        private void SetConfigPanellabels(string voiceName, string voiceCulture)
        {
            this.groupControlConfigs.Text = "Configurations - " + voiceName;
            this.btnServiceAnnouncements.Caption = "Service Announcements - " + voiceCulture;
            this.btnAbbreviations.Caption = "Abbreviations - " + voiceCulture;
        }

        /// <summary>
        /// SetButtons runs before the new voice's configurations are loaded, so the grid-based
        /// buttons still see the rows shown at that moment.
        /// </summary>
        private void lbVoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();

            // The cast relies on this handler being wired only to the lbTTSVoices list box.
            var lb = sender as DevExpress.XtraEditors.ListBoxControl;

            if (lb.SelectedItem != null)
            {
                this.btnNew.Enabled = true;

                var voice = lb.SelectedItem as TRVoice;

                var text = voice.ToString();

                var voiceDescription = GetVoiceDescription(text);

                LoadConfigurations(voiceDescription);

                SetConfigPanellabels(text, voice.Culture);
            }
            else
            {
                this.btnNew.Enabled = false;
            }
        }

        /// <summary>
        /// Expects the text to contain '|'. It returns the trimmed part before the first '|', so "X
        /// | Y" gives "X", and that is the key LoadConfigurations queries by.
        /// </summary>
        private string GetVoiceDescription(string voiceName)
        {
            var index = voiceName.IndexOf('|');
            return voiceName.Substring(0, index).Trim();
        }

        /// <summary>
        /// Binds the grid straight to the query result. Every reload replaces the data source
        /// instead of editing the bound rows.
        /// </summary>
        private void LoadConfigurations(string voiceDescription)
        {
            this.gridControlAnnouncements.DataSource = AnnouncementDB.GetAnnouncementConfigurations(voiceDescription);
        }

        /// <summary>
        /// Any page other than tabTTS counts as AI, so tabAI, the page selected at design time,
        /// yields VoiceType.AI.
        /// </summary>
        private VoiceType ActiveVoiceType
        {
            get
            {
                return (xtraTabControl1.SelectedTabPage != tabTTS) ? VoiceType.AI : VoiceType.TTS;
               
            }
        }
        private void btnNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var config = GetNewConfigForSelectedVoice();
            if(config != null)
                OpenConfigForm(config);
        }

        /// <summary>
        /// Seeds a configuration named "Default" from the selected voice's description, name,
        /// culture and AI flag. Returns null when the active tab has no selected voice.
        /// </summary>
        private AnnouncementConfiguration GetNewConfigForSelectedVoice()
        {
            var voice = GetSelectedVoice();
            if(voice  == null)
                return null;

            return new AnnouncementConfiguration() 
            { 
                Name = "Default", 
                VoiceDescription = voice.Description, 
                VoiceName = voice.Name, 
                Language = voice.Culture,
                IsAIVoice = voice.IsAIVoice
            };
        }

        /// <summary>
        /// Serves both new and existing configurations. UpSert saves only on an OK result, but the
        /// grid reloads after any close. The dialog copies TopMost so it stays above this form when
        /// this form is topmost.
        /// </summary>
        private void OpenConfigForm(AnnouncementConfiguration config)
        {
            var voice = GetSelectedVoice();

            using (AnnouncementConfigForm frm = new AnnouncementConfigForm(config, voice))
            {
                frm.TopMost = this.TopMost;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    AnnouncementDB.UpSert(frm.Configuration);
                ReloadConfigurations();
            }
        }

        /// <summary>
        /// Resets the captions and the grid and drops the selection in both voice controls, so
        /// nothing from the previous tab stays shown.
        /// </summary>
        private void ClearConfigurations()
        {
            SetConfigPanellabels("", "");

            gridControlAnnouncements.DataSource = null;

            tlAIVoices.FocusedNode = null;
            lbTTSVoices.SelectedIndex = -1;
        }

        /// <summary>
        /// Needs a selected voice. It derives the key from that voice's text the same way the
        /// selection handlers do, so the grid returns to the same voice's rows.
        /// </summary>
        private void ReloadConfigurations()
        {
            var text = GetSelectedVoice().ToString();
            var voiceDescription = GetVoiceDescription(text);
            LoadConfigurations(voiceDescription);
        }

        /// <summary>
        /// Row-based buttons are enabled only while the focused grid row exists. Service
        /// Announcements and Abbreviations need a voice in the active tab's control. Paste needs
        /// "TRConfig" data on the clipboard plus a selected voice.
        /// </summary>
        private void SetButtons()
        {
            var rowSelected = gvAnnouncements.GetRow(gvAnnouncements.FocusedRowHandle) != null;

            this.btnEdit.Enabled = rowSelected;
            this.btnDelete.Enabled = rowSelected;
            this.btnPlay.Enabled = rowSelected;
            this.btnCopyHere.Enabled = rowSelected;
            this.btnCopy.Enabled = rowSelected;

            this.btnServiceAnnouncements.Enabled = ((ActiveVoiceType == VoiceType.TTS) && (lbTTSVoices.SelectedItem != null))
                || ((ActiveVoiceType == VoiceType.AI) && (tlAIVoices.FocusedNode != null));

            this.btnAbbreviations.Enabled = this.btnServiceAnnouncements.Enabled;
            this.btnPaste.Enabled = System.Windows.Forms.Clipboard.ContainsData("TRConfig") && (GetSelectedVoice() != null);


            var selectedconfig = GetSelectedConfig();
            if (selectedconfig != null)
                this.lblStatusbar.Caption = "Selected config: " + selectedconfig.VoiceName;
            else
                this.lblStatusbar.Caption = "Ready";
        }

        private void gvAnnouncements_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SetButtons();
        }

        private void btnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TryOpenConfig();
        }

        private void TryOpenConfig()
        {
            var config = GetSelectedConfig();
            if(config != null)
                OpenConfigForm(config);
        }

        /// <summary>
        /// Returns null when no row is focused or when the focused row is not an
        /// AnnouncementConfiguration.
        /// </summary>
        public AnnouncementConfiguration GetSelectedConfig()
        {
            return gvAnnouncements.GetRow(gvAnnouncements.FocusedRowHandle) as AnnouncementConfiguration;
        }

        /// <summary>
        /// On the AI tab a focused language header has no Tag, so it yields null just like having
        /// no focus.
        /// </summary>
        private TRVoice GetSelectedVoice()
        {
            if(ActiveVoiceType == VoiceType.AI)
                return tlAIVoices.FocusedNode?.Tag as TRVoice;

           return lbTTSVoices.SelectedItem as TRVoice;
        }

        /// <summary>
        /// Reads the focused row of whichever grid view has focus, which may be a nested detail
        /// view. Only an Announcement row plays, so a focused configuration row leads to the
        /// message. The engine is chosen by IsAIVoice, and each one is initialised with 90 and the
        /// voice name before Speak.
        /// </summary>
        private void btnPlay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var announcement = gridControlAnnouncements.FocusedView.GetRow((gridControlAnnouncements.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).FocusedRowHandle) as Announcement;
            var voice = GetSelectedVoice();

            if(voice != null && announcement != null)
            {
                if (voice.IsAIVoice)
                {
                    _aiSpeech.Initialize(90, voice.Name);
                    _aiSpeech.Speak(announcement.Text);

                }
                else
                {
                    _trSpeech.Initialize(90, voice.Name);
                    _trSpeech.Speak(announcement.Text);
                }

            }
            else
                DevExpress.XtraEditors.XtraMessageBox.Show("No announcement selected. Click in grid the + button to select announcement.", "ThirdRails", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    
        }

        private void gvAnnouncements_DoubleClick(object sender, EventArgs e)
        {
            TryOpenConfig();
        }

        /// <summary>
        /// Asks for confirmation first. It then reads the focused row after the dialog closes and
        /// deletes only if that row is a configuration.
        /// </summary>
        private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to delete the selected configuration?", "ThirdRails", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                var config = gvAnnouncements.GetRow(gvAnnouncements.FocusedRowHandle) as AnnouncementConfiguration;

                if (config != null)
                {
                    AnnouncementDB.DeleteConfig(config);
                    ReloadConfigurations();
                }
            }
        }

        /// <summary>
        /// Builds the copy for the voice selected now, not for the source's voice, so pasting onto
        /// another voice moves the settings across. The new list is filled from the source's
        /// announcements, and "Default" becomes "Default - Copy".
        /// </summary>
        private AnnouncementConfiguration CopyConfig(AnnouncementConfiguration sourceConfig)
        {
            var newConfig = GetNewConfigForSelectedVoice();

            if (newConfig == null)
                return null;

            newConfig.Active = sourceConfig.Active;
            newConfig.Announcements = new List<Announcement>();
            newConfig.Announcements.AddRange(sourceConfig.Announcements);
            newConfig.Name = sourceConfig.Name + " - Copy";
            return newConfig;
        }

        /// <summary>
        /// Wired to btnCopyHere: copies the focused configuration onto the selected voice and saves
        /// it at once, with no dialog.
        /// </summary>
        private void btnCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var config = gvAnnouncements.GetRow(gvAnnouncements.FocusedRowHandle) as AnnouncementConfiguration;
            if (config != null)
                CreateConfigByCopy(config);
        }

        /// <summary>
        /// Shared by New Copy and Paste. A null copy means no voice is selected, and a message is
        /// shown instead of saving.
        /// </summary>
        private void CreateConfigByCopy(AnnouncementConfiguration sourceConfig)
        {
            var newConfig = CopyConfig(sourceConfig);

            if (newConfig != null)
            {
                AnnouncementDB.UpSert(newConfig);
                ReloadConfigurations();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Something went wrong copying te config. Please try again", "ThirdRails", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void btnServiceAnnouncements_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenServiceAnnouncements();
        }
        /// <summary>
        /// Derives a file per culture by replacing "Serviceannouncements.txt" in the base path, so
        /// culture de-DE gives "Serviceannouncements.de-DE.txt". Replace is case-sensitive, so a
        /// base name that differs is left unchanged. Needs a selected voice.
        /// </summary>
        private string GetServiceAnnnouncementFilePath()
        {
            var voice = GetSelectedVoice();
            return FileHelper.GetThirdRailsBroadCastFileName(BroadCastLookupDataType.ServiceAnnouncement).Replace("Serviceannouncements.txt", "Serviceannouncements." + voice.Culture.ToString() + ".txt");
        }

        /// <summary>
        /// Needs a selected voice; FileHelper builds the path from that voice's culture.
        /// </summary>
        private string GetAbbreviationsFilePath()
        {
            var voice = GetSelectedVoice();
            return FileHelper.GetAbbreviationsFilePath(voice.Culture);
        }
        /// <summary>
        /// The modal dialog gets this form's own speech objects, not new ones, along with the
        /// selected voice.
        /// </summary>
        private void OpenServiceAnnouncements()
        {
            var voice = GetSelectedVoice();

            using (ServiceAnnouncementsForm frm = new ServiceAnnouncementsForm(GetServiceAnnnouncementFilePath()))
            {
                frm.TRVoice = voice;
                frm.AISpeech = _aiSpeech;
                frm.TTSSpeech = _trSpeech;
                frm.TopMost = this.TopMost;
                frm.ShowDialog();
            }
        }

        private void OpenAbbreviations()
        {
            using (AbbreviationsForm frm = new AbbreviationsForm(GetAbbreviationsFilePath()))
            {
                frm.TopMost = this.TopMost;
                frm.ShowDialog();
            }
        }

        private void btnAddAIVoice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Switching tabs changes which control GetSelectedVoice reads, so the grid and labels are
        /// cleared rather than left showing a voice from the other tab.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            ClearConfigurations();
        }

        private void btnConfiguredFilter_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(this.btnConfiguredFilter.Checked)
                FillAIVoices(true);
            else
                FillAIVoices(false);
        }

        /// <summary>
        /// Reads the tree directly, whatever tab is active. Each click creates its own AISpeech
        /// from the current settings and disposes it through OnSpeakCompleted, which leaves
        /// _aiSpeech alone. The greeting is picked from the first two characters of Culture, so
        /// "nl-NL" gives "nl" and the Dutch line; other languages get a fallback line. Culture must
        /// have at least two characters.
        /// </summary>
        private void btnTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var voice = this.tlAIVoices?.FocusedNode?.Tag as TRVoice;
            if(voice != null)
            {
                var speech = new AISpeech(Settings.AzureKey, Settings.AzureLocation);
                speech.OnSpeakCompleted += AiSpeech_OnSpeakCompleted;
                speech.Initialize(90, voice.Name);
                var language = voice.Culture.Substring(0, 2);

                var text = "Hello, I am your guard for today!";

                if(language == "de")
                    text = "Gutentag, ich bin heute Ihr Schaffner";
                else if(language == "nl")
                    text = "Goedendag, ik ben uw conducteur";
                else if(language == "en")
                    text = "Hello, I am your guard for today!";
                else 
                    text = "Hello, sorry for my bad english";

               

                speech.Speak(text);
            }
        }

        /// <summary>
        /// Disposes the AISpeech that raised the event, which ends the object btnTest created for
        /// one test.
        /// </summary>
        private void AiSpeech_OnSpeakCompleted(object sender, EventArgs e)
        {
            (sender as AISpeech).Dispose();
        }

        /// <summary>
        /// Wired to btnCopy (Ctrl+C). It puts only the configuration's Id on the clipboard under
        /// "TRConfig". Paste reloads that record from the database, so edits made after copying are
        /// included. SetButtons runs so Paste is enabled at once.
        /// </summary>
        private void btnCopy_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var config = gvAnnouncements.GetRow(gvAnnouncements.FocusedRowHandle) as AnnouncementConfiguration;
            if (config != null)
            {
                System.Windows.Forms.Clipboard.SetData("TRConfig", config.Id);
                SetButtons();
            }
            else
                DevExpress.XtraEditors.XtraMessageBox.Show("No config to copy", "ThirdRails", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Converts the clipboard value back to an int Id and copies that stored configuration onto
        /// the selected voice. Any exception from the conversion, the lookup or the copy is caught
        /// and ignored.
        /// </summary>
        private void btnPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (System.Windows.Forms.Clipboard.ContainsData("TRConfig"))
            {
                try
                {
                    var id = Convert.ToInt32(System.Windows.Forms.Clipboard.GetData("TRConfig"));

                    var sourceConfig = AnnouncementDB.GetAnnouncementConfiguration(id);

                    CreateConfigByCopy(sourceConfig);
                }
                catch { }
            }
        }

        private void btnAbbreviations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenAbbreviations();
        }

        /// <summary>
        /// Opens an external language-code information page through AppHelper.
        /// </summary>
        private void btnLanguageCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AppHelper.ExecuteUrl("https://learn.microsoft.com/en-us/azure/ai-services/speech-service/language-support?tabs=stt");
        }

        /// <summary>
        /// Only child nodes, which have a parent, count as voices. Focusing a language header or
        /// losing focus disables New and clears the grid. For a voice node the steps match the
        /// list-box handler.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if(e.Node != null && e.Node.ParentNode != null)
            {
                SetButtons();

                var voice = e.Node.Tag as TRVoice;

                if (voice != null)
                {
                    this.btnNew.Enabled = true;

                    var text = voice.ToString();

                    var voiceDescription = GetVoiceDescription(text);

                    LoadConfigurations(voiceDescription);

                    SetConfigPanellabels(text, voice.Culture);
                }
                else
                {
                    this.btnNew.Enabled = false;
                }
            }
            else
            {
                this.btnNew.Enabled = false;
                ClearConfigurations();
            }
        }

        private void btnToggleFindPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (tlAIVoices.IsFindPanelVisible)
                tlAIVoices.HideFindPanel();
            else
                tlAIVoices.ShowFindPanel();
        }

        /// <summary>
        /// BackupData reports through its bool result and the out path; a false result is shown as
        /// a warning that there was nothing to back up.
        /// </summary>
        private void btnBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string backupPath;
            if (ThirdRailsCore.Helpers.MigrationHelper.BackupData(Constants.ANNOUNCEMENTDBFILENAME, out backupPath))
                DevExpress.XtraEditors.XtraMessageBox.Show("Backup created successfully:\n" + backupPath, "Backup completed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            else
                DevExpress.XtraEditors.XtraMessageBox.Show("No data found to back up.", "Backup skipped", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Holds the designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gridControlAnnouncements;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAnnouncements;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.GroupControl groupControlConfigs;
        private DevExpress.XtraEditors.ListBoxControl lbTTSVoices;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btnPlay;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarButtonItem btnCopyHere;
        private DevExpress.XtraBars.BarButtonItem btnServiceAnnouncements;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabTTS;
        private DevExpress.XtraTab.XtraTabPage tabAI;
        private DevExpress.XtraBars.Bar bar5;
        private DevExpress.XtraBars.BarCheckItem btnConfiguredFilter;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.BarButtonItem btnTest;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarButtonItem btnPaste;
        private DevExpress.XtraBars.Bar bar6;
        private DevExpress.XtraBars.BarStaticItem lblStatusbar;
        private DevExpress.XtraBars.BarButtonItem btnAbbreviations;
        private DevExpress.XtraBars.BarButtonItem btnLanguageCode;
        private DevExpress.XtraTreeList.TreeList tlAIVoices;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.BarButtonItem btnToggleFindPanel;
        private DevExpress.XtraBars.Bar bar7;
        private DevExpress.XtraBars.BarButtonItem btnBackup;

        /// <summary>
        /// Creates the bars, grid, list, tree and tabs, and wires each handler in this class to its
        /// control event. btnCopyHere is bound to btnCopy_ItemClick, btnCopy to btnCopy_ItemClick_1
        /// with Ctrl+C, Paste gets Ctrl+V, and the AI tab is selected at start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnouncementBuilderForm));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyHere = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.lblStatusbar = new DevExpress.XtraBars.BarStaticItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnPlay = new DevExpress.XtraBars.BarButtonItem();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.btnServiceAnnouncements = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbbreviations = new DevExpress.XtraBars.BarButtonItem();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.btnConfiguredFilter = new DevExpress.XtraBars.BarCheckItem();
            this.btnToggleFindPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnTest = new DevExpress.XtraBars.BarButtonItem();
            this.btnLanguageCode = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar6 = new DevExpress.XtraBars.Bar();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.btnPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.gridControlAnnouncements = new DevExpress.XtraGrid.GridControl();
            this.gvAnnouncements = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbTTSVoices = new DevExpress.XtraEditors.ListBoxControl();
            this.groupControlConfigs = new DevExpress.XtraEditors.GroupControl();
            this.tlAIVoices = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabAI = new DevExpress.XtraTab.XtraTabPage();
            this.tabTTS = new DevExpress.XtraTab.XtraTabPage();
            this.bar7 = new DevExpress.XtraBars.Bar();
            this.btnBackup = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAnnouncements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnnouncements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTTSVoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConfigs)).BeginInit();
            this.groupControlConfigs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlAIVoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabAI.SuspendLayout();
            this.tabTTS.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3,
            this.bar2,
            this.bar4,
            this.bar5,
            this.bar6,
            this.bar7});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnEdit,
            this.btnDelete,
            this.btnPlay,
            this.btnCopyHere,
            this.btnServiceAnnouncements,
            this.btnConfiguredFilter,
            this.btnTest,
            this.btnCopy,
            this.btnPaste,
            this.lblStatusbar,
            this.btnAbbreviations,
            this.btnLanguageCode,
            this.barButtonItem1,
            this.btnToggleFindPanel,
            this.btnBackup});
            this.barManager1.MaxItemId = 20;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(555, 210);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyHere),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "New";
            this.btnNew.Enabled = false;
            this.btnNew.Hint = "Create a new configuration";
            this.btnNew.Id = 0;
            this.btnNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.ImageOptions.Image")));
            this.btnNew.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNew.ImageOptions.LargeImage")));
            this.btnNew.Name = "btnNew";
            this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // btnCopyHere
            // 
            this.btnCopyHere.Caption = "New Copy";
            this.btnCopyHere.Enabled = false;
            this.btnCopyHere.Hint = "Make a copy of the selected configuration here";
            this.btnCopyHere.Id = 4;
            this.btnCopyHere.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyHere.ImageOptions.Image")));
            this.btnCopyHere.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCopyHere.ImageOptions.LargeImage")));
            this.btnCopyHere.Name = "btnCopyHere";
            this.btnCopyHere.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnCopyHere.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "Edit";
            this.btnEdit.Enabled = false;
            this.btnEdit.Hint = "Edit a configuration";
            this.btnEdit.Id = 1;
            this.btnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.LargeImage")));
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Enabled = false;
            this.btnDelete.Hint = "Delete a configuration";
            this.btnDelete.Id = 2;
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.LargeImage")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AutoSize = true;
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(2, 23);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(509, 24);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lblStatusbar)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // lblStatusbar
            // 
            this.lblStatusbar.Caption = "Ready";
            this.lblStatusbar.Id = 13;
            this.lblStatusbar.Name = "lblStatusbar";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 4";
            this.bar2.DockCol = 2;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(797, 167);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPlay)});
            this.bar2.Offset = 205;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar2.Text = "Custom 4";
            // 
            // btnPlay
            // 
            this.btnPlay.Caption = "Play";
            this.btnPlay.Hint = "Play the current selected announcement";
            this.btnPlay.Id = 3;
            this.btnPlay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.ImageOptions.Image")));
            this.btnPlay.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPlay.ImageOptions.LargeImage")));
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnPlay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPlay_ItemClick);
            // 
            // bar4
            // 
            this.bar4.BarName = "Custom 5";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnServiceAnnouncements),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbbreviations)});
            this.bar4.Text = "Custom 5";
            // 
            // btnServiceAnnouncements
            // 
            this.btnServiceAnnouncements.Caption = "Service Announcements";
            this.btnServiceAnnouncements.Enabled = false;
            this.btnServiceAnnouncements.Hint = "Open the service announcement file, used on the EbuLA device for this language";
            this.btnServiceAnnouncements.Id = 7;
            this.btnServiceAnnouncements.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnServiceAnnouncements.ImageOptions.Image")));
            this.btnServiceAnnouncements.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnServiceAnnouncements.ImageOptions.LargeImage")));
            this.btnServiceAnnouncements.Name = "btnServiceAnnouncements";
            this.btnServiceAnnouncements.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnServiceAnnouncements.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnServiceAnnouncements_ItemClick);
            // 
            // btnAbbreviations
            // 
            this.btnAbbreviations.Caption = "Abbreviations";
            this.btnAbbreviations.Enabled = false;
            this.btnAbbreviations.Hint = "Open the Abbreviations editor";
            this.btnAbbreviations.Id = 14;
            this.btnAbbreviations.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAbbreviations.ImageOptions.Image")));
            this.btnAbbreviations.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAbbreviations.ImageOptions.LargeImage")));
            this.btnAbbreviations.Name = "btnAbbreviations";
            this.btnAbbreviations.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnAbbreviations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbbreviations_ItemClick);
            // 
            // bar5
            // 
            this.bar5.BarName = "Custom 6";
            this.bar5.DockCol = 0;
            this.bar5.DockRow = 0;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnConfiguredFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnToggleFindPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTest, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLanguageCode, true)});
            this.bar5.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar5.Text = "Custom 6";
            // 
            // btnConfiguredFilter
            // 
            this.btnConfiguredFilter.Caption = "Filter Used";
            this.btnConfiguredFilter.Hint = "Toggle between showing available voices and used voices (Voices with configuration)";
            this.btnConfiguredFilter.Id = 9;
            this.btnConfiguredFilter.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnConfiguredFilter.ImageOptions.SvgImage")));
            this.btnConfiguredFilter.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnConfiguredFilter.Name = "btnConfiguredFilter";
            this.btnConfiguredFilter.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnConfiguredFilter.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConfiguredFilter_CheckedChanged);
            // 
            // btnToggleFindPanel
            // 
            this.btnToggleFindPanel.Caption = "Find";
            this.btnToggleFindPanel.Hint = "Toggle find voice panel";
            this.btnToggleFindPanel.Id = 18;
            this.btnToggleFindPanel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnToggleFindPanel.ImageOptions.SvgImage")));
            this.btnToggleFindPanel.Name = "btnToggleFindPanel";
            this.btnToggleFindPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToggleFindPanel_ItemClick);
            // 
            // btnTest
            // 
            this.btnTest.Caption = "Test";
            this.btnTest.Hint = "Hear how the selected voice sounds. ";
            this.btnTest.Id = 10;
            this.btnTest.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnTest.ImageOptions.SvgImage")));
            this.btnTest.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnTest.Name = "btnTest";
            this.btnTest.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTest_ItemClick);
            // 
            // btnLanguageCode
            // 
            this.btnLanguageCode.Caption = "Info";
            this.btnLanguageCode.Hint = "Get info on Language Codes at Microsoft";
            this.btnLanguageCode.Id = 15;
            this.btnLanguageCode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLanguageCode.ImageOptions.Image")));
            this.btnLanguageCode.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLanguageCode.ImageOptions.LargeImage")));
            this.btnLanguageCode.Name = "btnLanguageCode";
            this.btnLanguageCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLanguageCode_ItemClick);
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(298, 24);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // bar6
            // 
            this.bar6.BarName = "Custom 7";
            this.bar6.DockCol = 1;
            this.bar6.DockRow = 0;
            this.bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar6.FloatLocation = new System.Drawing.Point(682, 216);
            this.bar6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPaste)});
            this.bar6.Offset = 283;
            this.bar6.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar6.Text = "Custom 7";
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy";
            this.btnCopy.Enabled = false;
            this.btnCopy.Hint = "Copy selected configuration to clipboard";
            this.btnCopy.Id = 11;
            this.btnCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.ImageOptions.Image")));
            this.btnCopy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.ImageOptions.LargeImage")));
            this.btnCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick_1);
            // 
            // btnPaste
            // 
            this.btnPaste.Caption = "Paste";
            this.btnPaste.Enabled = false;
            this.btnPaste.Hint = "Paste Copied Configuration from Clipboard here";
            this.btnPaste.Id = 12;
            this.btnPaste.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.ImageOptions.Image")));
            this.btnPaste.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.ImageOptions.LargeImage")));
            this.btnPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(823, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 428);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(823, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 404);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(823, 24);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 404);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 16;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(300, 24);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(10, 404);
            this.splitterControl1.TabIndex = 5;
            this.splitterControl1.TabStop = false;
            // 
            // gridControlAnnouncements
            // 
            this.gridControlAnnouncements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlAnnouncements.Location = new System.Drawing.Point(2, 47);
            this.gridControlAnnouncements.MainView = this.gvAnnouncements;
            this.gridControlAnnouncements.MenuManager = this.barManager1;
            this.gridControlAnnouncements.Name = "gridControlAnnouncements";
            this.gridControlAnnouncements.Size = new System.Drawing.Size(509, 355);
            this.gridControlAnnouncements.TabIndex = 6;
            this.gridControlAnnouncements.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAnnouncements});
            // 
            // gvAnnouncements
            // 
            this.gvAnnouncements.GridControl = this.gridControlAnnouncements;
            this.gvAnnouncements.Name = "gvAnnouncements";
            this.gvAnnouncements.OptionsBehavior.Editable = false;
            this.gvAnnouncements.OptionsBehavior.ReadOnly = true;
            this.gvAnnouncements.OptionsView.ShowGroupPanel = false;
            this.gvAnnouncements.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAnnouncements_FocusedRowChanged);
            this.gvAnnouncements.DoubleClick += new System.EventHandler(this.gvAnnouncements_DoubleClick);
            // 
            // lbTTSVoices
            // 
            this.lbTTSVoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTTSVoices.Location = new System.Drawing.Point(0, 0);
            this.lbTTSVoices.Name = "lbTTSVoices";
            this.lbTTSVoices.Size = new System.Drawing.Size(298, 376);
            this.lbTTSVoices.TabIndex = 0;
            this.lbTTSVoices.SelectedIndexChanged += new System.EventHandler(this.lbVoices_SelectedIndexChanged);
            // 
            // groupControlConfigs
            // 
            this.groupControlConfigs.Controls.Add(this.gridControlAnnouncements);
            this.groupControlConfigs.Controls.Add(this.standaloneBarDockControl1);
            this.groupControlConfigs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlConfigs.Location = new System.Drawing.Point(310, 24);
            this.groupControlConfigs.Name = "groupControlConfigs";
            this.groupControlConfigs.Size = new System.Drawing.Size(513, 404);
            this.groupControlConfigs.TabIndex = 12;
            this.groupControlConfigs.Text = "Announcement Configurations  for Timetable Execution";
            // 
            // tlAIVoices
            // 
            this.tlAIVoices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.tlAIVoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlAIVoices.Location = new System.Drawing.Point(0, 24);
            this.tlAIVoices.MenuManager = this.barManager1;
            this.tlAIVoices.Name = "tlAIVoices";
            this.tlAIVoices.OptionsFilter.ExpandNodesOnFiltering = true;
            this.tlAIVoices.OptionsFind.AllowIncrementalSearch = true;
            this.tlAIVoices.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            this.tlAIVoices.OptionsFind.FindNullPrompt = "Enter voice name to search...";
            this.tlAIVoices.OptionsView.ShowColumns = false;
            this.tlAIVoices.OptionsView.ShowHorzLines = false;
            this.tlAIVoices.OptionsView.ShowIndicator = false;
            this.tlAIVoices.OptionsView.ShowVertLines = false;
            this.tlAIVoices.Size = new System.Drawing.Size(298, 352);
            this.tlAIVoices.TabIndex = 3;
            this.tlAIVoices.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 24);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabAI;
            this.xtraTabControl1.Size = new System.Drawing.Size(300, 404);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabAI,
            this.tabTTS});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabAI
            // 
            this.tabAI.Controls.Add(this.tlAIVoices);
            this.tabAI.Controls.Add(this.standaloneBarDockControl2);
            this.tabAI.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabAI.ImageOptions.Image")));
            this.tabAI.Name = "tabAI";
            this.tabAI.Size = new System.Drawing.Size(298, 376);
            this.tabAI.Text = "Azure AI Voices";
            // 
            // tabTTS
            // 
            this.tabTTS.Controls.Add(this.lbTTSVoices);
            this.tabTTS.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabTTS.ImageOptions.Image")));
            this.tabTTS.Name = "tabTTS";
            this.tabTTS.Size = new System.Drawing.Size(298, 376);
            this.tabTTS.Text = "Windows TTS Voices";
            // 
            // bar7
            // 
            this.bar7.BarName = "Custom 8";
            this.bar7.DockCol = 1;
            this.bar7.DockRow = 0;
            this.bar7.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar7.FloatLocation = new System.Drawing.Point(589, 160);
            this.bar7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBackup)});
            this.bar7.Offset = 284;
            this.bar7.Text = "Custom 8";
            // 
            // btnBackup
            // 
            this.btnBackup.Caption = "Backup Announcements";
            this.btnBackup.Hint = "Creates a safe copy of your local data in Documents for manual backup or transfer.";
            this.btnBackup.Id = 19;
            this.btnBackup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBackup.ImageOptions.SvgImage")));
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBackup_ItemClick);
            // 
            // AnnouncementBuilderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 450);
            this.Controls.Add(this.groupControlConfigs);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AnnouncementBuilderForm.IconOptions.Icon")));
            this.Name = "AnnouncementBuilderForm";
            this.Text = "Announcement Builder";
            this.Load += new System.EventHandler(this.AnnouncementBuilderForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAnnouncements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnnouncements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTTSVoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConfigs)).EndInit();
            this.groupControlConfigs.ResumeLayout(false);
            this.groupControlConfigs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlAIVoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabAI.ResumeLayout(false);
            this.tabAI.PerformLayout();
            this.tabTTS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
