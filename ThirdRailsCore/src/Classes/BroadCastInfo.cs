/*
 * Holds the description of a drive's service as serializable properties and derives from them
 * whether a timetable is available. WeatherStory is left out of serialization, so a loaded service
 * has it null.
 */
using System;
using System.Collections.Generic;
using BraneBex.Model;
using ThirdRailsCore.Enums;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// The service context of a drive (what the radar shows); saved as *.service.
    /// </summary>
    [Serializable]
    public class BroadCastInfo
    {
        public string TagName { get; set; }
        public string PersonalName { get; set; }
        /// <summary>
        /// Speed unit: "k" (km/h) or "m" (mph).
        /// </summary>
        public string SpeedIn { get; set; }
        public string TrainNumber { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string RollingStock { get; set; }
        public string StockInfo { get; set; }
        public string TOC { get; set; }
        public string Tag { get; set; }
        public string TimeTableFilePath { get; set; }
        public string LiveServiceId { get; set; }
        public string RouteAndScenario { get; set; }
        public string SteamId { get; set; }
        public List<TimeTableRow> LiveTimeTable { get; set; }
        public RealDriveType RealDriveType { get; set; }
        public ServiceType ServiceType { get; set; }
        public SimulatorType SimulatorType { get; set; }
        public bool IsRTTUKDrive { get; set; }
        public bool IsScenarioFromTS { get; set; }
        public bool ShowWeatherProgress { get; set; }
        /// <summary>
        /// The field target puts NonSerialized on the auto-property's backing field; the attribute
        /// cannot be placed on the property itself.
        /// </summary>
        [field: NonSerialized]
        public WeatherStory WeatherStory { get; set; }
        public int? WeatherPresetDurationMinutes { get; set; }

        public bool HasLiveTimetable
        {
            // An empty live list counts as no live timetable.
            get { return LiveTimeTable != null && LiveTimeTable.Count > 0; }
        }

        public bool HasAnyTimetable
        {
            // True for a non-empty live table or any non-empty file path; whether the file exists
            // is not checked.
            get { return HasLiveTimetable || !string.IsNullOrEmpty(TimeTableFilePath); }
        }
    }
}
