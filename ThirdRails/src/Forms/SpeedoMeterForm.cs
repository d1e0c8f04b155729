/*
 * Displays the speed on a half-circle dial or as large digits, plus the elevation, distance, AFB
 * speed and an AWS button, in a small top-most window. The owner pushes values through SetSpeed
 * and SetDistance; each SetSpeed stores the values and repaints the gauge. The paint handler draws
 * from the stored speed and range, and a click on the gauge toggles the display mode. Clicks on
 * AWS, and on Remote in HUD mode, are forwarded to the owner as events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Usercontrols;

namespace ThirdRails.Forms
{
    /// <summary>
    /// The speedometer: a dial (or digits; a click on the gauge switches) between the given minimum and
    /// maximum, the gradient, the distance, the AFB speed and the AWS state. A click on AWS asks for the
    /// AWS reset; in HUD mode "Remote" offers the speedometer to a phone.
    /// </summary>
    public class SpeedoMeterForm : XtraForm
    {
        /// <summary>
        /// Raised when the AWS button is clicked; the form itself does not change the AWS state.
        /// </summary>
        public event EventHandler OnTryResetAWS;
        public event EventHandler OnRemoteSpeedometer;

        private readonly PictureBox pnlGauge;
        private readonly ElevationControl elevationControl;
        private readonly Label lblDistance;
        private readonly Label lblAfb;
        private readonly Button btnAWS;
        /// <summary>
        /// The gauge range defaults to 0 to 140. SetSpeed changes either end only when that
        /// argument is given, so a later call may pass speed alone.
        /// </summary>
        private int _speed;
        private int _minValue;
        private int _maxValue = 140;

        public SpeedoMeterForm(bool hudMode = false)
        {
            Name = "SpeedoMeterForm";
            Text = "Speedometer";
            TopMost = true;
            BackColor = Color.FromArgb(40, 40, 40);
            ForeColor = Color.White;
            ClientSize = new Size(280, 180);
            // In HUD mode the window becomes a resizable tool window, and the dial scales with it
            // in pnlGauge_Paint.
            if (hudMode)
                FormBorderStyle = FormBorderStyle.SizableToolWindow;

            pnlGauge = new PictureBox { Dock = DockStyle.Fill };
            pnlGauge.Paint += pnlGauge_Paint;
            pnlGauge.Click += (s, e) =>
            {
                // Toggles between the two display modes and repaints at once.
                MeterType = MeterType == SpeedoMeterType.Circular ? SpeedoMeterType.Digital : SpeedoMeterType.Circular;
                pnlGauge.Invalidate();
            };
            var pnlBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 26, WrapContents = false };
            elevationControl = new ElevationControl();
            lblDistance = new Label { AutoSize = true, Margin = new Padding(3, 5, 3, 0) };
            lblAfb = new Label { AutoSize = true, Margin = new Padding(3, 5, 3, 0) };
            btnAWS = new Button { Text = "AWS", Width = 45, Height = 20, Visible = false, FlatStyle = FlatStyle.Flat };
            btnAWS.Click += (s, e) => OnTryResetAWS?.Invoke(this, EventArgs.Empty);
            pnlBottom.Controls.AddRange(new Control[] { elevationControl, lblDistance, lblAfb, btnAWS });
            // The Remote button exists only in HUD mode, so OnRemoteSpeedometer is never raised
            // otherwise.
            if (hudMode)
            {
                var btnRemote = new Button { Text = "Remote", Width = 55, Height = 20, FlatStyle = FlatStyle.Flat };
                btnRemote.Click += (s, e) => OnRemoteSpeedometer?.Invoke(this, EventArgs.Empty);
                pnlBottom.Controls.Add(btnRemote);
            }
            // pnlGauge is added before pnlBottom, so the bottom strip docks first and the gauge
            // fills the space above it.
            Controls.Add(pnlGauge);
            Controls.Add(pnlBottom);
        }

        public SpeedoMeterType MeterType { get; set; } = SpeedoMeterType.Circular;

        public void SetDistance(string miles, string km)
        {
            lblDistance.Text = $"{miles} mi / {km} km";
        }

        /// <summary>
        /// Null minValue or maxValue keeps the previous bound, while a null afbSpeed clears the AFB
        /// label. The two AWS flags are read fresh on every call.
        /// </summary>
        public void SetSpeed(int speed, float elevation, int? minValue = null, int? maxValue = null, int? afbSpeed = null, bool isAWSAlarmActive = false, bool isAWSAlarmWarning = false)
        {
            _speed = speed;
            if (minValue != null) _minValue = minValue.Value;
            if (maxValue != null) _maxValue = maxValue.Value;
            elevationControl.Elevation = elevation;
            lblAfb.Text = afbSpeed != null ? $"AFB {afbSpeed}" : string.Empty;
            // The sunflower shows while AWS is active; a warning waits for the reset.
            btnAWS.Visible = isAWSAlarmActive || isAWSAlarmWarning;
            // Red marks a warning and yellow marks an alarm that is only active; the colour is set
            // even while the button is hidden.
            btnAWS.BackColor = isAWSAlarmWarning ? Color.Red : Color.Yellow;
            btnAWS.ForeColor = Color.Black;
            pnlGauge.Invalidate();
        }

        private void pnlGauge_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            var area = pnlGauge.ClientRectangle;
            // Digits use a 36-point font; the dial's centre label uses 20 point.
            using (var font = new Font(Font.FontFamily, MeterType == SpeedoMeterType.Digital ? 36 : 20, FontStyle.Bold))
            using (var brush = new SolidBrush(ForeColor))
            {
                var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                if (MeterType == SpeedoMeterType.Digital)
                {
                    g.DrawString(_speed.ToString(), font, brush, area, format);
                    return;
                }
                // The dial must fit the width and, since only its upper half is drawn, a height of
                // about twice the panel's. For a 280 × 154 panel, min(280, 154 × 2 − 20 = 288) −
                // 20 gives 260: a 260-pixel circle whose visible half is 130 pixels tall, starting
                // 10 pixels down. The result never drops below 10.
                int size = Math.Max(10, Math.Min(area.Width, area.Height * 2 - 20) - 20);
                var dial = new Rectangle(area.Left + (area.Width - size) / 2, area.Top + 10, size, size);
                using (var pen = new Pen(Color.Gray, 4))
                    g.DrawArc(pen, dial, 180, 180);
                // The needle runs over the upper half circle from the minimum (left) to the maximum (right).
                double range = Math.Max(1, _maxValue - _minValue);
                // part is the clamped fraction of the range, from 0 to 1. With min 0, max 140 and
                // speed 70, part is 0.5; speeds below the minimum or above the maximum pin the
                // needle at the ends.
                double part = Math.Max(0, Math.Min(1, (_speed - _minValue) / range));
                // The angle runs from π to 2π. On the screen, where y points down, this sweeps
                // left, up and then right. For part 0.5, the angle is 1.5π, with cos 0 and sin −1,
                // so the needle points straight up.
                double angle = Math.PI * (1 + part);
                var centre = new PointF(dial.Left + size / 2f, dial.Top + size / 2f);
                using (var pen = new Pen(Color.OrangeRed, 3))
                    g.DrawLine(pen, centre, new PointF(centre.X + (float)(Math.Cos(angle) * size / 2 * 0.9), centre.Y + (float)(Math.Sin(angle) * size / 2 * 0.9)));
                // The number is drawn in a 30-pixel band ending 5 pixels above the centre, in the
                // dial's empty middle.
                g.DrawString(_speed.ToString(), font, brush, new RectangleF(dial.Left, centre.Y - 35, size, 30), format);
            }
        }
    }
}
