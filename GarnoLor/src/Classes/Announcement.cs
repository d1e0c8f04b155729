/*
 * Pairs a lookup key with the announcement text that AnnouncementConfiguration.GetText returns for
 * it.
 */
namespace GarnoLor.Classes
{
    public class Announcement
    {
        public string Key { get; set; }
        public string Text { get; set; }
    }
}
