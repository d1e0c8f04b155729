// Stand-in for DevExpress.Map.CoordPoint (a point of a map's coordinate system), written from the program's calls.
namespace DevExpress.Map
{
    public abstract class CoordPoint
    {
        /// <summary>X: the longitude of a geographic point.</summary>
        public abstract double GetX();

        /// <summary>Y: the latitude of a geographic point.</summary>
        public abstract double GetY();
    }
}
