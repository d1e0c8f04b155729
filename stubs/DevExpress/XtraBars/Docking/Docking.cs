// Stand-in for DevExpress (DevExpress.XtraBars.Docking): written from ThirdRails's callers, not from DevExpress's own code.
// Dock panels dock to a side of the manager's form when visible and leave it when hidden; the layout saves to XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// In this stub AutoHide acts like Visible: the panel stays docked open, without the auto-hide
    /// tab that DevExpress shows.
    /// </summary>
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public class DockPanelImageOptions
    {
        /// <summary>
        /// The image is stored but not drawn in the panel's caption in this stub.
        /// </summary>
        public Image Image { get; set; }
    }

    // The panel that holds a dock panel's controls.
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = System.Windows.Forms.DockStyle.Fill; }
    }

    public class DockPanel : Panel
    {
        private readonly Label _caption;
        private DockVisibility _visibility = DockVisibility.Visible;
        private DockingStyle _dock = DockingStyle.Left;

        public DockPanel()
        {
            var close = new Button { Text = "×", Dock = System.Windows.Forms.DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat, TabStop = false };
            close.FlatAppearance.BorderSize = 0;
            close.Click += (s, e) => Visibility = DockVisibility.Hidden;
            _caption = new Label { Dock = System.Windows.Forms.DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            var header = new Panel { Dock = System.Windows.Forms.DockStyle.Top, Height = 24, BackColor = SystemColors.ControlLight };
            header.Controls.Add(_caption);
            header.Controls.Add(close);
            Controls.Add(header);
            BorderStyle = BorderStyle.FixedSingle;
        }

        public Guid ID { get; set; } = Guid.NewGuid();
        public DockPanelImageOptions ImageOptions { get; } = new DockPanelImageOptions();
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanel SavedParent { get; set; }
        public bool SavedTabbed { get; set; }

        public override string Text { get => base.Text; set { base.Text = value; _caption.Text = value; } }

        public new DockingStyle Dock
        {
            get => _dock;
            set { _dock = value; if (_visibility != DockVisibility.Hidden) base.Dock = ToDock(value); }
        }

        public DockVisibility Visibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                if (value == DockVisibility.Hidden) { Visible = false; return; }
                var form = Manager?.Form;
                if (form != null && Parent != form)
                {
                    form.Controls.Add(this);
                    // Docked inside the bars' dock controls: after them in docking order.
                    var index = form.Controls.OfType<BarDockControl>().Select(c => form.Controls.GetChildIndex(c)).DefaultIfEmpty(form.Controls.Count).Min();
                    form.Controls.SetChildIndex(this, Math.Min(index, form.Controls.Count - 1));
                }
                // A Float panel is docked at SavedDock here instead of opening in a floating
                // window as in DevExpress, and SavedParent and SavedTabbed are never applied, so
                // no panel is tabbed or nested.
                base.Dock = ToDock(_dock == DockingStyle.Float ? SavedDock : _dock);
                Visible = true;
            }
        }

        internal DockManager Manager { get; set; }

        public void HideImmediately() => Visibility = DockVisibility.Hidden;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The content fills what the caption leaves.
            if (e.Control is ControlContainer) e.Control.BringToFront();
        }

        private static DockStyle ToDock(DockingStyle style) =>
            style == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : style == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
            : style == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : style == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill
            : System.Windows.Forms.DockStyle.Left;
    }

    public class DockPanelCollection : List<DockPanel>
    {
        private readonly DockManager _manager;
        internal DockPanelCollection(DockManager manager) { _manager = manager; }

        public void AddRange(DockPanel[] panels)
        {
            foreach (var panel in panels)
            {
                panel.Manager = _manager;
                panel.Visibility = DockVisibility.Hidden;
                Add(panel);
            }
        }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer container)
        {
            container?.Add(this);
            HiddenPanels = new DockPanelCollection(this);
        }

        public ContainerControl Form { get; set; }
        public BarManager MenuManager { get; set; }
        public DockPanelCollection HiddenPanels { get; }
        public List<string> TopZIndexControls { get; } = new List<string>();

        /// <summary>
        /// Only each panel's id, visibility, dock style and size are written, so this file and a
        /// DevExpress dock layout cannot read each other.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            new XElement("DockManagerLayout", HiddenPanels.Select(p => new XElement("Panel", new XAttribute("id", p.ID), new XAttribute("visibility", p.Visibility),
                new XAttribute("dock", p.Dock), new XAttribute("width", p.Width), new XAttribute("height", p.Height)))).Save(path);
        }

        public void RestoreLayoutFromXml(string path)
        {
            foreach (var element in XElement.Load(path).Elements("Panel"))
            {
                var panel = HiddenPanels.FirstOrDefault(p => p.ID.ToString() == (string)element.Attribute("id"));
                if (panel == null) continue;
                if (Enum.TryParse((string)element.Attribute("dock"), out DockingStyle dock)) panel.Dock = dock;
                panel.Size = new Size((int?)element.Attribute("width") ?? panel.Width, (int?)element.Attribute("height") ?? panel.Height);
                if (Enum.TryParse((string)element.Attribute("visibility"), out DockVisibility visibility)) panel.Visibility = visibility;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
