// Stand-in for DevExpress (DevExpress.XtraWaitForm): written from ThirdRails's callers, not from DevExpress's own code.
// The base of the program's wait forms: borderless, and told its caption and description through virtual methods.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm
{
    public enum ShowFormOnTopMode { Default, ObsoleteAboveParent, AboveParent, AboveAll }

    public class WaitForm : XtraForm
    {
        private ShowFormOnTopMode _showOnTopMode;

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
        }

        public ShowFormOnTopMode ShowOnTopMode { get => _showOnTopMode; set { _showOnTopMode = value; TopMost = value == ShowFormOnTopMode.AboveAll; } }

        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}
