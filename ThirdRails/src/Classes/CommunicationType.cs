/*
 * Lists the three communication kinds: next-stop, service and greeting messages.
 */
namespace ThirdRails.Classes
{
    public enum CommunicationType
    {
        NextStop = 0,
        Service = 1,
        Greet = 2,
    }
}
