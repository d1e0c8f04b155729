/*
 * Three kinds of train service: passenger, freight or regulating.
 */
namespace ThirdRailsCore.Enums
{
    public enum ServiceType
    {
        Passenger,
        Freight,
        Regulating
    }
}
