/*
 * Chooses the interface layout: none, classic or radar-first.
 */
namespace ThirdRails.Classes
{
    public enum UIMode
    {
        None = 0,
        Classic = 1,
        RadarFirst = 2,
    }
}
