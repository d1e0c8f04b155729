/*
 * Holds one recorded position sample: latitude, longitude, speed, and two time strings.
 */
namespace ThirdRails.Classes
{
    class Locationwegh
    {
        public float Lat { get; set; }
        public float Long { get; set; }
        public string TimeStamp { get; set; }
        public float Speed { get; set; }
        public string TimeFromStart { get; set; }
        public Locationwegh() { }
    }
}
