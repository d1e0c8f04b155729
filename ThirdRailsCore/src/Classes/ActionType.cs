namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// What happens at a timetable stop. NONE is a passenger stop; the upper-case values and the
    /// coupling values come from Train Simulator Classic scenario instructions.
    /// </summary>
    public enum ActionType
    {
        NONE,
        LoadingPassenger,
        PICK,
        PICKUP,
        Start,
        Stop,
        On,
        Off,
        Uncouple,
        Couple,
        CoupleOff,
        FreightOperation
    }
}
