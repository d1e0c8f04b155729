// Stand-in for DevExpress (DevExpress.Utils appearances): written from ThirdRails's callers, not from DevExpress's own code.
// Colours and fonts are stored; controls of the stand-in apply the ones they can show.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty, _foreColor = Color.Empty;
        private Font _font;

        internal event EventHandler Changed;

        public Color BackColor { get => _backColor; set { _backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get; set; }
        /// <summary>
        /// In this stub, setting BorderColor neither turns on Options.UseBorderColor nor raises
        /// Changed. In DevExpress, setting an appearance property turns on its matching Use option.
        /// </summary>
        public Color BorderColor { get; set; }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get => _font; set { _font = value; Options.UseFont = true; OnChanged(); } }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            var format = new StringFormat { Alignment = ToAlignment(TextOptions.HAlignment), LineAlignment = ToAlignment(TextOptions.VAlignment), Trimming = StringTrimming.EllipsisCharacter };
            using (var brush = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
                cache.Graphics.DrawString(text, Font ?? SystemFonts.DefaultFont, brush, bounds, format);
        }

        private static StringAlignment ToAlignment(HorzAlignment a) => a == HorzAlignment.Center ? StringAlignment.Center : a == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
        private static StringAlignment ToAlignment(VertAlignment a) => a == VertAlignment.Top ? StringAlignment.Near : a == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        // Shows the stored colours and font on a control.
        internal void Bind(System.Windows.Forms.Control control)
        {
            EventHandler apply = (s, e) =>
            {
                // A control that takes no transparent background keeps its own.
                if (!_backColor.IsEmpty) try { control.BackColor = _backColor; } catch (ArgumentException) { }
                if (!_foreColor.IsEmpty) control.ForeColor = _foreColor;
                if (_font != null) control.Font = _font;
            };
            Changed += apply;
            apply(this, EventArgs.Empty);
        }
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
    }
}
