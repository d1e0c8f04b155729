/*
 * Loads UK station data from CRSDataHelper's JSON into UKStation objects, once, when a
 * UKStationsHelper is constructed.
 */
using System;
using System.Collections.Generic;
using ThirdRailsCore.Helpers;
using Newtonsoft.Json;

namespace ThirdRails.Helpers
{
    public class UKStation
    {
        public string stationName { get; set; }
        public double lat { get; set; }
        public double lon { get; set; }
        public string crsCode { get; set; }
    }

    public class UKStationsHelper
    {
        private string JSON { get; set; }
        public List<UKStation> Stations { get; set; } = new List<UKStation>();

        public UKStationsHelper()
        {
            JSON = CRSDataHelper.GetCRSJSON();
            // Renames "long" keys to "lon" so they bind to the lon property. The plain text
            // replace also changes any quoted value that is exactly "long".
            JSON = JSON.Replace("\"long\"", "\"lon\"");
            Stations = JsonConvert.DeserializeObject<List<UKStation>>(JSON);
        }
    }
}
