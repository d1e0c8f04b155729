// Stand-in for DevExpress (DevExpress.XtraBars.ToolbarForm): written from ThirdRails's callers, not from DevExpress's own code.
// The title-bar items of a toolbar form show in a tool strip across the top of the form.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.ToolbarForm
{
    public class ToolbarForm : XtraForm
    {
        public ToolbarFormControl ToolbarFormControl { get; set; }
    }

    public class ToolbarFormManager : BarManager
    {
        public ToolbarFormManager(IContainer container) : base(container) { }
    }

    public class ToolbarFormControl : Control, ISupportInitialize, ILinkOwner
    {
        private readonly ToolStrip _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };

        public ToolbarFormControl()
        {
            Dock = DockStyle.Top;
            TitleItemLinks = new BarItemLinkCollection(this);
            Controls.Add(_strip);
            Height = _strip.PreferredSize.Height;
        }

        public ToolbarFormManager Manager { get; set; }
        public ToolbarForm ToolbarForm { get; set; }
        public BarItemLinkCollection TitleItemLinks { get; }

        void ILinkOwner.LinksChanged()
        {
            BarViews.Fill(_strip.Items, TitleItemLinks, false);
            Height = _strip.PreferredSize.Height;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
