namespace ThirdRailsCore.Enums
{
    /// <summary>
    /// The timetable source the Service Context opens straight away.
    /// </summary>
    public enum RealDriveRegion
    {
        None,
        NROfromHTML,
        ProRailfromJSON,
        ScenarioCatalog,
        ServiceFile,
        TimetableFile,
        Logbook,
        OnlyAnnouncements,
        RouteX
    }
}
