/*
 * Provides the dialog for editing one announcement's text, offering parameter placeholders, a
 * sound-file path marked with a leading "#", and SSML markup whose menus are enabled only when the
 * assigned TRVoice reports IsAIVoice. Menu handlers route through AddParameterToText,
 * AddEnclosingTagToText or InsertTag, each rewriting txtAnnouncement.Text at the caret or
 * selection; every text change then refreshes the length and radar preview labels. Callers set
 * TRVoice, and AISpeech or TTSSpeech, before showing the form; the Test button needs these to be
 * set before it can speak the text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;
using ThirdRails.Helpers;
using PellaNix.Classes;

namespace ThirdRails.Forms
{
    public partial class AnnouncementEditor : DevExpress.XtraEditors.XtraForm
    {
        private PellaNix.Classes.TRVoice _trVoice;
        private PellaNix.Classes.AISpeech aISpeech;
        private PellaNix.Classes.AISpeech _aiSpeech;
        private PellaNix.Classes.TTSSpeech _ttsSpeech;

        public AnnouncementEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text is assigned after the chained constructor has run InitializeComponent, so
        /// txtAnnouncement exists and its EditValueChanged handler fills the length and radar
        /// labels straight away.
        /// </summary>
        public AnnouncementEditor(string announcement, bool addCheckVisible = false)
        : this()
        {
            txtAnnouncement.Text = announcement;
            openFileDialog.InitialDirectory = FileHelper.GetThirdrailsSoundPath();
        }

        private void txtAnnouncement_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Inserts the placeholder at the caret, then appends one space to the end of the whole
        /// text rather than after the placeholder; an empty placeholder leaves the text untouched.
        /// </summary>
        private void AddParameterToText(GarnoLor.ParameterType paramType)
        {
            string item = GarnoLor.ParameterHelper.GetParameter(paramType);
            if (!String.IsNullOrEmpty(item))
            {
                int start = txtAnnouncement.SelectionStart;
                string text = this.txtAnnouncement.Text;
                text = text.Insert(start, item) + " ";
                txtAnnouncement.Text = text;
            }
        }

        /// <summary>
        /// Tags are an int 0 on one item and numeric strings elsewhere; Convert.ToInt32 accepts
        /// both and casts them to ParameterType.
        /// </summary>
        private void btnParamater_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                GarnoLor.ParameterType type = (GarnoLor.ParameterType)Convert.ToInt32(e.Item.Tag);
                AddParameterToText(type);
            }
        }

        public string Announcement
        {
            get { return txtAnnouncement.Text; }
        }

        /// <summary>
        /// Get or sets the current selected TRVoice
        /// </summary>
        public PellaNix.Classes.TRVoice TRVoice
        {
            get { return _trVoice; }
            // The value must not be null, because SetMenuOptions reads IsAIVoice from it.
            set
            {
                _trVoice = value;
                SetMenuOptions(value);
            }
        }

        /// <summary>
        /// Forces the options regardless of voice
        /// </summary>
        public void ForceFullOptionsWithoutVoice()
        {
            // Going through the property setter runs SetMenuOptions for the new voice.
            TRVoice = new TRVoice(null, null, null, true);
            // Disabled afterwards so Test stays off even if an AISpeech or TTSSpeech setter
            // already enabled it.
            btnTest.Enabled = false;
        }

        private void SetMenuOptions(PellaNix.Classes.TRVoice trVoice)
        {
            // The paragraph, sentence, pause and emphasis menus all start disabled in the designer
            // and are switched together here.
            bool isAiVoice = trVoice.IsAIVoice;

            btnSSMLParagraph.Enabled = isAiVoice;
            btnSSMLSentence.Enabled = isAiVoice;
            btnSSMLPauseOptions.Enabled = isAiVoice;
            btnSSMLSpeakOptions.Enabled = isAiVoice;
        }

        /// <summary>
        /// Gets or sets the Test Speech instance
        /// </summary>
        public PellaNix.Classes.AISpeech AISpeech
        {
            get { return _aiSpeech; }
            set 
            { 
                _aiSpeech = value;
                // Test is enabled on any assignment, including null.
                btnTest.Enabled = true;
            }
        }

        /// <summary>
        /// Gets or sets the Test TTSpeech instance
        /// </summary>
        public PellaNix.Classes.TTSSpeech TTSSpeech
        {
            get { return _ttsSpeech; }
            set 
            { 
                _ttsSpeech = value;
                btnTest.Enabled = true;
            }
        }

        private void txtAnnouncement_EditValueChanged(object sender, EventArgs e)
        {
            string announcement = txtAnnouncement.Text;
            lblCharCount.Text = $"Length: {announcement.Length}";
            // A 50-character text shows its first 40 characters plus "...", 43 in all; 40 or fewer
            // show unchanged.
            if (!announcement.StartsWith("#"))
            {
                // The wav file starts with a # on the announcement so it shouldnt be shown on the radar
                lblTextOnRadar.Text = (announcement.Length > 40 ? announcement.Substring(0, 40) + "..." : announcement);
            }
            else
            {
                lblTextOnRadar.Text = "";
            }

        }

        private void btnSoundFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Replaces the whole text; the "#" prefix is what the radar preview and
                // EditValueChanged use to spot a sound file.
                this.txtAnnouncement.Text = "#" + openFileDialog.FileName;
            }
        }

        private void btnParam_Click(object sender, EventArgs e)
        {
            popupMenu1.ShowPopup(MousePosition);
        }

        private void AnnouncementEditor_Load(object sender, EventArgs e)
        {
        }

        private void txtAnnouncement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Space)
            {
                // MousePosition is the pointer's screen position, so the menu opens at the mouse
                // rather than at the text caret.
                popupMenu1.ShowPopup(MousePosition);
            }
        }

        private void AddEnclosingTagToText(string tag, string closingTag = null)
        {
            string openTag = $"<{tag}>";

            // Determine the closing tag: use the provided closing tag if given, otherwise generate default closing tag
            string tagToUse = String.IsNullOrEmpty(closingTag) ? $"</{tag}>" : closingTag;

            int selectionStart = txtAnnouncement.SelectionStart;
            string fullText = txtAnnouncement.Text;

            // Example: text "ab", caret 1, tag "p" gives "a<p></p>b" with the caret at 4, between
            // the tags.
            if (txtAnnouncement.SelectionLength == 0)  // No text selected
            {
                // Insert both opening and closing tags at the cursor position
                txtAnnouncement.Text = fullText.Insert(selectionStart, openTag + tagToUse);

                // Place cursor between tags
                txtAnnouncement.SelectionStart = selectionStart + openTag.Length;
            }
            else  // Text is selected
            {
                // Despite its name this holds the selection length, not an end index.
                int selectionEnd = txtAnnouncement.SelectionLength;

                // Insert the closing tag after the selected text
                txtAnnouncement.Text = fullText.Insert(selectionStart + selectionEnd, tagToUse);

                // Insert the opening tag before the selected text
                txtAnnouncement.Text = txtAnnouncement.Text.Insert(selectionStart, openTag);

                // Adjust selection to include both tags and the original text
                txtAnnouncement.SelectionStart = selectionStart;
                // In that example the new selection runs from 6 for 5 + 3 + 4 = 12 characters,
                // covering both tags.
                txtAnnouncement.SelectionLength = selectionEnd + openTag.Length + tagToUse.Length;
            }
        }

        /// <summary>
        /// Replaces any selected text with the tag and leaves the caret just after it.
        /// </summary>
        private void InsertTag(string tag)
        {
            int selectionStart = txtAnnouncement.SelectionStart;
            int selectionLength = txtAnnouncement.SelectionLength;

            // If there is a selection, remove it before inserting the tag
            if (selectionLength > 0)
            {
                txtAnnouncement.Text = txtAnnouncement.Text.Remove(selectionStart, selectionLength);
            }

            // Insert the tag at the cursor position
            txtAnnouncement.Text = txtAnnouncement.Text.Insert(selectionStart, tag);

            // Move the cursor to the end of the inserted tag
            txtAnnouncement.SelectionStart = selectionStart + tag.Length;
        }


        private void InsertBreak(string value, bool isTime = false)
        {
            string tag;
            string quotedValue = "\"" + value + "\"";

            if (isTime)
            {
                // "1000ms" becomes <break time="1000ms"/>, while a caption such as "x-weak" takes
                // the strength form below.
                tag = "<break time=" + quotedValue + "/>";
            }
            else
            {
                tag = "<break strength=" + quotedValue + "/>";
            }
            InsertTag(tag);
        }

        private void btnSSMLParagraph_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddEnclosingTagToText("p");
        }

        private void btnSSMLSentence_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddEnclosingTagToText("s");
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TRVoice != null)
            {
                // The text spoken is what ReplaceParameters returns for the current text with
                // "parameter" as its second argument.
                string announcement = GarnoLor.ParameterHelper.ReplaceParameters(txtAnnouncement.Text, "parameter");
                if (TRVoice.IsAIVoice && AISpeech != null)
                {
                    AISpeech.Initialize(90, TRVoice.Name);
                    AISpeech.Speak(announcement);
                }
                else
                {
                    // Reached also when the voice is AI but AISpeech is null, so TTSSpeech must be
                    // set in that case as well.
                    TTSSpeech.Initialize(90, TRVoice.Name);
                    TTSSpeech.Speak(announcement);
                }
            }
        }

        private void breakValue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The menu caption itself (x-weak through x-strong) is the SSML strength value.
            InsertBreak(e.Item.Caption, false);
        }

        private void btnSSMLPauseMilliseconds_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void btnSSMLBreakTimeOneSecond_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InsertBreak("1000ms", true);
        }

        private void btnSSMLBreakTimeOnehalfSecond_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InsertBreak("1500ms", true);
        }

        private void btnSSMLBreakTimeTwoSecond_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InsertBreak("2000ms", true);
        }

        private void emphasis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The caption gives the level, producing <emphasis level="strong">; an explicit
            // closing tag is passed because the default would copy the attribute into it.
            string tag = "emphasis level=\"" + e.Item.Caption + "\"";
            string closingtag = "</emphasis>";

            // Add the emphasis tag.
            AddEnclosingTagToText(tag, closingtag);
        }

        /// <summary>
        /// Shows a simple header about the announcement builder at the top of this form.
        /// </summary>
        internal void ShowBuilderFormHint()
        {
            // The label sits in the bottom panel next to OK and is hidden by default.
            lblBuilderHint.Visible = true;
        }
    }
}
