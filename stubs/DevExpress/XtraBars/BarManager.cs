// Stand-in for DevExpress (DevExpress.XtraBars): written from ThirdRails's callers, not from DevExpress's own code.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
