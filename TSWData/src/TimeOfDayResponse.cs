/// <summary>
/// Reply of the time-of-day request: a result string plus TimeOfDay values.
/// </summary>
public class TimeOfDayResponse
{
    public string Result { get; set; }
    public TimeOfDay Values { get; set; }
}
