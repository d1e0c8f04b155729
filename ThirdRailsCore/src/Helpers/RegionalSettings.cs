using System.Globalization;

namespace ThirdRailsCore.Helpers
{
    public static class RegionalSettings
    {
        /// <summary>
        /// True when the machine's region uses the metric system (speeds in km/h).
        /// </summary>
        public static bool IsMetric
        {
            get { return RegionInfo.CurrentRegion.IsMetric; }
        }
    }
}
