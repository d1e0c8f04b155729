/*
 * Enum of preset pages; None is zero, so it is the default value.
 */
namespace ThirdRails.Helpers;

public enum LiveBrowserPresetPages
{
    None,
    Documentation,
    Youtube,
    Learn,
    LiveRadars
}
