// Stand-in for the radar server's RTT proxy: answers location searches and service details from
// the small timetable file data/timetable.json (stations with coordinates, services with stops).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace RadarServer
{
    public class Station
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
    }

    public class Timetable
    {
        /// <summary>
        /// Services departing up to this long after the asked time are found.
        /// </summary>
        private static readonly TimeSpan SearchWindow = TimeSpan.FromHours(2);

        private JArray _services;

        public List<Station> Stations { get; private set; }

        public static Timetable Load(string fileName)
        {
            JObject data = JObject.Parse(File.ReadAllText(fileName));
            return new Timetable
            {
                Stations = data["stations"].ToObject<List<Station>>(),
                _services = (JArray)data["services"]
            };
        }

        /// <summary>
        /// Services calling at "from" with a departure in the search window after the time, and,
        /// when "to" is given, calling there later; ordered by departure from "from".
        /// </summary>
        public List<object> FindServices(string from, string to, TimeSpan time)
        {
            var found = new List<Tuple<TimeSpan, object>>();
            foreach (JObject service in _services)
            {
                List<JObject> stops = service["stops"].OfType<JObject>().ToList();
                int fromIndex = stops.FindIndex(s => SameCode(s, from) && s["dep"] != null);
                if (fromIndex < 0)
                {
                    continue;
                }
                if (!string.IsNullOrWhiteSpace(to) && stops.FindIndex(fromIndex + 1, s => SameCode(s, to)) < 0)
                {
                    continue;
                }
                TimeSpan departure = TimeSpan.Parse((string)stops[fromIndex]["dep"]);
                if (departure < time || departure > time + SearchWindow)
                {
                    continue;
                }
                found.Add(Tuple.Create(departure, (object)new
                {
                    TrainReportingIdentity = (string)service["headcode"],
                    Origin = StationName(stops.First()),
                    Destination = StationName(stops.Last()),
                    UniqueIdentity = (string)service["uid"],
                    TOC = new { Code = (string)service["toc"]["code"], Name = (string)service["toc"]["name"] }
                }));
            }
            return found.OrderBy(f => f.Item1).Select(f => f.Item2).ToList();
        }

        /// <summary>
        /// The stops of one service as timetable rows, or null when the service is unknown.
        /// </summary>
        public List<object> GetServiceRows(string uniqueIdentity)
        {
            JObject service = _services.OfType<JObject>().FirstOrDefault(s => string.Equals((string)s["uid"], uniqueIdentity, StringComparison.OrdinalIgnoreCase));
            if (service == null)
            {
                return null;
            }
            return service["stops"].OfType<JObject>().Select(stop => (object)new
            {
                Destination = StationName(stop),
                StationCode = (string)stop["code"],
                Arrival = (string)stop["arr"] ?? string.Empty,
                Departure = (string)stop["dep"] ?? string.Empty,
                RealArrival = string.Empty,
                ArrivalSeconds = (int)TimeSpan.Parse((string)stop["arr"] ?? (string)stop["dep"]).TotalSeconds,
                Platform = (string)stop["platform"] ?? string.Empty
            }).ToList();
        }

        private static bool SameCode(JObject stop, string code)
        {
            return string.Equals((string)stop["code"], code, StringComparison.OrdinalIgnoreCase);
        }

        private string StationName(JObject stop)
        {
            string code = (string)stop["code"];
            return Stations.FirstOrDefault(s => s.Code == code)?.Name ?? code;
        }
    }
}
