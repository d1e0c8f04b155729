/*
 * Defines a serializable named project that groups a list of points of interest.
 */
using System;
using System.Collections.Generic;
using ThirdRailsCore.Classes;

namespace ThirdRails.Classes
{
    [Serializable()]
    class Project
    {
        public string Name { get; set; }
        public List<POI> POIS { get; set; }

        public Project() { }
    }
}
