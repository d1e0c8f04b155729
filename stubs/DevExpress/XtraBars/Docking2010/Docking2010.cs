// Stand-in for DevExpress (DevExpress.XtraBars.Docking2010): written from ThirdRails's callers, not from DevExpress's own code.
using System;

namespace DevExpress.XtraBars.Docking2010
{
    public class BaseButtonEventArgs : EventArgs { }
}
