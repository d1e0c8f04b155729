using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Hosts the timetable grabber: the user opens a train's journey on the departures page and
    /// its stops are taken over once the page has loaded them.
    /// </summary>
    public class TimetableSearchForm : XtraForm
    {
        private readonly TimetableSearchControl timetableSearchControl = new TimetableSearchControl();
        private readonly Label lblService = new Label { AutoSize = true, Padding = new Padding(0, 8, 0, 0) };
        private readonly CheckEdit chkRealtimeDrive = new CheckEdit { Text = "Realtime drive", Width = 140 };
        /// <summary>
        /// OK stays disabled until a timetable with stops has been taken over.
        /// </summary>
        private readonly SimpleButton btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };

        public TimetableSearchForm(bool showRealtimeDrive)
        {
            Text = "Europe - Timetable Search";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(900, 640);

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            foreach (var (caption, action) in new (string, Action)[]
            {
                ("Back", () => { if (timetableSearchControl.CanGoBack) timetableSearchControl.GoBack(); }),
                ("Forward", () => { if (timetableSearchControl.CanGoForward) timetableSearchControl.GoForward(); }),
                ("Home", timetableSearchControl.GoHome),
                ("Refresh", timetableSearchControl.RefreshBrowser)
            })
            {
                var button = new SimpleButton { Text = caption };
                // Each button calls its own action: the foreach variable is fresh on every pass.
                button.Click += (s, e) => action();
                top.Controls.Add(button);
            }
            top.Controls.Add(lblService);

            timetableSearchControl.Dock = DockStyle.Fill;
            timetableSearchControl.OnTimetableExtracted += (s, e) =>
            {
                var rows = timetableSearchControl.CurrentTimetable;
                // Each extraction decides again, so a later empty one disables OK.
                btnOK.Enabled = rows != null && rows.Count > 0;
                lblService.Text = btnOK.Enabled ? $"{timetableSearchControl.CurrentServiceName}: {rows.Count} stops" : "";
            };

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Hidden, the box stays unchecked and GetRealtimeDrive gives false.
            chkRealtimeDrive.Visible = showRealtimeDrive;
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK, chkRealtimeDrive });
            CancelButton = btnCancel;

            // The browser is added first so it is docked last and fills the space between the
            // bars.
            Controls.Add(timetableSearchControl);
            Controls.Add(top);
            Controls.Add(bottom);
        }

        public List<TimeTableRow> GetTimeTableRows()
        {
            // Can be null when nothing has been extracted.
            return timetableSearchControl.CurrentTimetable;
        }

        public string GetTOC()
        {
            return timetableSearchControl.GetTOC();
        }

        public string GetChosenService()
        {
            return timetableSearchControl.CurrentServiceName;
        }

        public bool GetRealtimeDrive()
        {
            return chkRealtimeDrive.Checked;
        }
    }
}
