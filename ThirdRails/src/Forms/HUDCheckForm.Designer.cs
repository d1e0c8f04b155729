using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ThirdRails.Forms
{
    public enum HUDPosition
    {
        None,
        TopRight,
        TopCenter,
        TopLeft,
        Free
    }

    public enum HUDAppearance
    {
        Service,
        ServiceAndTimetable,
        ServiceAndCommunication,
        ServiceTimetableAndCommunication
    }

    public enum AlternateMapType
    {
        None,
        GoogleMaps,
        RailMapOnlineUK,
        RailMapOnlineUS
    }
}
