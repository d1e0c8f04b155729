/*
 * Enum of five settings tabs, numbered zero to four in declaration order.
 */
namespace ThirdRails.Forms;

public enum SettingsTab
{
    General,
    HUD,
    ThirdRailsRadar,
    WhistleBoard,
    Guard
}
