/*
 * Selects one of five map sources, including route and POI maps.
 */
namespace ThirdRails.Classes
{
    public enum MapType
    {
        OpenStreetMap = 0,
        BingMaps = 1,
        OpenRailwayMap = 2,
        RouteMap = 3,
        POIMap = 4,
    }
}
