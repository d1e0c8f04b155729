/*
 * Data holder for a schedule message: source and type strings, plus a nested Payload with
 * destination, platform, arrival and departure text and a lat/lon position.
 */
namespace ThirdRails.Helpers
{
    public class ScheduleEvent
    {
        public string source { get; set; }
        public string type { get; set; }
        public Payload payload { get; set; }

        public class Payload
        {
            public string destination { get; set; }
            public string platform { get; set; }
            public string arrival { get; set; }
            public string departure { get; set; }
            public double lat { get; set; }
            public double lon { get; set; }
        }
    }
}
