using System;
using System.Collections.Generic;
using System.Linq;
using ThirdRailsCore.Classes;

namespace ThirdRailsCore.Helpers
{
    public static class RatingHelper
    {
        /// <summary>
        /// Punctuality of a ride in stars (0 to 5). jsRating counts the stops reached on time or
        /// early, overallRating the stops with a recorded arrival, totalStops all rows.
        /// </summary>
        public static int CalculateRating(List<TimeTableRow> rows, out int jsRating, out int overallRating, out int totalStops)
        {
            rows = rows ?? new List<TimeTableRow>();
            totalStops = rows.Count;
            var rated = rows.Select(n => n.Delay).Where(n => !string.IsNullOrEmpty(n)).ToList();
            overallRating = rated.Count;
            jsRating = rated.Count(n => n == "RT" || n.EndsWith("E"));
            if (overallRating == 0)
                return 0;
            return (int)Math.Round(5.0 * jsRating / overallRating, MidpointRounding.AwayFromZero);
        }
    }
}
