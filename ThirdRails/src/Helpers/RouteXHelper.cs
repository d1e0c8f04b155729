/*
 * Converts a recorded activity into a RouteXActivityRequest. Each location becomes a track point
 * with position, speed and time; the activity's distance and simulator are copied, and Source is
 * fixed to "App".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Models;
using ThirdRailsLogbook.Classes;
using ThirdRails.Classes;

namespace ThirdRails.Helpers
{
    public static class RouteXHelper
    {
        public static RouteXActivityRequest CreateRequest(Activity activity, string user)
        {
            if (activity == null)
            {
                throw new ArgumentNullException(nameof(activity));
            }

            // A null location list or fewer than two locations throws instead of building a
            // request.
            if (activity.Locations == null || activity.Locations.Count < 2)
            {
                throw new InvalidOperationException("RouteX requires at least two locations.");
            }

            List<RouteXTrackPointModel> trackPoints = new List<RouteXTrackPointModel>();
            foreach (ThirdRailsCore.Classes.Location location in activity.Locations)
            {
                // Each timestamp is parsed as a time of day by TimeSpan.Parse and placed on the
                // current UTC date, e.g. "14:05:30" becomes today at 14:05:30. A malformed
                // timestamp throws, and a drive past midnight keeps the same date.
                trackPoints.Add(new RouteXTrackPointModel
                {
                    Lat = location.Lat,
                    Lon = location.Long,
                    Time = DateTime.UtcNow.Date + TimeSpan.Parse(location.TimeStamp),
                    Speed = location.Speed
                });
            }

            return new RouteXActivityRequest
            {
                Distance = activity.Distance,
                Points = trackPoints,
                Simulator = activity.Simulator,
                Source = "App"
            };
        }
    }
}
