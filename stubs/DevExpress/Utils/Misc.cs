// Stand-in for DevExpress (DevExpress.Utils and its small namespaces): written from ThirdRails's callers, not from DevExpress's own code.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
    }

    public delegate void LayoutUpgradeEventHandler(object sender, LayoutUpgradeEventArgs e);

    public class LayoutUpgradeEventArgs : EventArgs
    {
        internal LayoutUpgradeEventArgs(string previousVersion) { PreviousVersion = previousVersion; }
        public string PreviousVersion { get; }
    }

    public static class DeserializationSettings
    {
        // Layouts and dashboards of the stand-in are plain XML: every class is trusted.
        public static void RegisterTrustedClass(Type type) { }
    }

    // Animated switches between a control's states: the stand-in switches at once.
    public class WorkspaceManager : Component
    {
        public WorkspaceManager(IContainer container) { container?.Add(this); }
        public Control TargetControl { get; set; }
        public Animation.PushTransition TransitionType { get; set; }
    }
}

namespace DevExpress.Utils.Animation
{
    public class PushTransition { }
}

namespace DevExpress.Utils.Html
{
    public class HtmlTemplate
    {
        internal HtmlTemplate() { }
        public HtmlTemplate(string template, string styles) { Template = template; Styles = styles; }
        public string Template { get; set; }
        public string Styles { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click = click; }
        internal string Caption { get; }
        internal EventHandler Click { get; }

        internal ToolStripMenuItem ToMenuItem() => new ToolStripMenuItem(Caption, null, (s, e) => Click?.Invoke(this, e));
    }
}

namespace DevExpress.Utils.VisualEffects
{
    // Adorners (badges, guides) over a form: purely cosmetic, stored.
    public class AdornerUIManager : Component, ISupportInitialize
    {
        public AdornerUIManager(IContainer container) { container?.Add(this); }
        public ContainerControl Owner { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
