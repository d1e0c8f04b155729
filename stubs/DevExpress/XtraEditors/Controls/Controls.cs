// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): written from ThirdRails's callers, not from DevExpress's own code.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Down, Up, Left, Right, Plus, Minus, Redo, Undo, Close, Delete, OK, Combo, SpinUp, SpinDown, SpinLeft, SpinRight, Search, Clear, Separator, DropDown, Glyph }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PaintStyles { Default, Light }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ProgressKind { Horizontal, Vertical }
    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class EditorButton
    {
        private bool _enabled = true, _visible = true;

        public EditorButton() : this(ButtonPredefines.Glyph) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            // Width, left placement, shortcut, the appearances, tag and tooltip anchor are
            // ignored, and a SuperToolTip only gives its text when toolTip is empty; DevExpress
            // applies these to the button.
            Kind = kind;
            Caption = caption;
            _enabled = enabled;
            _visible = visible;
            ToolTip = string.IsNullOrEmpty(toolTip) ? superTip?.Text : toolTip;
            Image = imageOptions?.Image;
        }

        internal event EventHandler Changed;
        internal ButtonPredefines Kind { get; }
        internal string Caption { get; }
        internal string ToolTip { get; }
        internal Image Image { get; }
        internal Repository.RepositoryItemButtonEdit Owner { get; set; }

        public int Index => Owner == null ? -1 : Owner.Buttons.IndexOf(this);
        public bool Enabled { get => _enabled; set { _enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => _visible; set { _visible = value; Changed?.Invoke(this, EventArgs.Empty); } }

        // The text a WinForms button shows for this kind.
        internal string Glyph
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Ellipsis: return "…";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "−";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "×";
                    case ButtonPredefines.Undo: return "↶";
                    case ButtonPredefines.Redo: return "↷";
                    case ButtonPredefines.OK: return "✓";
                    case ButtonPredefines.Search: return "⌕";
                    case ButtonPredefines.Down: case ButtonPredefines.Combo: case ButtonPredefines.DropDown: return "▾";
                    default: return Image == null ? "•" : "";
                }
            }
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        internal ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        internal ChangingEventArgs(object newValue) { NewValue = newValue; }
        public object NewValue { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        internal ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public class OpenLinkEventArgs : EventArgs { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        internal string Description { get; }
        internal object Value { get; }
        internal int ImageIndex { get; }
        // The images are blank placeholders, so an item without a description shows its value.
        public override string ToString() => string.IsNullOrEmpty(Description) ? Convert.ToString(Value) : Description;
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        internal object Value { get; }
        internal string Description { get; }
        public override string ToString() => Description;
    }
}
