/*
 * Enum of two view choices; Compact, being zero, is the default value.
 */
namespace ThirdRails.Usercontrols;

public enum UKStationViewType
{
    Compact,
    Map
}
