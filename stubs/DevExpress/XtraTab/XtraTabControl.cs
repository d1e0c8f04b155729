// Stand-in for DevExpress (DevExpress.XtraTab): written from ThirdRails's callers, not from DevExpress's own code.
// A tab control drawn with a tool strip of page headers (which can be hidden), the selected page filling the rest,
// pages that can be hidden, and a close header button.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader }
    public enum TabButtonShowMode { Default, Always, Never, WhenNeeded }
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabHeaderLocation { Top, Left, Right, Bottom }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        internal TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public class TabPageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class TabPageImageOptions
    {
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class XtraTabPage : Panel
    {
        private bool _pageVisible = true;
        private string _tooltip;
        private SuperToolTip _superTip;

        public XtraTabPage() { Dock = DockStyle.Fill; }

        public TabPageAppearance Appearance { get; } = new TabPageAppearance();
        /// <summary>
        /// Never read: header tabs show text only, where the real control draws the page image in
        /// its header.
        /// </summary>
        public TabPageImageOptions ImageOptions { get; } = new TabPageImageOptions();
        public string Tooltip { get => _tooltip; set { _tooltip = value; TabControl?.UpdateHeader(); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; TabControl?.UpdateHeader(); } }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; TabControl?.UpdateHeader(); } }

        public bool PageVisible { get => _pageVisible; set { _pageVisible = value; TabControl?.PageVisibilityChanged(this); } }

        internal XtraTabControl TabControl => Parent as XtraTabControl;
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();
        private readonly XtraTabControl _owner;

        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }

        public int Count => _pages.Count;
        public XtraTabPage this[int index] => _pages[index];
        public int IndexOf(XtraTabPage page) => _pages.IndexOf(page);

        public void Add(XtraTabPage page)
        {
            if (_pages.Contains(page)) return;
            _pages.Add(page);
            _owner.PageAdded(page);
        }

        public void AddRange(XtraTabPage[] pages) { foreach (var page in pages) Add(page); }

        public IEnumerator<XtraTabPage> GetEnumerator() => _pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip _header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, RenderMode = ToolStripRenderMode.System };
        private readonly ToolStripButton _close = new ToolStripButton("×") { Alignment = ToolStripItemAlignment.Right, Available = false };
        private XtraTabPage _selected;
        // A page selected before it was added (the designer sets SelectedTabPage before TabPages).
        private XtraTabPage _pending;
        private DefaultBoolean _showHeader;
        private TabHeaderLocation _headerLocation;
        private TabButtons _headerButtons = TabButtons.Default;
        private TabButtonShowMode _headerButtonsShowMode;
        private ToolTipController _toolTipController;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Size = new Size(300, 300);
            _close.Click += (s, e) => HeaderButtonClick?.Invoke(this, new HeaderButtonEventArgs());
            Controls.Add(_header);
            UpdateHeader();
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event HeaderButtonEventHandler HeaderButtonClick;

        public XtraTabPageCollection TabPages { get; }
        /// <summary>
        /// AppearancePage and the four properties below are only stored; unlike in the real
        /// control, they change nothing on screen.
        /// </summary>
        public TabPageAppearance AppearancePage { get; } = new TabPageAppearance();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }

        public DefaultBoolean ShowTabHeader { get => _showHeader; set { _showHeader = value; _header.Visible = value != DefaultBoolean.False; } }
        public TabButtons HeaderButtons { get => _headerButtons; set { _headerButtons = value; UpdateHeader(); } }
        public TabButtonShowMode HeaderButtonsShowMode { get => _headerButtonsShowMode; set { _headerButtonsShowMode = value; UpdateHeader(); } }

        public TabHeaderLocation HeaderLocation
        {
            get => _headerLocation;
            set
            {
                _headerLocation = value;
                _header.Dock = value == TabHeaderLocation.Bottom ? DockStyle.Bottom : value == TabHeaderLocation.Left ? DockStyle.Left : value == TabHeaderLocation.Right ? DockStyle.Right : DockStyle.Top;
            }
        }

        public ToolTipController ToolTipController
        {
            get => _toolTipController;
            set { _toolTipController = value; value?.Attach(_header, () => _close.Selected ? "Close" : "", this); }
        }

        public XtraTabPage SelectedTabPage
        {
            get => _selected;
            set
            {
                if (value != null && !TabPages.Contains(value)) { _pending = value; return; }
                if (_selected == value) return;
                _selected = value;
                foreach (var page in TabPages) page.Visible = page == value;
                UpdateHeader();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(value));
            }
        }

        public int SelectedTabPageIndex
        {
            get => _selected == null ? -1 : TabPages.IndexOf(_selected);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void PageAdded(XtraTabPage page)
        {
            page.Visible = false;
            if (page.Parent != this) Controls.Add(page);
            page.BringToFront();
            if (page == _pending || _selected == null && page.PageVisible) SelectedTabPage = page;
            else UpdateHeader();
        }

        internal void PageVisibilityChanged(XtraTabPage page)
        {
            if (!page.PageVisible && page == _selected) SelectedTabPage = TabPages.FirstOrDefault(p => p.PageVisible && p != page);
            else if (page.PageVisible && _selected == null) SelectedTabPage = page;
            UpdateHeader();
        }

        internal void UpdateHeader()
        {
            foreach (var old in _header.Items.OfType<ToolStripButton>().Where(b => b != _close).ToList()) { _header.Items.Remove(old); old.Dispose(); }
            foreach (var page in TabPages.Where(p => p.PageVisible))
            {
                // A SuperTip shows only as its plain text in an ordinary tooltip, not as the real
                // control's rich tooltip.
                var tab = new ToolStripButton(page.Text) { Checked = page == _selected, ToolTipText = page.Tooltip ?? page.SuperTip?.Text ?? "" };
                var target = page;
                tab.Click += (s, e) => SelectedTabPage = target;
                _header.Items.Add(tab);
            }
            _header.Items.Remove(_close);
            _header.Items.Add(_close);
            _close.Available = (HeaderButtons & TabButtons.Close) != 0 && HeaderButtonsShowMode != TabButtonShowMode.Never;
            _header.PerformLayout();
        }

        /// <summary>
        /// Empty here, so pages and selection set during designer initialization apply at once; the
        /// pending field covers a selection made before its page is added.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public delegate void HeaderButtonEventHandler(object sender, HeaderButtonEventArgs e);

    /// <summary>
    /// Carries no data here, where the real arguments tell which header button was clicked.
    /// </summary>
    public class HeaderButtonEventArgs : EventArgs { }
}
