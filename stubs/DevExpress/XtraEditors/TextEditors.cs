// Stand-in for DevExpress (DevExpress.XtraEditors text editors): written from ThirdRails's callers, not from DevExpress's own code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // The text box inside a text editor.
    public class TextBoxMaskBox : TextBox { }

    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit item) : base(item)
        {
            Size = new Size(100, 20);
            Host(CreateInner());
            Refresh(true);
        }

        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)Item;

        public override string Text { get => Inner?.Text ?? ""; set => EditValue = value; }

        public int SelectionStart
        {
            get => Inner is TextBoxBase t ? t.SelectionStart : (Inner as ComboBox)?.SelectionStart ?? 0;
            set { if (Inner is TextBoxBase t) t.SelectionStart = value; else if (Inner is ComboBox c) c.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get => Inner is TextBoxBase t ? t.SelectionLength : (Inner as ComboBox)?.SelectionLength ?? 0;
            set { if (Inner is TextBoxBase t) t.SelectionLength = value; else if (Inner is ComboBox c) c.SelectionLength = value; }
        }

        public void DeselectAll() => SelectionLength = 0;

        internal virtual Control CreateInner()
        {
            var box = new TextBoxMaskBox();
            box.TextChanged += (s, e) => { if (!Updating) SetValue(Properties.ParseValue(box.Text), true); };
            return box;
        }

        internal override void ShowValue()
        {
            if (Inner is TextBoxBase box) box.Text = Properties.GetDisplayText(Properties.FormatValue(EditValue));
        }

        internal override void ApplyProperties()
        {
            if (Inner is TextBoxBase box)
            {
                box.ReadOnly = Properties.ReadOnly;
                // A MaxLength of zero or less caps the box at 32767 characters in this stub,
                // whereas DevExpress treats zero as no limit.
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }
        internal MemoEdit(RepositoryItemMemoEdit item) : base(item) { }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)Item;

        public void ScrollToCaret() => (Inner as TextBoxBase)?.ScrollToCaret();

        internal override Control CreateInner()
        {
            var box = (TextBox)base.CreateInner();
            box.Multiline = true;
            box.AcceptsReturn = true;
            return box;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Inner is TextBox box)
            {
                box.ScrollBars = Properties.ScrollBars;
                box.WordWrap = Properties.WordWrap;
            }
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> _buttons = new List<Button>();

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        internal ButtonEdit(RepositoryItemButtonEdit item) : base(item) { }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)Item;

        // One event with the repository item's: it is raised with the editor as sender.
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }

        // The buttons the inner control does not show itself.
        internal virtual bool ShowsButton(EditorButton button) => true;

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            foreach (var b in _buttons) { Controls.Remove(b); b.Dispose(); }
            _buttons.Clear();
            foreach (var editorButton in Properties.Buttons.Where(b => b.Visible && ShowsButton(b)))
            {
                var button = new Button { Text = editorButton.Glyph, Image = editorButton.Image, Width = 22, Dock = DockStyle.Right, Enabled = editorButton.Enabled, TabStop = false, Padding = Padding.Empty, Margin = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 7f) };
                var pressed = editorButton;
                button.Click += (s, e) => Properties.RaiseButtonClick(this, pressed);
                if (!string.IsNullOrEmpty(editorButton.ToolTip)) Hints.Set(button, editorButton.ToolTip);
                _buttons.Add(button);
                Controls.Add(button);
            }
        }
    }

    public class ComboBoxEdit : ButtonEdit
    {
        private bool _itemsDirty = true;
        private int _lastIndex = -1;
        private bool _reopening;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItemComboBox item) : base(item) { }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)Item;

        public event EventHandler SelectedIndexChanged;
        // One event with the repository item's, as ButtonClick.
        public event CancelEventHandler QueryPopUp { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }

        public override string Text
        {
            get { var i = SelectedIndex; return i >= 0 ? Convert.ToString(Properties.ListItems[i]) : Properties.GetDisplayText(EditValue); }
            set
            {
                var entry = Properties.ListItems.Cast<object>().FirstOrDefault(i => Convert.ToString(i) == value);
                EditValue = entry != null ? Properties.ValueOf(entry) : value;
            }
        }

        public int SelectedIndex
        {
            get => IndexOfValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.ListItems.Count ? Properties.ValueOf(Properties.ListItems[value]) : null;
        }

        public object SelectedItem
        {
            get { var i = SelectedIndex; return i >= 0 ? Properties.ListItems[i] : null; }
            set => EditValue = value == null ? null : Properties.ValueOf(value);
        }

        private ComboBox Combo => (ComboBox)Inner;

        private int IndexOfValue(object value)
        {
            var list = Properties.ListItems;
            for (var i = 0; i < list.Count; i++)
                if (Equals(Properties.ValueOf(list[i]), value)) return i;
            return -1;
        }

        internal override bool ShowsButton(EditorButton button) => button.Kind != ButtonPredefines.Combo && button.Kind != ButtonPredefines.DropDown;

        internal override Control CreateInner()
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false };
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!Updating && combo.SelectedIndex >= 0) SetValue(Properties.ValueOf(combo.SelectedItem), true);
            };
            combo.TextChanged += (s, e) =>
            {
                if (!Updating && combo.DropDownStyle == ComboBoxStyle.DropDown && combo.SelectedIndex < 0) SetValue(combo.Text, true);
            };
            combo.DropDown += (s, e) =>
            {
                if (_reopening) return;
                var args = new CancelEventArgs();
                Properties.RaiseQueryPopUp(this, args);
                if (args.Cancel && IsHandleCreated) BeginInvoke(new Action(() => combo.DroppedDown = false));
                else if (_itemsDirty)
                {
                    // Mono sizes the list before it raises DropDown, so a list the handlers filled shows when it opens again.
                    Refresh(false);
                    _reopening = true;
                    combo.DroppedDown = false;
                    combo.DroppedDown = true;
                    _reopening = false;
                }
            };
            return combo;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Inner is ComboBox combo)) return;
            combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            // ReadOnly disables the combo box in this stub, whereas a read-only DevExpress editor
            // stays enabled and can still take focus.
            combo.Enabled = !Properties.ReadOnly;
            // The list is filled again when it is next shown, so that adding items one by one stays cheap.
            _itemsDirty = true;
            if (IsHandleCreated) BeginInvoke(new Action(() => { if (!IsDisposed) Refresh(false); }));
        }

        internal override void ShowValue()
        {
            var combo = Combo;
            if (_itemsDirty)
            {
                _itemsDirty = false;
                combo.BeginUpdate();
                combo.Items.Clear();
                foreach (var entry in Properties.ListItems) combo.Items.Add(entry);
                combo.EndUpdate();
            }
            var index = IndexOfValue(EditValue);
            combo.SelectedIndex = index;
            if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown) combo.Text = Properties.GetDisplayText(EditValue);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Refresh(false);
        }

        protected override void OnEditValueChanged()
        {
            var index = SelectedIndex;
            if (index != _lastIndex)
            {
                _lastIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnEditValueChanged();
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }
        internal SpinEdit(RepositoryItemSpinEdit item) : base(item) { EditValue = 0m; }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)Item;

        public decimal Value { get => ToDecimal(EditValue); set => EditValue = value; }

        public override object EditValue { get => base.EditValue; set => base.EditValue = value == null || value is DBNull ? value : (object)ToDecimal(value); }

        private static decimal ToDecimal(object value)
        {
            try { return value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return 0m; }
        }

        internal override bool ShowsButton(EditorButton button) => button.Kind == ButtonPredefines.Glyph || button.Kind == ButtonPredefines.Ellipsis;

        internal override Control CreateInner()
        {
            var spin = new NumericUpDown();
            spin.ValueChanged += (s, e) => { if (!Updating) SetValue(spin.Value, true); };
            return spin;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Inner is NumericUpDown spin)) return;
            // Both limits at zero mean no limit in DevExpress. This stub still clamps the value to
            // between minus and plus one billion.
            var unlimited = Properties.MinValue == 0 && Properties.MaxValue == 0;
            spin.Minimum = unlimited ? -1000000000m : Properties.MinValue;
            spin.Maximum = unlimited ? 1000000000m : Math.Max(Properties.MinValue, Properties.MaxValue);
            var mask = Properties.MaskSettings.Get("mask") ?? "";
            spin.DecimalPlaces = !Properties.IsFloatValue ? 0 : mask.Length > 1 && int.TryParse(mask.Substring(1), out var places) ? Math.Min(places, 10) : 2;
            spin.ReadOnly = Properties.ReadOnly;
            Refresh(false);
        }

        internal override void Post()
        {
            if (Inner is NumericUpDown spin && decimal.TryParse(spin.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var typed))
                SetValue(Math.Min(spin.Maximum, Math.Max(spin.Minimum, typed)), false);
        }

        internal override void ShowValue()
        {
            if (Inner is NumericUpDown spin) spin.Value = Math.Min(spin.Maximum, Math.Max(spin.Minimum, Value));
        }
    }
}
