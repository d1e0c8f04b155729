using DevExpress.XtraEditors;
using System.Windows.Forms;
using ThirdRails.Controls.UserInterface;

namespace ThirdRails.Forms
{
    public enum HUDPosition
    {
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
