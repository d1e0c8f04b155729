using System.IO;

namespace ThirdRailsCore.Helpers
{
    /// <summary>
    /// UK stations with their CRS codes (the three-letter codes of the national rail network).
    /// </summary>
    public static class CRSDataHelper
    {
        /// <summary>
        /// JSON array of {stationName, lat, long, crsCode}.
        /// </summary>
        public static string GetCRSJSON()
        {
            using (var stream = typeof(CRSDataHelper).Assembly.GetManifestResourceStream("ThirdRailsCore.Resources.crsdata.json"))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
