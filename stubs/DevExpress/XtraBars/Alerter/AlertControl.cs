// Stand-in for DevExpress (DevExpress.XtraBars.Alerter): written from ThirdRails's callers, not from DevExpress's own code.
// An alert is a small window in the lower right of the screen with the texts of its HTML template; it closes after
// AutoFormDelay, from its close button, or through HtmlElementMouseClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Html;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }

    public delegate void AlertHtmlElementMouseClickEventHandler(object sender, AlertHtmlElementMouseEventArgs e);

    /// <summary>
    /// In this stub the arguments hold only the popup, and a click on any label or on the empty
    /// area raises the event, so a handler cannot tell which element was clicked, unlike
    /// DevExpress.
    /// </summary>
    public class AlertHtmlElementMouseEventArgs : EventArgs
    {
        internal AlertHtmlElementMouseEventArgs(AlertHtmlPopup popup) { HtmlPopup = popup; }
        public AlertHtmlPopup HtmlPopup { get; }
    }

    public class AlertHtmlPopup
    {
        private readonly Form _form;
        internal AlertHtmlPopup(Form form) { _form = form; }
        public void Close() => _form.Close();
    }

    public class AlertControl : Component
    {
        public AlertControl(IContainer container) { container?.Add(this); }

        public event AlertHtmlElementMouseClickEventHandler HtmlElementMouseClick;

        public HtmlTemplate HtmlTemplate { get; } = new HtmlTemplate();
        public bool AllowHtmlText { get; set; }
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormShowingEffect ShowAnimationType { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowPinButton { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;

        /// <summary>
        /// This stub builds the window only from the text of div, a, span and p elements and
        /// ignores Styles, ShowAnimationType, ShowPinButton, ShowToolTips and AllowHtmlText,
        /// whereas DevExpress renders the whole HTML and CSS template.
        /// </summary>
        public void Show(Form owner)
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, BackColor = Color.WhiteSmoke, Size = new Size(320, 110), Padding = new Padding(12) };
            var popup = new AlertHtmlPopup(form);
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (Match element in Regex.Matches(HtmlTemplate.Template ?? "", @"<(div|a|span|p)\b([^>]*)>([^<]+)<", RegexOptions.IgnoreCase))
            {
                var text = WebUtility.HtmlDecode(element.Groups[3].Value.Trim());
                if (text.Length == 0) continue;
                var title = element.Groups[2].Value.Contains("title");
                var label = element.Groups[1].Value.Equals("a", StringComparison.OrdinalIgnoreCase)
                    ? new LinkLabel { Text = text, AutoSize = true } : new Label { Text = text, AutoSize = true, MaximumSize = new Size(290, 0) };
                if (title) label.Font = new Font(label.Font, FontStyle.Bold);
                label.Click += (s, e) => HtmlElementMouseClick?.Invoke(this, new AlertHtmlElementMouseEventArgs(popup));
                layout.Controls.Add(label);
            }
            layout.Click += (s, e) => HtmlElementMouseClick?.Invoke(this, new AlertHtmlElementMouseEventArgs(popup));
            form.Controls.Add(layout);
            if (ShowCloseButton)
            {
                var close = new Button { Text = "×", Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat };
                close.FlatAppearance.BorderSize = 0;
                close.Click += (s, e) => form.Close();
                form.Controls.Add(close);
            }
            var area = Screen.FromControl(owner ?? form).WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); if (!form.IsDisposed) form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            if (owner != null && !owner.IsDisposed) form.Show(owner); else form.Show();
            timer.Start();
        }
    }
}
