/*
 * Names the kinds of data a broadcast lookup carries, from train number to chat.
 */
namespace ThirdRails.Classes
{
    public enum BroadCastLookupDataType
    {
        TrainNumber = 0,
        Destinations = 1,
        StockInfo = 2,
        TOC = 3,
        NextStopAnnouncement = 4,
        ServiceAnnouncement = 5,
        Chat = 6,
    }
}
