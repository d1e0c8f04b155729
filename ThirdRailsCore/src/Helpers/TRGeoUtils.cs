/*
 * Measures great-circle distances with the haversine formula on a spherical Earth and converts
 * distances and speeds between units. Distance and the speed conversion both start from metres or
 * metres per second and apply the shared constants, so changing one constant changes every result
 * that uses it.
 */
using System;

namespace ThirdRailsCore.Helpers
{
    /// <summary>
    /// Great-circle distances and unit conversions.
    /// </summary>
    public static class TRGeoUtils
    {
        public const double EarthRadiusMeters = 6371008.8;
        public const double MetersPerMile = 1609.344;
        public const double MetersPerNauticalMile = 1852.0;

        /// <summary>
        /// Haversine distance between two WGS84 points in metres.
        /// </summary>
        public static double DistanceMeters(double lat1, double lon1, double lat2, double lon2)
        {
            double dLat = ToRadians(lat2 - lat1);
            double dLon = ToRadians(lon2 - lon1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                     + Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // c is the central angle in radians between the points; multiplied by the radius it
            // gives the arc length in metres.
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return EarthRadiusMeters * c;
        }

        /// <summary>
        /// Distance between two points; unit 'M' statute miles, 'K' kilometres, 'N' nautical miles.
        /// </summary>
        public static double Distance(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            double meters = DistanceMeters(lat1, lon1, lat2, lon2);
            // Lower-case units are accepted; any unit other than K or N, including an unknown one,
            // yields statute miles.
            switch (char.ToUpperInvariant(unit))
            {
                case 'K':
                    return meters / 1000.0;
                case 'N':
                    return meters / MetersPerNauticalMile;
                default:
                    return meters / MetersPerMile;
            }
        }

        public static double MilesToKilometer(double miles)
        {
            // One mile is 1.609344 km, consistent with the metre constant above.
            return miles * MetersPerMile / 1000.0;
        }

        /// <summary>
        /// Converts a speed in m/s into the given unit, rounded to the given decimals.
        /// </summary>
        public static double ConvertMetersPerSecond(double metersPerSecond, SpeedUnit unit, int decimals)
        {
            double value;
            switch (unit)
            {
                case SpeedUnit.KilometersPerHour:
                    value = metersPerSecond * 3.6;
                    break;
                case SpeedUnit.MilesPerHour:
                    // For example 10 m/s gives 36000 / 1609.344 ≈ 22.37 mph, and 36 km/h in the
                    // case above.
                    value = metersPerSecond * 3600.0 / MetersPerMile;
                    break;
                default:
                    value = metersPerSecond;
                    break;
            }
            // Rounding happens once, after conversion; decimals must be 0 to 15 or Math.Round
            // throws.
            return Math.Round(value, decimals);
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        public enum SpeedUnit
        {
            KilometersPerHour,
            MilesPerHour
        }

        public static class Formatters
        {
        }

        public static class UnitConverter
        {
        }
    }
}
