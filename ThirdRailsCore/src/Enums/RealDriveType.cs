namespace ThirdRailsCore.Enums
{
    /// <summary>
    /// How a service is driven. The number is sent to the radar as the drive type; 3 and 4 stand
    /// there for Train Simulator Classic scenario and regulating drives, so no value here uses them.
    /// </summary>
    public enum RealDriveType
    {
        None = 0,
        RealTime = 1,
        Adhoc = 2,
        WithEvents = 5,
        Standard = 6,
        Freeroam = 7,
        RttUk = 8,
        Licensed = 9,
        Forecast = 10,
        Fulfilled = 11
    }
}
