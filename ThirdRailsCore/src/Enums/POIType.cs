namespace ThirdRailsCore.Enums
{
    /// <summary>
    /// Kind of a point of interest. The values are the item order of the main window's type
    /// radio group and the image index in its POI image list.
    /// </summary>
    public enum POIType
    {
        Speed = 0,
        Destination = 1,
        Info = 2,
        Announcement = 3
    }
}
