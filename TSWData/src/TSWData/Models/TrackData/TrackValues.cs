/*
 * Groups track data: the last player position and lists of track heights, stations and markers.
 */
using System.Collections.Generic;

namespace TSWData.Models.TrackData
{
    public class TrackValues
    {
        public LastPlayerPosition LastPlayerPosition { get; set; }
        public List<TrackHeight> TrackHeights { get; set; }
        public List<Station> Stations { get; set; }
        public List<Marker> Markers { get; set; }
    }
}
