// Stand-in for DevExpress (DevExpress.XtraBars.Ribbon): written from ThirdRails's callers, not from DevExpress's own code.
// The ribbon shows a row with its quick toolbar and page tabs, and below it the items of the selected page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Page and group AddRange calls, page visibility and every link collection here call
    /// RibbonControl.Rebuild. Rebuild refills the top strip with the quick-toolbar links, a
    /// separator and one checkable tab per visible page. It then fills the command strip with the
    /// selected page's links. Rebuild is skipped between BeginInit and EndInit. Groups show only as
    /// separators, without the captions or large and small item layouts DevExpress draws.
    /// </summary>
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum CommandLayout { Classic, Simplified }
    public enum RadialMenuItemAutoSize { None, Spring }

    public class PageCategoryClickEventArgs : EventArgs { }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu(IContainer container) : base(container) { }
        public RibbonControl Ribbon { get; set; }
    }

    // A popup menu shown round the cursor in the original; here a plain popup menu.
    public class RadialMenu : PopupMenu
    {
        public RadialMenu(IContainer container) : base(container) { }

        public byte AlphaChannel { get; set; }
        public int ArcHoveredThickness { get; set; }
        public bool AutoExpand { get; set; }
        public int ButtonRadius { get; set; }
        public int InnerRadius { get; set; }
        public int MenuRadius { get; set; }
        public Image Glyph { get; set; }
        public RadialMenuItemAutoSize ItemAutoSize { get; set; }
    }

    public class RibbonMiniToolbar : Component
    {
        public RibbonMiniToolbar(IContainer container) { container?.Add(this); }
    }

    public class RibbonPage : Component
    {
        private bool _visible = true;
        internal RibbonControl Ribbon { get; set; }

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get => _visible; set { _visible = value; Ribbon?.Rebuild(); } }
        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        private readonly RibbonPage _page;
        internal RibbonPageGroupCollection(RibbonPage page) { _page = page; }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (var group in groups) { group.Page = _page; Add(group); }
            _page.Ribbon?.Rebuild();
        }
    }

    public class RibbonPageGroup : Component, ILinkOwner
    {
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); }

        public string Name { get; set; }
        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; }

        internal RibbonPage Page { get; set; }

        void ILinkOwner.LinksChanged() => Page?.Ribbon?.Rebuild();
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        private readonly RibbonControl _ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { _ribbon = ribbon; }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (var page in pages) { page.Ribbon = _ribbon; Add(page); }
            if (_ribbon.SelectedPage == null) _ribbon.SelectedPage = pages.FirstOrDefault();
            _ribbon.Rebuild();
        }
    }

    public class RibbonToolbarOptions
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonMiniToolbarCollection : List<RibbonMiniToolbar> { }

    public class RibbonControl : Control, ISupportInitialize, ILinkOwner
    {
        private readonly ToolStrip _tabs = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly ToolStrip _commands = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private RibbonPage _selected;
        private bool _minimized;
        private bool _initializing;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Pages = new RibbonPageCollection(this);
            QuickToolbarItemLinks = new BarItemLinkCollection(this);
            Items = new BarItemCollection(new BarManager(null));
            Controls.Add(_commands);
            Controls.Add(_tabs);
        }

        public event EventHandler SelectedPageChanged;

        public BarItemCollection Items { get; }
        public RibbonPageCollection Pages { get; }
        public BarItemLinkCollection QuickToolbarItemLinks { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonMiniToolbarCollection MiniToolbars { get; } = new RibbonMiniToolbarCollection();
        public RibbonToolbarOptions Toolbar { get; } = new RibbonToolbarOptions();
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        /// <summary>
        /// No application button is drawn, so this menu, ShowApplicationButton and
        /// ApplicationCaption are only stored; DevExpress shows the button and opens the menu from
        /// it.
        /// </summary>
        public ApplicationMenu ApplicationButtonDropDownControl { get; set; }
        public string ApplicationCaption { get; set; }
        public CommandLayout CommandLayout { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public int MaxItemId { get; set; }

        public bool Minimized { get => _minimized; set { _minimized = value; _commands.Visible = !value; Arrange(); } }

        public RibbonPage SelectedPage
        {
            get => _selected;
            set
            {
                if (_selected == value) return;
                _selected = value;
                Rebuild();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void Rebuild()
        {
            if (_initializing) return;
            BarViews.Fill(_tabs.Items, QuickToolbarItemLinks, false);
            _tabs.Items.Add(new ToolStripSeparator());
            foreach (var page in Pages.Where(p => p.Visible))
            {
                var tab = new ToolStripButton(page.Text) { Checked = page == _selected };
                var target = page;
                tab.Click += (s, e) => SelectedPage = target;
                _tabs.Items.Add(tab);
            }
            var links = new List<BarItemLink>();
            foreach (var group in _selected?.Groups ?? new RibbonPageGroupCollection(null))
            {
                var first = true;
                foreach (var link in group.ItemLinks)
                {
                    if (first && links.Count > 0) link.BeginGroup = true;
                    first = false;
                    links.Add(link);
                }
            }
            BarViews.Fill(_commands.Items, links, false);
            Arrange();
        }

        private void Arrange() => Height = _tabs.PreferredSize.Height + (_minimized ? 0 : _commands.PreferredSize.Height);

        void ILinkOwner.LinksChanged() => Rebuild();

        void ISupportInitialize.BeginInit() => _initializing = true;
        void ISupportInitialize.EndInit() { _initializing = false; Rebuild(); }
    }
}
