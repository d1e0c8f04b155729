// Stand-in for DevExpress.XtraTabbedMdi.XtraTabbedMdiManager (shows MDI children as tabs), written from the program's
// calls: the program only holds one, so it is a plain component.
using System.ComponentModel;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component
    {
        public XtraTabbedMdiManager()
        {
        }

        public XtraTabbedMdiManager(IContainer container) => container?.Add(this);
    }
}
