namespace ThirdRails.Classes
{
    /// <summary>
    /// The last spoken announcement, held by the main window for a while so that the radar position
    /// and the route stamp can carry it.
    /// </summary>
    public class AnnouncementHolder
    {
        public AnnouncementHolder(string announcement, CommunicationType communicationType)
        {
            Announcement = announcement;
            CommunicationType = communicationType;
        }

        public string Announcement { get; }

        public CommunicationType CommunicationType { get; }

        public AnnouncementType AnnouncementType { get; set; }

        public string Destination { get; set; }
    }
}
