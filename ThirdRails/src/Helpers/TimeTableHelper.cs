/*
 * Two enums: an error code whose zero value None is the default, and a three-way mode.
 */
namespace ThirdRails.Helpers;

public enum ServiceError
{   
    None,
    MissingApiKey,
    DriveableActorUnavailable,
    UnknownError
}
public enum RouteXTimetableMode
{
    Avg,
    Min,
    Max
}
