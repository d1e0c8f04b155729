// Stand-in for DevExpress (DevExpress.XtraBars bars, bar manager, popup menus): written from ThirdRails's callers, not from DevExpress's own code.
// The bar manager turns each bar into a WinForms MenuStrip (main menu), StatusStrip (status bar) or ToolStrip in its
// dock control, runs the items' shortcut keys, and saves and restores the bars' layout as XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// None of these options is read in this stub: bars are plain WinForms strips without the quick
    /// customization, drag borders or multi-line wrapping that DevExpress provides.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar : ILinkOwner
    {
        private bool _visible = true;
        private BarDockStyle _dockStyle = BarDockStyle.Top;
        private (bool visible, BarDockStyle dock, int row, int col) _defaults;
        private ToolStrip _strip;

        public Bar()
        {
            Links = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinkPersistInfoCollection(Links);
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// CanDockStyle, Offset and FloatLocation are only stored here; this stub offers no
        /// dragging or floating of bars.
        /// </summary>
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public LinkPersistInfoCollection LinksPersistInfo { get; }

        public BarDockStyle DockStyle { get => _dockStyle; set { _dockStyle = value; if (_strip != null) Attach(); } }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; if (_strip != null) { _strip.Visible = value; (_strip.Parent as BarDockControl)?.Arrange(); } }
        }

        internal BarItemLinkCollection Links { get; }
        internal BarManager Manager { get; set; }

        // Back to the designer's place, visibility and links.
        public void Reset()
        {
            LinksPersistInfo.Restore();
            DockRow = _defaults.row;
            DockCol = _defaults.col;
            DockStyle = _defaults.dock;
            Visible = _defaults.visible;
        }

        internal void KeepDefaults() => _defaults = (_visible, _dockStyle, DockRow, DockCol);

        // Puts the bar's strip into the dock control of its dock style.
        internal void Attach()
        {
            var host = DockStyle == BarDockStyle.Standalone ? StandaloneBarDockControl
                : Manager?.DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == ToDock(DockStyle));
            if (_strip == null)
            {
                _strip = this == Manager?.MainMenu ? new MenuStrip() : this == Manager?.StatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                _strip.Text = Text;
                _strip.Tag = this;
                _strip.Stretch = true;
                BarViews.Fill(_strip.Items, Links, _strip is MenuStrip);
            }
            var oldHost = _strip.Parent as BarDockControl;
            if (oldHost != host)
            {
                oldHost?.Controls.Remove(_strip);
                oldHost?.Arrange();
                host?.Controls.Add(_strip);
            }
            _strip.Visible = _visible;
            host?.Arrange();
        }

        /// <summary>
        /// Any style other than Bottom, Left and Right maps to the top edge, so this stub never
        /// shows a bar floating in its own window, as DevExpress can.
        /// </summary>
        private static DockStyle ToDock(BarDockStyle style) =>
            style == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : style == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left
            : style == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right : System.Windows.Forms.DockStyle.Top;

        void ILinkOwner.LinksChanged()
        {
            if (_strip != null) BarViews.Fill(_strip.Items, Links, _strip is MenuStrip);
        }
    }

    // The strip of the form's edge where bars dock: it sizes itself to the bars it holds.
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        internal void Arrange()
        {
            var strips = Controls.OfType<ToolStrip>().OrderBy(s => (s.Tag as Bar)?.DockRow ?? 0).ThenBy(s => (s.Tag as Bar)?.DockCol ?? 0).ToList();
            var vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            // The last control docks first: the first row is sent back last.
            for (var i = strips.Count - 1; i >= 0; i--)
            {
                strips[i].Dock = vertical ? DockStyle.Left : DockStyle.Top;
                strips[i].SendToBack();
            }
            var visible = strips.Where(s => (s.Tag as Bar)?.Visible ?? true).ToList();
            if (vertical) Width = visible.Sum(s => s.PreferredSize.Width);
            else Height = visible.Sum(s => s.PreferredSize.Height);
        }

    }

    public class StandaloneBarDockControl : BarDockControl
    {
        public StandaloneBarDockControl() { Dock = DockStyle.Top; }
    }

    public class BarCollection : IEnumerable<Bar>
    {
        private readonly List<Bar> _bars = new List<Bar>();
        private readonly BarManager _manager;

        internal BarCollection(BarManager manager) { _manager = manager; }

        public void AddRange(Bar[] bars)
        {
            foreach (var bar in bars) { bar.Manager = _manager; _bars.Add(bar); }
        }

        public IEnumerator<Bar> GetEnumerator() => _bars.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BarDockControlCollection : List<BarDockControl> { }

    public class BarItemCollection : IEnumerable<BarItem>
    {
        private readonly List<BarItem> _items = new List<BarItem>();
        private readonly BarManager _manager;

        internal BarItemCollection(BarManager manager) { _manager = manager; }

        public void Add(BarItem item)
        {
            item.Manager = _manager;
            if (!_items.Contains(item)) _items.Add(item);
        }

        public void AddRange(BarItem[] items) { foreach (var item in items) Add(item); }

        public void Remove(BarItem item) => _items.Remove(item);

        public BarButtonItem CreateButton(string caption)
        {
            var item = new BarButtonItem { Caption = caption, Id = _manager.MaxItemId++ };
            Add(item);
            return item;
        }

        public BarCheckItem CreateCheckItem(string caption, bool check)
        {
            var item = new BarCheckItem { Caption = caption, Id = _manager.MaxItemId++ };
            Add(item);
            item.Checked = check;
            return item;
        }

        public IEnumerator<BarItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BarManagerOptionsLayout
    {
        /// <summary>
        /// AllowRemoveOldItems is ignored in this stub: restoring a layout never adds or removes
        /// items.
        /// </summary>
        public bool AllowRemoveOldItems { get; set; }
        public string LayoutVersion { get; set; } = "";
    }

    public class BarManager : Component, ISupportInitialize
    {
        private Control _form;
        private Form _hooked;
        private bool _built;

        public BarManager(IContainer container)
        {
            container?.Add(this);
            Bars = new BarCollection(this);
            Items = new BarItemCollection(this);
        }

        public event LayoutUpgradeEventHandler LayoutUpgrade;

        public BarCollection Bars { get; }
        public BarItemCollection Items { get; }
        public BarDockControlCollection DockControls { get; } = new BarDockControlCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarManagerOptionsLayout OptionsLayout { get; } = new BarManagerOptionsLayout();
        public Docking.DockManager DockManager { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public Control Form
        {
            get => _form;
            set
            {
                _form = value;
                if (value is Form form) HookKeys(form);
                else if (value != null) value.HandleCreated += (s, e) => { if (value.FindForm() is Form owner) HookKeys(owner); };
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Build();

        internal void Build()
        {
            if (_built) return;
            _built = true;
            foreach (var bar in Bars)
            {
                bar.KeepDefaults();
                bar.Attach();
            }
        }

        // The items' shortcut keys work anywhere in the form; plain keys and the clipboard keys stay with a text box that has the focus.
        private void HookKeys(Form form)
        {
            if (_hooked == form) return;
            _hooked = form;
            form.KeyPreview = true;
            form.KeyDown += (s, e) =>
            {
                if (e.Handled) return;
                var item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == e.KeyData && i.Enabled && i.Visibility != BarItemVisibility.Never);
                if (item == null) return;
                var plain = (e.Modifiers & (Keys.Control | Keys.Alt)) == 0 && !(e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24);
                var editing = e.Modifiers == Keys.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.X || e.KeyCode == Keys.A || e.KeyCode == Keys.Z);
                if ((plain || editing) && IsTextInput(Focused(form))) return;
                e.Handled = true;
                e.SuppressKeyPress = true;
                item.Click();
            };
        }

        private static Control Focused(ContainerControl container)
        {
            Control control = container;
            while (control is ContainerControl c && c.ActiveControl != null) control = c.ActiveControl;
            return control;
        }

        private static bool IsTextInput(Control control) => control is TextBoxBase || control is ComboBox || control is UpDownBase;

        /// <summary>
        /// The file of this stub holds only each bar's name, visibility, dock style, row and
        /// column, not the items and links a DevExpress layout stores, so the two formats cannot
        /// read each other.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            var root = new XElement("BarManagerLayout", new XAttribute("version", OptionsLayout.LayoutVersion ?? ""),
                Bars.Select(b => new XElement("Bar", new XAttribute("name", b.BarName ?? ""), new XAttribute("visible", b.Visible),
                    new XAttribute("dock", b.DockStyle), new XAttribute("row", b.DockRow), new XAttribute("col", b.DockCol))));
            root.Save(path);
        }

        // Applies a saved layout; a layout of another version raises LayoutUpgrade afterwards.
        public void RestoreLayoutFromXml(string path)
        {
            var root = XElement.Load(path);
            foreach (var element in root.Elements("Bar"))
            {
                var bar = Bars.FirstOrDefault(b => (b.BarName ?? "") == (string)element.Attribute("name"));
                if (bar == null) continue;
                if (Enum.TryParse((string)element.Attribute("dock"), out BarDockStyle dock) && dock != bar.DockStyle) bar.DockStyle = dock;
                bar.DockRow = (int?)element.Attribute("row") ?? bar.DockRow;
                bar.DockCol = (int?)element.Attribute("col") ?? bar.DockCol;
                bar.Visible = (bool?)element.Attribute("visible") ?? bar.Visible;
            }
            var previous = (string)root.Attribute("version") ?? "";
            if (previous != (OptionsLayout.LayoutVersion ?? "")) LayoutUpgrade?.Invoke(this, new LayoutUpgradeEventArgs(previous));
        }
    }

    public class PopupMenu : Component, ISupportInitialize, ILinkOwner
    {
        private ContextMenuStrip _menu;

        internal PopupMenu() : this(null) { }

        public PopupMenu(IContainer container)
        {
            container?.Add(this);
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinkPersistInfoCollection(ItemLinks);
        }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarItemLinkCollection ItemLinks { get; }
        public LinkPersistInfoCollection LinksPersistInfo { get; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public bool Visible => _menu != null && _menu.Visible;

        public void ShowPopup(Point screenPoint)
        {
            Popup?.Invoke(this, EventArgs.Empty);
            if (_menu == null)
            {
                _menu = new ContextMenuStrip();
                _menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            BarViews.Fill(_menu.Items, ItemLinks, true);
            _menu.Show(screenPoint);
        }

        public void HidePopup() => _menu?.Close();

        void ILinkOwner.LinksChanged()
        {
            if (_menu != null && _menu.Visible) BarViews.Fill(_menu.Items, ItemLinks, true);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _menu?.Dispose();
            base.Dispose(disposing);
        }
    }
}
