/*
 * Pairs a timeliness description with a count.
 */
using ThirdRailsCore.Models;

namespace ThirdRails.Helpers
{
    public class Timeliness
    {
        public string Description { get; set; }
        public int Count { get; set; }

    }
}
