/*
 * One position report for the radar server, posted by RadarDataService.PostPostionAsync and
 * serialized to JSON under these property names. Besides coordinates and speed, it carries text
 * fields for identity, announcement, drive type and simulator, and a nested weather object.
 */
namespace ThirdRailsCore.Models
{
    /// <summary>
    /// One broadcast position: X is the latitude, Y the longitude.
    /// </summary>
    public class PositionModel
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Speed { get; set; }
        public string Unit { get; set; }
        public string Loco { get; set; }
        public string Tag { get; set; }
        public string Announcement { get; set; }
        public string AnnouncementType { get; set; }
        public string DriveType { get; set; }
        public string Simulator { get; set; }
        public LiveWeatherModel Weather { get; set; }
    }
}
