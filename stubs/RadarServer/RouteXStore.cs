// Stand-in for the radar server's RouteX service: finds the known stations a posted ride passed,
// keeps the ride under the route (the ordered stations) and briefs each route from its rides.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace RadarServer
{
    public class RouteXStore
    {
        /// <summary>
        /// A track point this close to a station counts as passing it.
        /// </summary>
        private const double StationRadiusMeters = 400;

        private readonly List<Station> _stations = new List<Station>();
        private readonly List<string> _routeKeys = new List<string>();
        private readonly Dictionary<string, List<Ride>> _rides = new Dictionary<string, List<Ride>>();

        private class Ride
        {
            public List<string> Stations = new List<string>();
            // Seconds and km from the departure at the first station, per station.
            public List<double> ArrivalSeconds = new List<double>();
            public List<double> DistanceKm = new List<double>();
        }

        public void AddStations(IEnumerable<Station> stations)
        {
            _stations.AddRange(stations);
        }

        public object AddRide(JObject request)
        {
            var points = request["Points"].OfType<JObject>()
                .Select(p => new { Lat = (double)p["Lat"], Lon = (double)p["Lon"], Time = (DateTime)p["Time"] }).ToList();
            var ride = new Ride();
            double distanceKm = 0;
            DateTime departure = DateTime.MinValue;
            for (int i = 0; i < points.Count; i++)
            {
                if (i > 0)
                {
                    distanceKm += DistanceMeters(points[i - 1].Lat, points[i - 1].Lon, points[i].Lat, points[i].Lon) / 1000.0;
                }
                Station station = _stations.FirstOrDefault(s => DistanceMeters(s.Lat, s.Lon, points[i].Lat, points[i].Lon) <= StationRadiusMeters);
                if (station == null)
                {
                    continue;
                }
                if (ride.Stations.Count == 1 && ride.Stations[0] == station.Name)
                {
                    // Still at the first station: the departure is the last point there.
                    departure = points[i].Time;
                    distanceKm = 0;
                    continue;
                }
                if (ride.Stations.Count > 0 && ride.Stations.Last() == station.Name)
                {
                    continue;
                }
                if (ride.Stations.Count == 0)
                {
                    departure = points[i].Time;
                    distanceKm = 0;
                }
                ride.Stations.Add(station.Name);
                ride.ArrivalSeconds.Add((points[i].Time - departure).TotalSeconds);
                ride.DistanceKm.Add(distanceKm);
            }

            int segments = Math.Max(0, ride.Stations.Count - 1);
            if (segments > 0)
            {
                string key = string.Join(">", ride.Stations);
                if (!_rides.ContainsKey(key))
                {
                    _routeKeys.Add(key);
                    _rides[key] = new List<Ride>();
                }
                _rides[key].Add(ride);
            }
            return new { StationsDetected = ride.Stations.Count, SegmentsCreated = segments };
        }

        public List<object> GetBriefings()
        {
            var briefings = new List<object>();
            for (int r = 0; r < _routeKeys.Count; r++)
            {
                List<Ride> rides = _rides[_routeKeys[r]];
                List<string> names = rides[0].Stations;
                var durations = rides.Select(x => x.ArrivalSeconds.Last()).ToList();
                briefings.Add(new
                {
                    RouteId = r + 1,
                    RouteKey = _routeKeys[r],
                    DisplayName = names.First() + " - " + names.Last(),
                    SampleCount = rides.Count,
                    StationCount = names.Count,
                    DistanceKm = rides.Average(x => x.DistanceKm.Last()),
                    ObservedRides = rides.Count,
                    MinDurationSeconds = durations.Min(),
                    AvgDurationSeconds = durations.Average(),
                    MaxDurationSeconds = durations.Max(),
                    Stops = names.Select((name, i) => new
                    {
                        StationId = _stations.FindIndex(s => s.Name == name) + 1,
                        StationName = name,
                        DistanceFromStartKm = rides.Average(x => x.DistanceKm[i]),
                        MinArrivalSeconds = rides.Min(x => x.ArrivalSeconds[i]),
                        AvgArrivalSeconds = rides.Average(x => x.ArrivalSeconds[i]),
                        MaxArrivalSeconds = rides.Max(x => x.ArrivalSeconds[i]),
                        AvgSegmentDurationSeconds = i == 0 ? 0 : rides.Average(x => x.ArrivalSeconds[i] - x.ArrivalSeconds[i - 1])
                    }).ToList()
                });
            }
            return briefings;
        }

        private static double DistanceMeters(double lat1, double lon1, double lat2, double lon2)
        {
            const double EarthRadius = 6371000;
            double dLat = (lat2 - lat1) * Math.PI / 180;
            double dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return EarthRadius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
