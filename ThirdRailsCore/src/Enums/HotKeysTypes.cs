namespace ThirdRailsCore.Enums
{
    /// <summary>
    /// Announcement a global hot key asks the live form for.
    /// </summary>
    public enum HotKeysTypes
    {
        None,
        NextStop,
        Approach,
        ApproachMinimal,
        Arriving,
        AnnounceLeftSideDoors,
        AnnounceRightSideDoors
    }
}
