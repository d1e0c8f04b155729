/*
 * Plain property bag for the details a broadcast carries about a train and its service; it has no
 * behaviour and every property is an unchecked string.
 */
namespace ThirdRailsCore.Models
{
    public class BroadcastInfoModel
    {
        public string ID { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string PersonalName { get; set; }
        public string RollingStock { get; set; }
        public string StockInfo { get; set; }
        public string TagName { get; set; }
        public string TOC { get; set; }
        public string TrainNumber { get; set; }
    }
}
