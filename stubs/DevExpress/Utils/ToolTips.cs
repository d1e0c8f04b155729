// Stand-in for DevExpress (DevExpress.Utils tool tips): written from ThirdRails's callers, not from DevExpress's own code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public SuperToolTipItems Items { get; } = new SuperToolTipItems();

        // The plain text of the tip, for a WinForms tool tip.
        internal string Text => string.Join(Environment.NewLine, Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    public class SuperToolTipItems : List<BaseToolTipItem> { }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
    }

    public class ToolTipItem : BaseToolTipItem
    {
        /// <summary>
        /// AllowHtmlText and LeftIndent are only stored in this stub, which shows each item as
        /// plain text; DevExpress applies them when it draws the item.
        /// </summary>
        public DefaultBoolean AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>
    /// None of these images is drawn in this stub: the hint shows only the items' text joined by
    /// line breaks, while DevExpress can show item images in the tip.
    /// </summary>
    public class ToolTipItemImageOptions
    {
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public object SelectedObject { get; set; }
        public string Title { get; set; }
        public string ToolTip { get; set; }
        public Image ToolTipImage { get; set; }
        public bool Rounded { get; set; }
        public int RoundRadius { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control control) { SelectedControl = control; }
        public Control SelectedControl { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public class ToolTipControlInfo
    {
        public string Text { get; set; }
    }

    // Shows hints through a WinForms tool tip; BeforeShow may change the text, GetActiveObjectInfo gives a control's hint.
    public class ToolTipController : Component
    {
        private readonly ToolTip _tip = new ToolTip();
        private Control _shownOn;

        public ToolTipController(IContainer container) { container?.Add(this); }

        /// <summary>
        /// AllowHtmlText, Rounded, ShowBeak, ImageList and ToolTipType are only stored in this
        /// stub, which shows every hint through a plain WinForms tool tip; DevExpress uses them to
        /// format and shape its hints.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public int AutoPopDelay { get => _tip.AutoPopDelay; set => _tip.AutoPopDelay = value; }
        public int InitialDelay { get => _tip.InitialDelay; set => _tip.InitialDelay = value; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public SvgImageCollection ImageList { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void ShowHint(string text) => ShowHint(text, null, Cursor.Position);
        public void ShowHint(string text, Point location) => ShowHint(text, null, location);

        public void ShowHint(string text, string title, Point location)
        {
            var e = new ToolTipControllerShowEventArgs { ToolTip = text, Title = title };
            BeforeShow?.Invoke(this, e);
            var owner = Form.ActiveForm;
            if (owner == null || string.IsNullOrEmpty(e.ToolTip)) return;
            _shownOn = owner;
            _tip.ToolTipTitle = e.Title ?? "";
            _tip.Show(e.ToolTip, owner, owner.PointToClient(location), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }

        public void HideHint()
        {
            if (_shownOn != null && !_shownOn.IsDisposed) _tip.Hide(_shownOn);
            _shownOn = null;
        }

        // A control that names this controller shows its hint on hover.
        internal void Attach(Control control, Func<string> text, Control owner = null)
        {
            control.MouseHover += (s, e) =>
            {
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(owner ?? control) { Info = new ToolTipControlInfo { Text = text() } };
                GetActiveObjectInfo?.Invoke(this, args);
                var show = new ToolTipControllerShowEventArgs { SelectedObject = control, ToolTip = args.Info?.Text };
                BeforeShow?.Invoke(this, show);
                if (!string.IsNullOrEmpty(show.ToolTip)) { _tip.ToolTipTitle = show.Title ?? ""; _tip.SetToolTip(control, show.ToolTip); }
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
