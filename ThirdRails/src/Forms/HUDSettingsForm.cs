/*
 * Edits three HUD settings in a modal dialog. The constructor loads the current values into the
 * controls, clamping them to each control's range, and the caller reads the New properties after
 * OK. Opacity travels as a 0 to 1 fraction outside the form but as a 10 to 100 percent value on
 * the trackbar, so it is scaled on the way in and back out.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// HUD settings: opacity, seconds before the mouse is parked (0 = never), timetable actions.
    /// </summary>
    public class HUDSettingsForm : XtraForm
    {
        private readonly TrackBar trOpacity;
        private readonly NumericUpDown spAutoHideMouse;
        private readonly CheckBox chkTimetableActions;

        public HUDSettingsForm(double opacity, int autoHideMouseSeconds, bool hudShowTimetableActions)
        {
            Text = "HUD Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(330, 160);

            trOpacity = new TrackBar { Minimum = 10, Maximum = 100, TickFrequency = 10, Left = 150, Top = 8, Width = 170 };
            // TrackBar.Value throws when set outside Minimum..Maximum, so the percent is rounded
            // and clamped first: 0.05 gives 5 and becomes 10, 1.2 gives 120 and becomes 100.
            trOpacity.Value = Math.Max(10, Math.Min(100, (int)Math.Round(opacity * 100)));
            spAutoHideMouse = new NumericUpDown { Minimum = 0, Maximum = 3600, Left = 150, Top = 60, Width = 80 };
            // Same clamp for the NumericUpDown, which also throws outside 0..3600.
            spAutoHideMouse.Value = Math.Max(0, Math.Min(3600, autoHideMouseSeconds));
            chkTimetableActions = new CheckBox { Text = "Show timetable actions", Checked = hudShowTimetableActions, Left = 10, Top = 90, Width = 250 };
            var btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 125, Width = 80 };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 240, Top = 125, Width = 80 };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Opacity", Left = 10, Top = 14, Width = 130 }, trOpacity,
                new Label { Text = "Hide mouse after (s)", Left = 10, Top = 62, Width = 130 }, spAutoHideMouse,
                chkTimetableActions, btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Scales back to a fraction, e.g. 85 gives 0.85; the lowest value it can return is 0.1.
        /// </summary>
        public double NewOpacity => trOpacity.Value / 100.0;

        /// <summary>
        /// The control holds whole seconds from 0 to 3600, so the decimal-to-int cast loses
        /// nothing.
        /// </summary>
        public int NewAutoHideMouse => (int)spAutoHideMouse.Value;

        public bool NewHudShowTimetableActions => chkTimetableActions.Checked;
    }
}
