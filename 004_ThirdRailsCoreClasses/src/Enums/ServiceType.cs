namespace ThirdRailsCore.Enums
{
    public enum ServiceType
    {
        Passenger,
        Freight,
        FreightOperation,
        Regulating
    }
}
