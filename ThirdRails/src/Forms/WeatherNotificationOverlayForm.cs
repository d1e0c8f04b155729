using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BraneBex.Model;

namespace ThirdRails.Forms
{
    /// <summary>
    /// A small borderless notice at the top right of the screen that tells of the weather profile a
    /// weather story has just reached; it closes itself after the given time.
    /// </summary>
    public class WeatherNotificationOverlayForm : Form
    {
        private readonly Label lblNotice;
        private readonly Timer hideTimer = new Timer();

        public WeatherNotificationOverlayForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.White;
            Opacity = 0.9;
            ClientSize = new Size(320, 56);
            lblNotice = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Padding = new Padding(8) };
            Controls.Add(lblNotice);
            // The timer stops itself, so it fires once per notice. The form is hidden rather than
            // closed, so the same instance can show the next notice.
            hideTimer.Tick += (s, e) => { hideTimer.Stop(); Hide(); };
        }

        /// <summary>
        /// The notice appears without taking focus from the window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        public string NoticeText => lblNotice.Text;

        public void ShowNotification(WeatherStory story, int currentAnchorIndex, int durationMs, double? temperature)
        {
            // currentAnchorIndex must be a valid index into story.Anchors. The shown number is
            // 1-based, so index 0 of 3 reads "Weather 1/3".
            var anchor = story.Anchors[currentAnchorIndex];
            string text = string.Format(CultureInfo.InvariantCulture, "Weather {0}/{1}: {2}", currentAnchorIndex + 1, story.Anchors.Count, anchor.WeatherProfile);
            if (temperature.HasValue)
            {
                // For example, 12.34 gives ", 12.3 °C" and 12.0 gives ", 12 °C".
                text += string.Format(CultureInfo.InvariantCulture, ", {0:0.#} °C", temperature.Value);
            }
            lblNotice.Text = text;

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The notice sits 16 px in from the right and top edges of the primary screen's
            // working area.
            Location = new Point(area.Right - Width - 16, area.Top + 16);
            if (!Visible)
            {
                Show();
            }
            // The timer is restarted, so a new notice gets its full duration. The interval must be
            // positive, so 0 or a negative value becomes 1 ms.
            hideTimer.Stop();
            hideTimer.Interval = Math.Max(1, durationMs);
            hideTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hideTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
