namespace ThirdRailsCore.Enums
{
    /// <summary>
    /// The running simulator; its name is sent to the radar and kept in the logbook ("TSW").
    /// </summary>
    public enum SimulatorType
    {
        Unknown,
        TSC,
        TSW
    }
}
