/*
 * Lets the user edit one abbreviations file as plain text: the constructor loads its lines into a
 * memo, and Save, run by the Save button, writes back the trimmed non-empty lines. Cancel discards
 * the edits because nothing is written until Save runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Edits an abbreviations file of one culture: one "abbreviation|replacement" per line, as
    /// AbbreviationHelper reads it.
    /// </summary>
    public class AbbreviationsForm : XtraForm
    {
        private readonly string _filePath;
        private readonly MemoEdit txtAbbreviations = new MemoEdit();

        public AbbreviationsForm(string filePath)
        {
            _filePath = filePath;
            Text = "Abbreviations - " + Path.GetFileName(filePath);
            Width = 480;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;

            var hint = new Label { Dock = DockStyle.Top, Height = 24, Text = "One per line: abbreviation|replacement (e.g. St|Street)" };
            txtAbbreviations.Dock = DockStyle.Fill;
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnSave = new SimpleButton { Text = "Save", DialogResult = DialogResult.OK };
            btnSave.Click += (s, e) => Save();
            bottom.Controls.AddRange(new Control[] { btnCancel, btnSave });
            CancelButton = btnCancel;

            // The Fill memo is added first, so it is docked last and takes only the space left by
            // the Top hint and the Bottom button bar.
            Controls.Add(txtAbbreviations);
            Controls.Add(hint);
            Controls.Add(bottom);

            var lines = new List<string>();
            // A file that does not exist yet opens as an empty memo, and the first Save writes to
            // that same path.
            if (File.Exists(filePath))
                FileHelper.LoadFromFile(filePath, lines);
            txtAbbreviations.Text = string.Join(Environment.NewLine, lines);
        }

        private void Save()
        {
            // Splitting on "\r\n" as well as "\n" handles either line ending; with the trim and
            // the length filter, "  St|Street \r\n\r\nRd|Road" becomes the two lines "St|Street"
            // and "Rd|Road".
            var lines = txtAbbreviations.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)
                .Select(l => l.Trim())
                .Where(l => l.Length > 0)
                .ToList();
            FileHelper.SaveToFile(_filePath, lines);
        }
    }
}
