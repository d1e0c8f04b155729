/*
 * Wraps the services returned by an RTT station search.
 */
using System.Collections.Generic;

namespace ThirdRailsCore.Classes.RTTAPIv2
{
    public class LocationServicesResult
    {
        public List<LocationService> Services { get; set; }
    }
}
