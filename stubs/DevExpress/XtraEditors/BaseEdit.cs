// Stand-in for DevExpress (DevExpress.XtraEditors editors): written from ThirdRails's callers, not from DevExpress's own code.
// Each editor is a Control that hosts a WinForms control, keeps its EditValue and raises the change events,
// also when the value is set from code.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // One WinForms tool tip for the editors' ToolTip and SuperTip texts.
    internal static class Hints
    {
        private static readonly ToolTip Tip = new ToolTip();

        internal static void Set(Control control, string text)
        {
            Tip.SetToolTip(control, text ?? "");
            foreach (Control child in control.Controls) Set(child, text);
        }
    }

    public class BaseEdit : Control, ISupportInitialize
    {
        private object _editValue;
        private string _toolTip;
        private SuperToolTip _superTip;
        internal readonly RepositoryItem Item;
        internal Control Inner;
        // Set while the value is shown in the inner control, so that the inner control's events are not taken as input.
        internal bool Updating;

        internal BaseEdit(RepositoryItem item)
        {
            Item = item;
            item.Changed += (s, e) => ApplyProperties();
            item.Appearance.Bind(this);
        }

        public event EventHandler EditValueChanged;

        public XtraBars.BarManager MenuManager { get; set; }
        public UserLookAndFeel LookAndFeel => Item.LookAndFeel;
        public string ErrorText { get; set; }
        public string ToolTip { get => _toolTip; set { _toolTip = value; Hints.Set(this, value); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; Hints.Set(this, value?.Text); } }

        public virtual object EditValue { get => _editValue; set => SetValue(value, false); }

        public override string Text { get => Item?.GetDisplayText(EditValue) ?? ""; set => EditValue = value; }

        // Takes a new value (from code, or typed when fromInner) with EditValueChanging and EditValueChanged.
        internal void SetValue(object value, bool fromInner)
        {
            if (Equals(_editValue, value)) return;
            var changing = new ChangingEventArgs(value);
            Item.RaiseEditValueChanging(this, changing);
            if (changing.Cancel) { ShowValueSafe(); return; }
            _editValue = changing.NewValue;
            if (!fromInner) ShowValueSafe();
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Item.RaiseEditValueChanged(this);
            OnTextChanged(EventArgs.Empty);
        }

        private void ShowValueSafe()
        {
            Updating = true;
            try { ShowValue(); }
            finally { Updating = false; }
        }

        // Shows EditValue in the inner control.
        internal virtual void ShowValue() { }

        // Applies the repository item's settings to the inner control.
        internal virtual void ApplyProperties() { }

        internal void Refresh(bool apply)
        {
            if (apply) ApplyProperties();
            ShowValueSafe();
        }

        // Takes text still being typed into EditValue.
        internal virtual void Post() { }

        public bool DoValidate()
        {
            Post();
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        internal void Host(Control inner)
        {
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner?.Focus();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
