/*
 * Shows an announcements file as plain text for editing and saves it back through the category
 * helpers. It can also speak the line under the caret with a voice the caller supplies. The
 * constructor reads the file, if it exists, into the memo, one line per entry. Save re-parses the
 * memo into categories, flattens them and writes the result to the same path. "Test line" finds
 * the caret's line, skips headers and blank lines, and hands the text to either the AI engine or
 * the TTS engine. The caller sets TRVoice, AISpeech and TTSSpeech after construction and before
 * testing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PellaNix.Classes;
using ThirdRails.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Edits a service announcements file: "#[Category]" lines, each followed by its
    /// announcements. Saving writes the categories back in the file format the HUD reads. The
    /// speech engines are lent by the caller, which disposes them.
    /// </summary>
    public class ServiceAnnouncementsForm : XtraForm
    {
        /// <summary>
        /// The file is fixed at construction, and every save overwrites this path.
        /// </summary>
        private readonly string _filePath;
        private readonly MemoEdit txtAnnouncements = new MemoEdit();

        public ServiceAnnouncementsForm(string filePath)
        {
            _filePath = filePath;
            Text = "Service Announcements - " + Path.GetFileName(filePath);
            Width = 640;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;

            var hint = new Label { Dock = DockStyle.Top, Height = 24, Text = "#[Category] on its own line, then one announcement per line" };
            txtAnnouncements.Dock = DockStyle.Fill;
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnSave = new SimpleButton { Text = "Save", DialogResult = DialogResult.OK };
            var btnTest = new SimpleButton { Text = "Test line" };
            // Save runs in the Click handler. The button's OK result then closes the dialog, so
            // the caller sees OK only when a save was attempted.
            btnSave.Click += (s, e) => Save();
            btnTest.Click += (s, e) => SpeakCurrentLine();
            bottom.Controls.AddRange(new Control[] { btnCancel, btnSave, btnTest });
            CancelButton = btnCancel;

            Controls.Add(txtAnnouncements);
            Controls.Add(hint);
            Controls.Add(bottom);

            // A missing file opens an empty editor, and the first save creates the file at
            // _filePath.
            var lines = new List<string>();
            if (File.Exists(filePath))
                FileHelper.LoadFromFile(filePath, lines);
            txtAnnouncements.Text = string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// All three properties are optional. With no TRVoice, "Test line" does nothing; with a
        /// voice but no matching engine, nothing is spoken.
        /// </summary>
        public TRVoice TRVoice { get; set; }
        public AISpeech AISpeech { get; set; }
        public TTSSpeech TTSSpeech { get; set; }

        private List<string> GetLines()
        {
            // The split accepts both "\r\n" and "\n" line breaks. Each break holds exactly one
            // '\n', which lets SpeakCurrentLine map a '\n' count to a list index.
            return txtAnnouncements.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
        }

        private void Save()
        {
            // The edited text is regrouped into categories, then flattened twice into the line
            // layout the file uses before it is written.
            var categorized = ServiceAnnouncementHelper.GetCategorizeAnnouncements(GetLines());
            FileHelper.SaveToFile(_filePath, ServiceAnnouncementHelper.FlattenToFileFormat(ServiceAnnouncementHelper.FlattenForTree(categorized)));
        }

        private void SpeakCurrentLine()
        {
            var text = txtAnnouncements.Text;
            // The caret's line index is the number of '\n' characters before SelectionStart. For
            // "#[A]\r\nHello\r\nBye" with the caret inside "Hello", there is one '\n', giving
            // index 1. Math.Min keeps Substring within the text's length.
            int lineIndex = text.Substring(0, Math.Min(txtAnnouncements.SelectionStart, text.Length)).Count(c => c == '\n');
            var line = GetLines()[lineIndex].Trim();
            // Category headers and empty lines are never spoken.
            if (TRVoice == null || line.Length == 0 || line.StartsWith("#["))
                return;

            // The line passes through ReplaceParameters with the text "parameter" before it is
            // spoken.
            line = GarnoLor.ParameterHelper.ReplaceParameters(line, "parameter");
            if (TRVoice.IsAIVoice && AISpeech != null)
            {
                // The AI engine is used only when the voice is marked as AI and such an engine was
                // supplied; otherwise the TTS engine is used if present. Each engine is
                // initialised with 90 and the voice name before every utterance.
                AISpeech.Initialize(90, TRVoice.Name);
                AISpeech.Speak(line);
            }
            else if (TTSSpeech != null)
            {
                TTSSpeech.Initialize(90, TRVoice.Name);
                TTSSpeech.Speak(line);
            }
        }
    }
}
