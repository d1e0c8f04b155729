namespace ThirdRailsCore.Models
{
    /// <summary>
    /// Pois holds the points of interest as one JSON text.
    /// </summary>
    public class PoisModel
    {
        public string ID { get; set; }
        public string Pois { get; set; }
    }
}
