using System.Collections.Generic;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// A scenario of a route, read from its ScenarioProperties.xml.
    /// </summary>
    public class Scenario
    {
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// "S" standard, "TT" timetabled, "T" tutorial, "F" free roam.
        /// </summary>
        public string ScenarioType { get; set; }
        public string ScenarioKind { get; set; }
        /// <summary>
        /// Folder holding Scenario.bin and ScenarioProperties.xml (in the temp folder for a packed
        /// route).
        /// </summary>
        public string ScenarioFilePath { get; set; }
        /// <summary>
        /// Start time in seconds after midnight, as text.
        /// </summary>
        public string StartTime { get; set; }
        public string StartLocation { get; set; }
        public string Loco { get; set; }
        public string LocoImageFilePath { get; set; }
        public int Duration { get; set; }
        public string Rating { get; set; }
        public List<PlayerDriverInfo> PlayerDriverInfos { get; set; }
    }
}
