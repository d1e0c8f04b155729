// Stand-in for DevExpress (DevExpress.XtraEditors controls): written from ThirdRails's callers, not from DevExpress's own code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum SvgImageSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class LabelControlImageOptions
    {
        public ContentAlignment Alignment { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class ButtonImageOptions
    {
        private Image _image;
        internal event EventHandler Changed;

        public Image Image { get => _image; set { _image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public SvgImage SvgImage { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
        public Size SvgImageSize { get; set; }
    }

    internal static class Borders
    {
        internal static BorderStyle ToWinForms(BorderStyles style) => style == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
    }

    public class LabelControl : Label
    {
        private string _text = "";
        private bool _allowHtml;
        private LabelAutoSizeMode _autoSizeMode;
        private string _toolTip;
        private SuperToolTip _superTip;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Bind(this);
            Appearance.Changed += (s, e) => ApplyAlignment();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// ImageOptions, ImageAlignToText and the BorderStyle below are only stored, so the label
        /// shows no image and no border of its own, whereas a DevExpress LabelControl draws both.
        /// </summary>
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public bool AllowHtmlString { get => _allowHtml; set { _allowHtml = value; base.Text = Shown(_text); } }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set { _autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; ApplyAlignment(); }
        }

        // HTML-like tags are dropped where the label allows them: WinForms shows plain text.
        public override string Text { get => _text; set { _text = value ?? ""; base.Text = Shown(_text); } }

        public string ToolTip { get => _toolTip; set { _toolTip = value; Hints.Set(this, value); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; Hints.Set(this, value?.Text); } }

        private string Shown(string text) => _allowHtml ? Regex.Replace(text, "<[^>]+>", "") : text;

        private void ApplyAlignment()
        {
            var h = Appearance.TextOptions.HAlignment;
            var v = Appearance.TextOptions.VAlignment;
            var row = v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : 0;
            var col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            TextAlign = (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.RoyalBlue;
            Cursor = Cursors.Hand;
        }
    }

    public class SimpleButton : Button
    {
        private string _toolTip;
        private SuperToolTip _superTip;

        public SimpleButton()
        {
            Appearance.Bind(this);
            // Only ImageOptions.Image reaches the button; an SvgImage, its size and its
            // colourization are ignored, so a button given only an SVG shows no image here, unlike
            // DevExpress, which renders the SVG.
            ImageOptions.Changed += (s, e) => Image = ImageOptions.Image;
        }

        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set { SetStyle(ControlStyles.Selectable, value); TabStop = value; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ButtonImageOptions ImageOptions { get; } = new ButtonImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// ButtonStyle, PaintStyle and ShowFocusRectangle are stored but change nothing, whereas
        /// DevExpress draws the button by them.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public PaintStyles PaintStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public string ToolTip { get => _toolTip; set { _toolTip = value; Hints.Set(this, value); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; Hints.Set(this, value?.Text); } }

        // Mono's Button gives its form the DialogResult before raising Click, and Mono closes a modal form at once. As on
        // .NET, the form holds the result unannounced while the Click handlers run (they may change it), then closes with it.
        protected override void OnClick(EventArgs e)
        {
            var result = DialogResult;
            var form = result == DialogResult.None ? null : FindForm();
            if (form == null) { base.OnClick(e); return; }
            DialogResult = DialogResult.None;
            typeof(Form).GetField("dialog_result", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, result);
            try { base.OnClick(e); }
            finally { DialogResult = result; }
            form.DialogResult = form.DialogResult;
        }
    }

    public class CheckButton : SimpleButton
    {
        private bool _checked;

        public event EventHandler CheckedChanged;

        public int GroupIndex { get; set; } = -1;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                UseVisualStyleBackColor = !value;
                // A checked button is shown by a darker system back colour, where DevExpress draws
                // the skin's pressed state.
                BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                if (value && GroupIndex >= 0 && Parent != null)
                    foreach (var other in Parent.Controls.OfType<CheckButton>().Where(b => b != this && b.GroupIndex == GroupIndex)) other.Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = GroupIndex >= 0 || !Checked;
            base.OnClick(e);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public PanelControl()
        {
            Appearance.Bind(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; base.BorderStyle = Borders.ToWinForms(value); } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // A panel with its caption on top.
    public class GroupControl : PanelControl
    {
        public GroupControl() { SetStyle(ControlStyles.ResizeRedraw, true); }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        private int CaptionHeight => Font.Height + 6;

        public override Rectangle DisplayRectangle
        {
            get { var r = base.DisplayRectangle; return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The caption is a plain filled strip with the text, where DevExpress draws a skinned
            // group caption.
            var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, ClientSize.Width - 8, CaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SeparatorControl : Control, ISupportInitialize
    {
        private Color _lineColor = SystemColors.ControlDark;
        private Orientation _orientation = Orientation.Horizontal;

        public SeparatorControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Size = new Size(100, 19);
        }

        public bool AutoSizeMode { get; set; }
        public Color LineColor { get => _lineColor; set { _lineColor = value; Invalidate(); } }
        public Orientation LineOrientation { get => _orientation; set { _orientation = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            using (var pen = new Pen(LineColor))
            {
                if (LineOrientation == Orientation.Horizontal) e.Graphics.DrawLine(pen, r.Left + Padding.Left, r.Height / 2, r.Right - Padding.Right, r.Height / 2);
                else e.Graphics.DrawLine(pen, r.Width / 2, r.Top + Padding.Top, r.Width / 2, r.Bottom - Padding.Bottom);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SplitterControl : Splitter { }

    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public delegate void SplitMovingEventHandler(object sender, SplitMovingEventArgs e);

    public class SplitMovingEventArgs : CancelEventArgs { }

    // Two panels side by side (Horizontal) or one over the other, on a WinForms SplitContainer.
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private SplitPanelVisibility _visibility;
        private SplitFixedPanel _fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            base.SplitterMoving += (s, e) =>
            {
                var args = new SplitMovingEventArgs();
                SplitterMoving?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            base.SplitterMoved += (s, e) => SplitterMoved?.Invoke(this, EventArgs.Empty);
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }

        public new event SplitMovingEventHandler SplitterMoving;
        public new event EventHandler SplitterMoved;

        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }

        public int SplitterPosition
        {
            get => FixedPanel == SplitFixedPanel.Panel2 ? (Horizontal ? Width : Height) - SplitterDistance - SplitterWidth : SplitterDistance;
            set
            {
                var distance = FixedPanel == SplitFixedPanel.Panel2 ? (Horizontal ? Width : Height) - value - SplitterWidth : value;
                try { SplitterDistance = Math.Max(0, distance); }
                catch (ArgumentException) { }
                catch (InvalidOperationException) { }
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get => _fixedPanel;
            set { _fixedPanel = value; base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : System.Windows.Forms.FixedPanel.None; }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SvgImageBoxItemAppearance
    {
        public SvgImageBoxAppearance Normal { get; } = new SvgImageBoxAppearance();
        public SvgImageBoxAppearance Hovered { get; } = new SvgImageBoxAppearance();
        public SvgImageBoxAppearance Disabled { get; } = new SvgImageBoxAppearance();
    }

    public class SvgImageBoxAppearance
    {
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
    }

    // An image box used as an icon button. The SVG art is a blank placeholder, so the box shows its fill colour and text.
    public class SvgImageBox : Control, ISupportInitialize
    {
        private bool _hovered;
        private string _toolTip;
        private SuperToolTip _superTip;
        private ToolTipController _controller;

        public SvgImageBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public SvgImage SvgImage { get; set; }
        public SvgImageSizeMode SizeMode { get; set; }
        public SvgImageBoxItemAppearance ItemAppearance { get; } = new SvgImageBoxItemAppearance();
        public string ToolTip { get => _toolTip; set { _toolTip = value; if (_controller == null) Hints.Set(this, value); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; if (_controller == null) Hints.Set(this, value?.Text); } }

        public ToolTipController ToolTipController
        {
            get => _controller;
            set { _controller = value; value?.Attach(this, () => ToolTip ?? SuperTip?.Text); }
        }

        protected override void OnMouseEnter(EventArgs e) { _hovered = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _hovered = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var look = !Enabled ? ItemAppearance.Disabled : _hovered ? ItemAppearance.Hovered : ItemAppearance.Normal;
            var fill = look.FillColor.IsEmpty ? ItemAppearance.Normal.FillColor : look.FillColor;
            var r = ClientRectangle;
            r.Inflate(-2, -2);
            if (!fill.IsEmpty) using (var brush = new SolidBrush(fill)) e.Graphics.FillEllipse(brush, r);
            if (!look.BorderColor.IsEmpty) using (var pen = new Pen(look.BorderColor)) e.Graphics.DrawEllipse(pen, r);
            if (!string.IsNullOrEmpty(Text)) TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class FormatConditionRuleDataBar
    {
        public string PredefinedName { get; set; }
    }

    public class FormatConditionRule3ColorScale
    {
        public string PredefinedName { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonType type) { Button = new NavigatorButton(type); }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }

    public class NavigatorButton
    {
        internal NavigatorButton(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
    }
}
