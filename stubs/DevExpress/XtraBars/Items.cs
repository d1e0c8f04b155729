// Stand-in for DevExpress (DevExpress.XtraBars items and links): written from ThirdRails's callers, not from DevExpress's own code.
// A bar item is a command; each link of it in a bar, menu or popup menu shows as a WinForms ToolStripItem (its view).
// Changes of Caption, Enabled, Visibility, Checked and the image show on every view; a click raises ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Link collections report changes to their owner (a sub item, ribbon or toolbar) through
    /// ILinkOwner.LinksChanged. The owner then rebuilds its strip with BarViews.Fill, which
    /// disposes the old views and creates new ones. Each item keeps its live views in Views, so
    /// setters like Caption or Enabled can restyle every view at once. Look and layout come from
    /// WinForms tool strips, not from DevExpress skins or bar painting.
    /// </summary>
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link, MouseButtons button = MouseButtons.Left) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
    }

    public class BarItemImageOptions
    {
        private Image _image;
        internal event EventHandler Changed;

        public Image Image { get => _image; set { _image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// LargeImage, SvgImage, CheckedSvgImage and SvgImageSize are only stored, since views show
        /// Image alone; DevExpress draws the SVG and large images as well.
        /// </summary>
        public Image LargeImage { get; set; }
        public SvgImage SvgImage { get; set; }
        public SvgImage CheckedSvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarItem : Component
    {
        private string _caption = "";
        private bool _enabled = true;
        private BarItemVisibility _visibility;
        private string _hint;
        private SuperToolTip _superTip;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        // The links that show this item.
        internal readonly BarItemLinkCollection OwnLinks = new BarItemLinkCollection(null);

        public BarItem() { ImageOptions.Changed += (s, e) => UpdateViews(); }

        public event ItemClickEventHandler ItemClick;

        public string Caption { get => _caption; set { _caption = value ?? ""; UpdateViews(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get => _visibility; set { _visibility = value; UpdateViews(); } }
        public string Hint { get => _hint; set { _hint = value; UpdateViews(); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; UpdateViews(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        /// <summary>
        /// PaintStyle and RibbonStyle are only stored, and ApplyTo picks the display style itself;
        /// DevExpress uses them to choose caption, glyph and size.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public BarItemAppearances ItemInMenuAppearance { get; } = new BarItemAppearances();

        internal BarManager Manager { get; set; }

        internal virtual BarItemLink CreateLink() => new BarItemLink(this);

        // A new view of a link: a menu item inside menus, a tool strip item in bars.
        internal ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var view = CreateViewCore(link, inMenu);
            view.Tag = link;
            Views.Add(view);
            view.Disposed += (s, e) => Views.Remove(view);
            ApplyTo(view);
            return view;
        }

        internal virtual ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => OnClick(link);
            return view;
        }

        internal virtual void ApplyTo(ToolStripItem view)
        {
            var link = view.Tag as BarItemLink;
            // A hosted editor's text is its value, not the caption.
            if (!(view is ToolStripControlHost)) view.Text = Caption;
            view.Enabled = Enabled;
            // OnlyInCustomizing counts as shown here, while DevExpress hides such items outside
            // customization mode.
            view.Available = Visibility != BarItemVisibility.Never && (link == null || link.Visible);
            view.ToolTipText = !string.IsNullOrEmpty(Hint) ? Hint : SuperTip?.Text ?? "";
            view.Image = ImageOptions.Image;
            if (Alignment == BarItemLinkAlignment.Right) view.Alignment = ToolStripItemAlignment.Right;
            // The art is blank placeholders, so a captioned item always shows its caption.
            if (!(view is ToolStripMenuItem) && !(view is ToolStripControlHost))
                view.DisplayStyle = view.Image == null ? ToolStripItemDisplayStyle.Text
                    : string.IsNullOrEmpty(Caption) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            if (view is ToolStripMenuItem menuItem && ItemShortcut != null)
                menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(ItemShortcut.Key);
        }

        internal void UpdateViews()
        {
            foreach (var view in Views.ToList()) ApplyTo(view);
        }

        internal virtual void OnClick(BarItemLink link) => RaiseItemClick(link);

        internal void RaiseItemClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));

        // A click from code or from the item's shortcut.
        internal void Click() { if (Enabled) OnClick(OwnLinks.FirstOrDefault()); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var view in Views.ToList()) view.Dispose();
            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem
    {
        private bool _down;

        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get => _down; set { _down = value; UpdateViews(); } }

        public void PerformClick() => Click();

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
            base.OnClick(link);
        }

        internal override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            if (view is ToolStripButton button) button.Checked = Down;
            else if (view is ToolStripMenuItem menuItem) menuItem.Checked = Down;
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool _checked;

        public event ItemClickEventHandler CheckedChanged;

        public int GroupIndex { get; set; }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (var other in Manager.Items.OfType<BarCheckItem>().Where(i => i != this && i.GroupIndex == GroupIndex)) other.Checked = false;
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, OwnLinks.FirstOrDefault()));
            }
        }

        public bool BindableChecked { get => Checked; set => Checked = value; }

        internal override void OnClick(BarItemLink link)
        {
            Checked = GroupIndex != 0 || !Checked;
            base.OnClick(link);
        }

        internal override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            if (view is ToolStripButton button) button.Checked = Checked;
            else if (view is ToolStripMenuItem menuItem) menuItem.Checked = Checked;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            var view = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripLabel();
            view.Click += (s, e) => OnClick(link);
            return view;
        }
    }

    public class BarSubItem : BarItem, ILinkOwner
    {
        public BarSubItem()
        {
            Links = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinkPersistInfoCollection(Links);
        }

        public event EventHandler Popup;

        // The links inside the sub menu.
        public BarItemLinkCollection Links { get; }
        public LinkPersistInfoCollection LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem item) => Links.Add(item);
        public void ClearLinks() => Links.Clear();
        public void RemoveLink(BarItemLink link) => Links.Remove(link);

        // Back to the links the designer gave.
        public void Reset() => LinksPersistInfo.Restore();

        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            var view = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            view.DropDownOpening += (s, e) =>
            {
                Popup?.Invoke(this, EventArgs.Empty);
                RaiseItemClick(link);
            };
            BarViews.Fill(view.DropDownItems, Links, true);
            return view;
        }

        void ILinkOwner.LinksChanged()
        {
            foreach (var view in Views.OfType<ToolStripDropDownItem>().ToList()) BarViews.Fill(view.DropDownItems, Links, true);
        }

        // The links shown in an open sub menu of this item.
        internal List<BarItemLink> VisibleLinks() =>
            Views.OfType<ToolStripDropDownItem>().Any(v => v.DropDown.Visible) ? Links.Where(l => l.Visible && l.Item.Visibility != BarItemVisibility.Never).ToList() : new List<BarItemLink>();
    }

    // The skins menu: a few skin names that set the default look and feel.
    public class SkinBarSubItem : BarSubItem
    {
        /// <summary>
        /// A fixed list of six names, while DevExpress fills this menu with the skins available to
        /// the application.
        /// </summary>
        private static readonly string[] SkinNames = { "WXI", "WXI Compact", "Basic", "The Bezier", "Office 2019 Colorful", "Office 2019 Black" };

        public SkinBarSubItem()
        {
            foreach (var name in SkinNames)
            {
                var item = new BarCheckItem { Caption = name, GroupIndex = 1, Checked = name == LookAndFeel.UserLookAndFeel.Default.ActiveSkinName };
                item.ItemClick += (s, e) => LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(name);
                // The items check the active skin only, whoever sets it.
                LookAndFeel.UserLookAndFeel.Default.StyleChanged += (s, e) => item.Checked = name == LookAndFeel.UserLookAndFeel.Default.ActiveSkinName;
                Links.Add(item);
            }
        }

        public List<BarItemLink> GetVisibleLinks() => VisibleLinks();
    }

    /// <summary>
    /// Empty, so it shows as a plain button with no drop-down, while DevExpress drops down the
    /// palettes of the active skin.
    /// </summary>
    public class SkinPaletteDropDownButtonItem : BarButtonItem { }

    /// <summary>
    /// Empty, so it shows as a plain item, while DevExpress shows a gallery of skins.
    /// </summary>
    public class SkinRibbonGalleryBarItem : BarItem { }

    // Hosts the editor of its repository item in each link; EditValue is shared by all its editors.
    public class BarEditItem : BarItem
    {
        private object _editValue;
        private int _editWidth = 100;

        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler ShownEditor;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get => _editWidth; set { _editWidth = value; UpdateViews(); } }
        public BarItemLinkCollection Links => OwnLinks;

        public object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                foreach (var host in Views.OfType<ToolStripControlHost>()) ((BaseEdit)host.Control).EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override BarItemLink CreateLink() => new BarEditItemLink(this);

        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            var editor = (Edit ?? new RepositoryItemTextEdit()).CreateEditor();
            editor.EditValue = EditValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            editor.Enter += (s, e) => ShownEditor?.Invoke(this, new ItemClickEventArgs(this, link));
            ((BarEditItemLink)link).ActiveEditor = editor;
            return new ToolStripControlHost(editor) { AutoSize = false };
        }

        internal override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            view.Width = EditWidth;
            view.Height = Math.Max(view.Height, 22);
        }
    }

    public class BarItemLink
    {
        private bool _visible = true;

        internal BarItemLink(BarItem item) { Item = item; }

        private bool _beginGroup;

        public BarItem Item { get; }
        public bool BeginGroup { get => _beginGroup; set { if (_beginGroup == value) return; _beginGroup = value; Owner?.Changed(); } }

        // The links collection this link is in.
        internal BarItemLinkCollection Owner { get; set; }

        internal bool Visible { get => _visible; set { _visible = value; Item.UpdateViews(); } }
        internal int Width { get; set; }
    }

    public class BarEditItemLink : BarItemLink
    {
        internal BarEditItemLink(BarEditItem item) : base(item) { }

        // The editor shown by this link.
        public BaseEdit ActiveEditor { get; internal set; }

        // Takes the text still being typed into the item's value.
        public void PostEditor()
        {
            if (ActiveEditor == null) return;
            ActiveEditor.Post();
            ((BarEditItem)Item).EditValue = ActiveEditor.EditValue;
        }
    }

    internal interface ILinkOwner
    {
        void LinksChanged();
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> _links = new List<BarItemLink>();
        private readonly ILinkOwner _owner;

        internal BarItemLinkCollection(ILinkOwner owner) { _owner = owner; }

        public int Count => _links.Count;
        public BarItemLink this[int index] => _links[index];

        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = item.CreateLink();
            link.BeginGroup = beginGroup;
            Insert(_links.Count, link);
            return link;
        }

        public void Insert(int index, BarItem item) => Insert(index, item.CreateLink());

        public int IndexOf(BarItemLink link) => _links.IndexOf(link);

        public void Remove(BarItemLink link)
        {
            if (!_links.Remove(link)) return;
            if (_owner != null) link.Item.OwnLinks._links.Remove(link);
            _owner?.LinksChanged();
        }

        internal void Clear()
        {
            foreach (var link in _links) link.Item.OwnLinks._links.Remove(link);
            _links.Clear();
            _owner?.LinksChanged();
        }

        internal void Changed() => _owner?.LinksChanged();

        internal void Insert(int index, BarItemLink link)
        {
            if (_owner != null) link.Owner = this;
            _links.Insert(index, link);
            link.Item.OwnLinks._links.Add(link);
            _owner?.LinksChanged();
        }

        public IEnumerator<BarItemLink> GetEnumerator() => _links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }

        /// <summary>
        /// userDefines, caption and mostRecentlyUsed are dropped, so a link never shows a caption
        /// of its own; DevExpress shows that caption when userDefines includes Caption.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(item, beginGroup)
        {
            Visible = visible;
            Width = width;
        }

        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
        internal bool Visible { get; } = true;
        internal int Width { get; }
    }

    // The designer's links of a bar, sub item or popup menu: they become its links, and Reset brings them back.
    public class LinkPersistInfoCollection
    {
        private readonly List<LinkPersistInfo> _infos = new List<LinkPersistInfo>();
        private readonly BarItemLinkCollection _links;

        internal LinkPersistInfoCollection(BarItemLinkCollection links) { _links = links; }

        public void AddRange(LinkPersistInfo[] infos)
        {
            _infos.AddRange(infos);
            foreach (var info in infos) AddLink(info);
        }

        private void AddLink(LinkPersistInfo info)
        {
            var link = info.Item.CreateLink();
            link.BeginGroup = info.BeginGroup;
            link.Width = info.Width;
            _links.Insert(_links.Count, link);
            if (!info.Visible) link.Visible = false;
        }

        internal void Restore()
        {
            _links.Clear();
            foreach (var info in _infos) AddLink(info);
        }
    }

    internal static class BarViews
    {
        // Fills a menu or tool strip with the views of the links, a separator before each group.
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool inMenu)
        {
            foreach (var old in target.Cast<ToolStripItem>().ToList()) old.Dispose();
            target.Clear();
            foreach (var link in links)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(link, inMenu));
            }
        }
    }
}
