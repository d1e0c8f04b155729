using System.Timers;
using System.Windows.Forms;
using ThirdRails.Classes;

namespace ThirdRails
{
    public enum SpeedoMeterType
    {
        Circular,
        Digital
    }
}
