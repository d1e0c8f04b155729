/*
 * Enumerates the stop announcement kinds, from next-stop through to none.
 */
namespace ThirdRails.Classes
{
    public enum AnnouncementType
    {
        NextStop = 0,
        Approach = 1,
        Arriving = 2,
        ApproachMinimal = 3,
        None = 4,
    }
}
