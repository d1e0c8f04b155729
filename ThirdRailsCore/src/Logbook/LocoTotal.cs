namespace ThirdRailsLogbook.Classes
{
    /// <summary>
    /// One slice of a logbook chart: a loco (or class) and its total.
    /// </summary>
    public class LocoTotal
    {
        public string Loco { get; set; }
        public int Total { get; set; }
    }
}
