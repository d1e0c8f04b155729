/*
 * Declares three small enums, each numbered from zero in declaration order.
 */
namespace ThirdRails.Forms;

public enum TimetableAlterType
{
    AlterDepartureTime,
    Reverse
}
public enum HUDType
{
    NextStop,
    Arrival
}
public enum HUDState
{
    Normal,
    Minimized
}
