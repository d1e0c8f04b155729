// Stand-in for DevExpress.XtraMap's geographic types (GeoPoint, MapSize, GeoUtils), written from the program's
// calls: real spherical-earth maths.
using System;
using DevExpress.Map;

namespace DevExpress.XtraMap
{
    public class GeoPoint : CoordPoint
    {
        public GeoPoint()
        {
        }

        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public override double GetX() => Longitude;
        public override double GetY() => Latitude;

        /// <summary>A new point moved by offsetX degrees of longitude and offsetY degrees of latitude.</summary>
        public CoordPoint Offset(double offsetX, double offsetY) => new GeoPoint(Latitude + offsetY, Longitude + offsetX);
    }

    public struct MapSize
    {
        public MapSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public static class GeoUtils
    {
        internal const double EarthRadiusKm = 6371.0088;
        internal const double KmPerDegree = EarthRadiusKm * Math.PI / 180;

        /// <summary>Great-circle (haversine) distance between two points, in metres.</summary>
        public static double CalculateDistance(GeoPoint p1, GeoPoint p2)
        {
            double lat1 = ToRadians(p1.Latitude), lat2 = ToRadians(p2.Latitude);
            double dLat = lat2 - lat1, dLon = ToRadians(p2.Longitude - p1.Longitude);
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * EarthRadiusKm * 1000 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        internal static double ToRadians(double degrees) => degrees * Math.PI / 180;
    }
}
