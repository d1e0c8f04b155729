/*
 * Turns a route message into a RouteXBriefingModel. Build takes JSON text or any other object,
 * which it serializes and parses again so both arrive as nested dictionaries and arrays.
 * NormalizeJavaScriptMessage then folds Key/Value pair arrays into dictionaries. Only a message of
 * type "routex:drive" that carries a payload reaches BuildModel, which reads fields by
 * case-insensitive key through the Get and To helpers and fills gaps from alternate keys.
 * BuildRouteXStops turns the station list into stops. Any failure along the way yields null rather
 * than an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using ThirdRails.Classes;
using ThirdRailsCore.Models;

namespace ThirdRails.Helpers
{
    public class RouteXBriefingBuilder
    {
        /// <summary>
        /// Expected shape is an object with a type field and a payload object. A non-string
        /// payload, or a blank string, is serialized first. MaxJsonLength is raised to int.MaxValue
        /// so large messages are not rejected by the serializer's default length limit.
        /// </summary>
        public RouteXBriefingModel Build(object payload)
        {
            if (payload == null)
            {
                return null;
            }

            try
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                serializer.MaxJsonLength = int.MaxValue;

                string rawJson = payload as string;
                if (string.IsNullOrWhiteSpace(rawJson))
                {
                    rawJson = serializer.Serialize(payload);
                }

                if (string.IsNullOrWhiteSpace(rawJson))
                {
                    return null;
                }

                object message = serializer.DeserializeObject(rawJson);
                // The root must normalize to a dictionary; a JSON array or scalar at the top
                // returns null.
                Dictionary<string, object> values = NormalizeJavaScriptMessage(message) as Dictionary<string, object>;
                if (values == null)
                {
                    return null;
                }

                string type = GetString(values, "type");
                // The match ignores case, so "RouteX:Drive" passes too; any other type returns
                // null.
                if (!string.Equals(type, "routex:drive", StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                object messagePayload;
                if (TryGetValueIgnoreCase(values, "payload", out messagePayload) && messagePayload != null)
                {
                    return BuildModel(messagePayload);
                }

                return null;
            }
            catch (Exception)
            {
                // Every exception from parsing or converting ends here as null, never as a partial
                // model. Examples are a non-numeric string in a numeric field, or a repeated key
                // while building a dictionary.
                return null;
            }
        }

        /// <summary>
        /// Fields are read under their PascalCase names first. A 0 or a blank string counts as
        /// missing, and the later steps fill it from alternate keys. Because zero means missing, a
        /// real zero distance or duration cannot be told apart from an absent one.
        /// </summary>
        private RouteXBriefingModel BuildModel(object payload)
        {
            Dictionary<string, object> values = NormalizeJavaScriptMessage(payload) as Dictionary<string, object>;
            if (values == null)
            {
                return null;
            }

            RouteXBriefingModel model = new RouteXBriefingModel
            {
                RouteId = GetInt(values, "RouteId"),
                RouteKey = GetString(values, "RouteKey") ?? GetString(values, "routeKey"),
                DisplayName = GetString(values, "DisplayName"),
                SampleCount = 1,
                StationCount = GetInt(values, "StationCount"),
                DistanceKm = GetDouble(values, "DistanceKm"),
                ObservedRides = GetInt(values, "ObservedRides"),
                MinDurationSeconds = GetDouble(values, "MinDurationSeconds"),
                AvgDurationSeconds = GetDouble(values, "AvgDurationSeconds"),
                MaxDurationSeconds = GetDouble(values, "MaxDurationSeconds")
            };

            if (model.RouteId == 0)
            {
                model.RouteId = GetInt(values, "routeId");
            }

            // Taken from SampleCount, or from sampleCount when that reads 0. Anything at or below
            // 0 then becomes 1, e.g. -3 or a missing field.
            model.SampleCount =
                FirstNonZero(GetInt(values, "SampleCount"),
                    GetInt(values, "sampleCount"));
            if (model.SampleCount <= 0)
            {
                model.SampleCount = 1;
            }

            if (string.IsNullOrWhiteSpace(model.DisplayName))
            {
                // Without a display name, one is derived from the route key, e.g.
                // "LONDON|brighton" becomes "London - Brighton".
                model.DisplayName = FormatRouteKey(model.RouteKey);
            }

            object totalDistance;
            // totalDistance is in meters and is converted to kilometers, e.g. 12500 becomes 12.5.
            // Zero or a negative value gives 0.
            if (model.DistanceKm == 0 && TryGetValueIgnoreCase(values, "totalDistance", out totalDistance))
            {
                double distanceMeters = ToDouble(totalDistance);
                model.DistanceKm = distanceMeters > 0 ? distanceMeters / 1000.0 : 0;
            }

            object totalDurationMin;
            if (model.MinDurationSeconds == 0 && TryGetValueIgnoreCase(values, "totalDurationMin", out totalDurationMin))
            {
                model.MinDurationSeconds = ToDouble(totalDurationMin);
            }

            object totalDurationAvg;
            if (model.AvgDurationSeconds == 0 && TryGetValueIgnoreCase(values, "totalDurationAvg", out totalDurationAvg))
            {
                model.AvgDurationSeconds = ToDouble(totalDurationAvg);
            }

            object totalDurationMax;
            if (model.MaxDurationSeconds == 0 && TryGetValueIgnoreCase(values, "totalDurationMax", out totalDurationMax))
            {
                model.MaxDurationSeconds = ToDouble(totalDurationMax);
            }

            // totalDuration is only a second fallback for the average. It is used when neither
            // AvgDurationSeconds nor totalDurationAvg gave a non-zero value.
            object totalDuration;
            if (model.AvgDurationSeconds == 0 && TryGetValueIgnoreCase(values, "totalDuration", out totalDuration))
            {
                model.AvgDurationSeconds = ToDouble(totalDuration);
            }

            // A still-missing min or max copies the average. E.g. an average of 1800 with no min
            // or max gives 1800 for all three; with an average of 0 they stay 0.
            if (model.MinDurationSeconds == 0 && model.AvgDurationSeconds > 0)
            {
                model.MinDurationSeconds = model.AvgDurationSeconds;
            }

            if (model.MaxDurationSeconds == 0 && model.AvgDurationSeconds > 0)
            {
                model.MaxDurationSeconds = model.AvgDurationSeconds;
            }

            model.Stops = BuildRouteXStops(values);
            // Falls back to the number of stops kept, which leaves out entries dropped for having
            // no name.
            if (model.StationCount == 0)
            {
                model.StationCount = model.Stops.Count;
            }

            return model;
        }

        /// <summary>
        /// Looks under Stops, then stations. If neither key exists, or the value is not an array,
        /// the result is an empty list and never null. After normalization an empty JSON array has
        /// become an empty dictionary, so it also lands here.
        /// </summary>
        private List<RouteXBriefingStop> BuildRouteXStops(Dictionary<string, object> values)
        {
            object stationsValue;
            if (!TryGetValueIgnoreCase(values, "Stops", out stationsValue) &&
                !TryGetValueIgnoreCase(values, "stations", out stationsValue))
            {
                return new List<RouteXBriefingStop>();
            }

            object[] stations = stationsValue as object[];
            if (stations == null)
            {
                return new List<RouteXBriefingStop>();
            }

            List<RouteXBriefingStop> stops = new List<RouteXBriefingStop>();
            foreach (object stationValue in stations)
            {
                // Entries that are not objects, or have no StationName or name, are skipped. Each
                // numeric field takes the PascalCase key and falls back to the short key when that
                // reads 0.
                Dictionary<string, object> station = NormalizeJavaScriptMessage(stationValue) as Dictionary<string, object>;
                if (station == null)
                {
                    continue;
                }

                string stationName =
                    GetString(station, "StationName") ?? GetString(station, "name");
                if (string.IsNullOrWhiteSpace(stationName))
                {
                    continue;
                }

                stops.Add(new RouteXBriefingStop
                {
                    StationId = FirstNonZero(GetInt(station, "StationId"), GetInt(station, "stationId")),
                    StationName = stationName,
                    DistanceFromStartKm =
                        FirstNonZero(GetDouble(station, "DistanceFromStartKm"), GetDouble(station, "distanceFromStartKm")),
                    MinArrivalSeconds = FirstNonZero(GetDouble(station, "MinArrivalSeconds"), GetDouble(station, "minArrival")),
                    AvgArrivalSeconds = FirstNonZero(GetDouble(station, "AvgArrivalSeconds"), GetDouble(station, "avgArrival")),
                    MaxArrivalSeconds = FirstNonZero(GetDouble(station, "MaxArrivalSeconds"), GetDouble(station, "maxArrival")),
                    AvgSegmentDurationSeconds = FirstNonZero(GetDouble(station, "AvgSegmentDurationSeconds"), GetDouble(station, "segmentAvg"))
                });
            }

            return stops;
        }

        /// <summary>
        /// Recursively rewrites parsed JSON. A dictionary gets its values normalized, except one
        /// holding both Key and Value entries, which comes back unchanged. An array whose every
        /// element is a Key/Value dictionary becomes one dictionary, e.g. [{Key:"a",Value:1}]
        /// becomes {a:1}; other arrays keep their shape with normalized elements. An empty array
        /// passes the every-element test and becomes an empty dictionary.
        /// </summary>
        private object NormalizeJavaScriptMessage(object value)
        {
            if (value is Dictionary<string, object> dictionary)
            {
                if (dictionary.ContainsKey("Key") && dictionary.ContainsKey("Value"))
                {
                    // DevExpress hybrid web messages deserialize dictionaries as arrays of Key/Value objects.
                    return dictionary;
                }

                return dictionary.ToDictionary(item => item.Key, item => NormalizeJavaScriptMessage(item.Value));
            }

            if (value is object[] array)
            {
                List<Dictionary<string, object>> keyValuePairs = array.OfType<Dictionary<string, object>>()
                    .Where(item => item.ContainsKey("Key") && item.ContainsKey("Value"))
                    .ToList();

                if (keyValuePairs.Count == array.Length)
                {
                    // Keys go through Convert.ToString. A repeated key makes ToDictionary throw,
                    // which Build turns into null.
                    return keyValuePairs.ToDictionary(item => Convert.ToString(item["Key"]),
                        item => NormalizeJavaScriptMessage(item["Value"]));
                }

                return array.Select(NormalizeJavaScriptMessage).ToArray();
            }

            return value;
        }

        /// <summary>
        /// Linear scan: if keys differ only in case, the first in the dictionary's enumeration
        /// order wins.
        /// </summary>
        private bool TryGetValueIgnoreCase(Dictionary<string, object> values, string key, out object value)
        {
            foreach (KeyValuePair<string, object> item in values)
            {
                if (string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    value = item.Value;
                    return true;
                }
            }

            value = null;
            return false;
        }

        private string GetString(Dictionary<string, object> values, string key)
        {
            object value;
            if (!TryGetValueIgnoreCase(values, key, out value))
            {
                return null;
            }

            // Non-string values are turned into text, so a number 5 reads as "5". A key present
            // with a null value gives an empty string rather than null, so the ?? fallbacks in
            // BuildModel do not apply then.
            return Convert.ToString(value);
        }

        private int GetInt(Dictionary<string, object> values, string key)
        {
            object value;
            if (!TryGetValueIgnoreCase(values, key, out value))
            {
                return 0;
            }

            // Reads through double, so "12.7" and 12.7 both work. Convert.ToInt32 rounds halves to
            // even, e.g. 2.5 gives 2 and 3.5 gives 4. Values beyond the int range throw.
            return Convert.ToInt32(ToDouble(value));
        }

        private double GetDouble(Dictionary<string, object> values, string key)
        {
            object value;
            if (!TryGetValueIgnoreCase(values, key, out value))
            {
                return 0;
            }

            return ToDouble(value);
        }

        private double ToDouble(object value)
        {
            if (value == null)
            {
                return 0;
            }

            // Invariant culture parses numeric strings with '.' as the decimal separator whatever
            // the machine locale; a non-numeric string throws.
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private double FirstNonZero(double primary, double fallback)
        {
            // Exact comparison with 0, so a tiny non-zero primary such as 0.0001 is kept.
            return primary == 0 ? fallback : primary;
        }

        private int FirstNonZero(int primary, int fallback)
        {
            return primary == 0 ? fallback : primary;
        }

        private string FormatRouteKey(string routeKey)
        {
            if (string.IsNullOrWhiteSpace(routeKey))
            {
                return string.Empty;
            }

            // Empty segments between pipes are dropped. Each segment is lower-cased, then
            // title-cased with the current culture.
            string[] parts = routeKey.Split('|')
                .Where(part => !string.IsNullOrWhiteSpace(part))
                .Select(part => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(part.ToLower()))
                .ToArray();
            return string.Join(" - ", parts);
        }
    }
}
