/*
 * Edits an AnnouncementConfiguration in place through a two-column Key/Text grid. The constructor
 * shows the stored announcements and adds an empty row for each repository key not stored yet. A
 * double-click or Edit text opens the editor for one row. Only OK copies the name, the active flag
 * and the filled rows back into the configuration. Cancel leaves the configuration untouched,
 * since edits live only in the grid until ApplyToConfiguration runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GarnoLor.Classes;
using PellaNix.Classes;
using ThirdRails.Classes;
using ThirdRailsCore.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Edits one announcement configuration of a voice: its name, whether it is active, and a text
    /// per announcement key (the keys AnnouncementRepository asks for). Rows left empty are not
    /// stored, so the built-in phrase is spoken for them.
    /// </summary>
    public class AnnouncementConfigForm : XtraForm
    {
        private readonly AnnouncementConfiguration _config;
        private readonly TRVoice _voice;
        private readonly TextEdit txtName = new TextEdit();
        private readonly CheckEdit chkActive = new CheckEdit();
        private readonly DataGridView gridAnnouncements = new DataGridView();

        public AnnouncementConfigForm(AnnouncementConfiguration config, TRVoice voice)
        {
            _config = config;
            _voice = voice;

            Text = "Announcement configuration - " + voice;
            Width = 720;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;

            var top = new Panel { Dock = DockStyle.Top, Height = 36 };
            top.Controls.Add(new Label { Text = "Name", Left = 8, Top = 10, Width = 50 });
            txtName.SetBounds(60, 6, 300, 24);
            chkActive.Text = "Active";
            chkActive.SetBounds(380, 6, 100, 24);
            top.Controls.Add(txtName);
            top.Controls.Add(chkActive);

            gridAnnouncements.Dock = DockStyle.Fill;
            // New rows let the user add keys outside the repository list; ApplyToConfiguration
            // normalises them like the others.
            gridAnnouncements.AllowUserToAddRows = true;
            gridAnnouncements.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridAnnouncements.Columns.Add(new DataGridViewTextBoxColumn { Name = "Key", HeaderText = "Key", FillWeight = 35 });
            gridAnnouncements.Columns.Add(new DataGridViewTextBoxColumn { Name = "Text", HeaderText = "Text", FillWeight = 65 });
            gridAnnouncements.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) EditText(e.RowIndex); };

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            var btnEditText = new SimpleButton { Text = "Edit text...", Width = 100 };
            btnOK.Click += (s, e) => ApplyToConfiguration();
            btnEditText.Click += (s, e) => { if (gridAnnouncements.CurrentCell != null) EditText(gridAnnouncements.CurrentCell.RowIndex); };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK, btnEditText });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            Controls.Add(gridAnnouncements);
            Controls.Add(top);
            Controls.Add(bottom);

            txtName.Text = config.Name;
            chkActive.Checked = config.Active;
            // A configuration with no announcement list is treated as empty, so every repository
            // key gets a blank row.
            var announcements = config.Announcements ?? new List<Announcement>();
            foreach (var announcement in announcements)
                gridAnnouncements.Rows.Add(announcement.Key, announcement.Text);
            // Keys are trimmed, upper-cased and deduplicated, so " Welcome" and "WELCOME" in the
            // repository give a single row.
            foreach (var key in AnnouncementRepository.Keys.Select(k => k.Trim().ToUpper()).Distinct())
            {
                // A key already stored keeps its row with its text and gets no blank duplicate.
                if (!announcements.Any(n => n.Key == key))
                    gridAnnouncements.Rows.Add(key, "");
            }
        }

        public AnnouncementConfiguration Configuration
        {
            get { return _config; }
        }

        /// <summary>
        /// Opens the announcement editor on the row's text, with this voice for its SSML options
        /// and Test.
        /// </summary>
        private void EditText(int rowIndex)
        {
            var row = gridAnnouncements.Rows[rowIndex];
            if (row.IsNewRow)
                return;
            // A double-click leaves the cell in edit; ended later, it would write its old text
            // over the editor's.
            gridAnnouncements.EndEdit();

            // The editor, the local speech object and the optional AI speech object are all
            // disposed once the editor closes.
            using (var editor = new AnnouncementEditor(row.Cells["Text"].Value as string ?? ""))
            using (var ttsSpeech = new TTSSpeech())
            {
                var settings = new TRMSettings();
                // An Azure-backed speech object is built only for AI voices, from the saved key
                // and region; for other voices aiSpeech stays null and the editor's AISpeech is
                // not set.
                using (var aiSpeech = _voice.IsAIVoice ? new AISpeech(settings.AzureKey, settings.AzureLocation) : null)
                {
                    // Copying TopMost keeps the editor from opening behind this form when this
                    // form is top-most.
                    editor.TopMost = TopMost;
                    editor.TRVoice = _voice;
                    editor.TTSSpeech = ttsSpeech;
                    if (aiSpeech != null)
                        editor.AISpeech = aiSpeech;
                    // Only OK writes the edited text back into the cell; the configuration itself
                    // changes only when this form's OK runs.
                    if (editor.ShowDialog(this) == DialogResult.OK)
                        row.Cells["Text"].Value = editor.Announcement;
                }
            }
        }

        private void ApplyToConfiguration()
        {
            // Commits a cell that is still being edited; otherwise its typed text would be missing
            // from the rows read below.
            gridAnnouncements.EndEdit();
            _config.Name = txtName.Text;
            _config.Active = chkActive.Checked;
            // Keys are trimmed and upper-cased, and rows with an empty key or empty text are
            // dropped; for example, "welcome " with the text "Hi" is stored as WELCOME.
            _config.Announcements = gridAnnouncements.Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow)
                .Select(r => new Announcement { Key = (r.Cells["Key"].Value as string ?? "").Trim().ToUpper(), Text = r.Cells["Text"].Value as string })
                .Where(a => a.Key.Length > 0 && !string.IsNullOrEmpty(a.Text))
                .ToList();
        }
    }
}
