/*
 * Collects the stops of a timetable without times from a multi-line memo in a modal dialog.
 * Nothing is parsed while the user types; the caller reads Destinations after OK, and each read
 * splits the current text into a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Asks for the stops of a timetable without times: one stop per line, in driving order.
    /// </summary>
    public class EmptyTimetableForm : XtraForm
    {
        /// <summary>
        /// Holds the raw text exactly as typed; it is only turned into stops by Destinations.
        /// </summary>
        private readonly MemoEdit txtDestinations = new MemoEdit();

        public EmptyTimetableForm(string caption = "Create Announcement Timetable")
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 380);

            var hint = new Label { Dock = DockStyle.Top, Height = 24, Text = "One stop per line, first stop first" };
            txtDestinations.Dock = DockStyle.Fill;
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            // With RightToLeft flow the first control added, Cancel, sits at the right edge and OK
            // lands to its left.
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK });
            // No AcceptButton is set, so Enter never closes the dialog through that property; OK
            // has to be clicked.
            CancelButton = btnCancel;

            // The Fill memo is added before hint and bottom, so it is docked last and gets only
            // the space they leave.
            Controls.Add(txtDestinations);
            Controls.Add(hint);
            Controls.Add(bottom);
        }

        public List<string> Destinations
        {
            get
            {
                // Lines are trimmed and blank ones dropped, e.g. "Leeds\r\n\r\n  York \n" gives
                // ["Leeds", "York"]; empty text gives an empty list.
                return txtDestinations.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)
                    .Select(n => n.Trim())
                    .Where(n => n.Length > 0)
                    .ToList();
            }
        }
    }
}
