/*
 * Holds a track data reply: a result string plus TrackValues.
 */
namespace TSWData.Models.TrackData
{
    public class TrackDataResponse
    {
        public string Result { get; set; }
        public TrackValues Values { get; set; }
    }
}
