/*
 * Holds the time-of-day values read from the API and derives two "HH:mm:ss" display strings from
 * the ISO 8601 fields; both derived strings are left out of JSON serialization.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;

/// <summary>
/// Scenario clock and sun and moon data from the TimeOfDay endpoint.
/// </summary>
public class TimeOfDay
{
    public double LocalTime { get; set; }
    public string LocalTimeISO8601 { get; set; }
    public int GMTOffset { get; set; }
    public double WorldTime { get; set; }
    public string WorldTimeISO8601 { get; set; }
    public double DayPercentage { get; set; }
    public string SunriseTime { get; set; }
    public string SolarNoonTime { get; set; }
    public string SunsetTime { get; set; }
    public double SunPositionAzimuth { get; set; }
    public double SunPositionAltitude { get; set; }
    public double MoonPositionAzimuth { get; set; }
    public double MoonPositionAltitude { get; set; }
    public double OriginLatitude { get; set; }
    public double OriginLongitude { get; set; }
    public double SystemTime { get; set; }
    public string SystemTimeISO8601 { get; set; }

    /// <summary>
    /// Keeps the offset that was parsed, so a value ending in 14:05:09+01:00 yields "14:05:09".
    /// Null or unparseable text yields "Invalid".
    /// </summary>
    [JsonIgnore]
    public string LocalTimeString => DateTimeOffset.TryParse(LocalTimeISO8601, out var parsedDateTime) ? parsedDateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : "Invalid";
    /// <summary>
    /// Converts to this machine's time zone before formatting, so the result depends on where the
    /// program runs.
    /// </summary>
    [JsonIgnore]
    public string WorldTimeString => DateTimeOffset.TryParse(WorldTimeISO8601, out var parsedDateTime) ? parsedDateTime.ToLocalTime().ToString("HH:mm:ss", CultureInfo.InvariantCulture) : "Invalid";
}
